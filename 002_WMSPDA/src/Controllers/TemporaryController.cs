/*
 * Serves the handheld pages and JSON endpoints for three temporary-area flows: inbound receipt
 * against an INASN notice, outbound picking against an OUTASN notice, and allocation of pallets
 * already placed in the temporary area. The inbound and outbound flows have the same shape. A list
 * page and a paged search pick a notice, an edit page and its JSON refresh show the saved
 * temporary lines and the lines still open, and a scan check resolves an item code against the
 * notice. A save action records one scanned line and a submit action completes the notice. Writes
 * and deletes go through Proc_ wrappers whose P_ReturnValue and P_INFOTEXT are copied into an
 * SPReturnInfo, and status "1" is also used for caught exceptions, so the client reads one shape
 * for both kinds of failure. Reads use GenericRepository over the instance's db context and
 * database views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WMSPDA.App_Start;
using WMSPDA.Business;
using WMSPDA.Business.Base;
using WMSPDA.Business.Base.Models;
using WMSPDA.Business.SP;
using WMSPDA.Business.SP.ProcedureModel;
using WMSPDA.Common;
using WMSPDA.Model;
using WMSPDA.Models;
using WMSPDA.Repositories;

namespace WMSPDA.Controllers
{
    /// <summary>
    /// Each action builds its own repositories and procedure objects per request, so the db context
    /// and PageSize are the only state the actions share.
    /// </summary>
    public class TemporaryController : ControllerBasePDA
    {
        /// <summary>
        /// Renders page 1 of the inbound notices. ViewBag.UserNo comes from the logged-in user, not
        /// from the UserNo argument.
        /// </summary>
        [Authentication]
        public ActionResult TemporaryInList(string UserNo)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;
            // Sorting before paging keeps page contents stable, and TemporaryInListSearch sorts
            // the same way so its later pages follow on from this first one.
            var query = new GenericRepository<V_PDA_TemporaryInList>(db).Get().OrderByDescending(p => p.cticketcode);
            ViewBag.CurrendIndex = 1;
            // Pages are numbered from 1. The view gets CurrendIndex = 1 and sends it back as
            // CurrendIndex when it asks TemporaryInListSearch for more rows.
            List<V_PDA_TemporaryInList> model = query.GetPageSize(PageSize, 1).ToList();
            return View("TemporaryInList", model);
        }

        /// <summary>
        /// Returns one page of inbound notices as JSON. Each non-empty filter narrows the query and
        /// the filters are combined with AND; an empty or null filter is skipped.
        /// </summary>
        public ActionResult TemporaryInListSearch(string txtType, string txtCode, string txtCticketCode, int CurrendIndex)
        {
            string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;
            // The Where(p => true) turns the IOrderedQueryable from OrderByDescending into a plain
            // IQueryable, so the conditional query = query.Where(...) reassignments below compile.
            var query = new GenericRepository<V_PDA_TemporaryInList>(db).Get().OrderByDescending(p => p.cticketcode).Where(p=>true);
            if (!string.IsNullOrEmpty(txtType))
            {
                // The type filter is an exact text match on itype, so txtType "2" matches itype 2
                // but not 12.
                query = query.Where(x => x.itype.ToString().Equals(txtType));
            }
            if (!string.IsNullOrEmpty(txtCode))
            {
                // This is a substring match, so "123" matches "A1234". Once this filter is set,
                // rows with a null or empty cerpcode drop out.
                query = query.Where(x => !string.IsNullOrEmpty(x.cerpcode) && x.cerpcode.Contains(txtCode));
            }
            if (!string.IsNullOrEmpty(txtCticketCode))
            {
                query = query.Where(x => !string.IsNullOrEmpty(x.cticketcode) && x.cticketcode.Contains(txtCticketCode));
            }
            ViewBag.CurrendIndex = CurrendIndex;
            // Paging runs after the filters, so CurrendIndex counts pages of the filtered result,
            // not of the full list.
            List<V_PDA_TemporaryInList> model = query.GetPageSize(PageSize, CurrendIndex).ToList();
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds the inbound edit page for notice id. It loads the notice header, the scan
        /// configuration, a default temporary location, the saved temporary lines and the notice
        /// lines that still have quantity.
        /// </summary>
        [Authentication]
        public ActionResult TemporaryInEdit(string id)
        {
            TemporaryInForm model = new TemporaryInForm();
            model.id = id;
            string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.id = model.id;
            ViewBag.UserNo = LoginName;
            // When no notice matches, billCode and erpcode become "", and the temporary-line query
            // below then matches only rows whose id is "".
            INASN inasn = new GenericRepository<INASN>(db).Get().Where(x => x.id == model.id).FirstOrDefault();
            model.billCode = inasn != null ? inasn.cticketcode : "";
            ViewBag.billCode = model.billCode;
            ViewBag.erpcode = inasn != null ? inasn.cerpcode : "";
            ViewBag.UnitConfigName = new BaseQuery().GetConfigSNName();//工位扫描配置            
            // A separate PDAEntities context is opened here and disposed at the end of the block.
            // It is used only to find usable cargo spaces in areas flagged as temporary
            // (is_temporary_area "1") with cstatus "0".
            using (PDAEntities modContext = new PDAEntities())
            {
                var positionList = modContext.BASE_CARGOSPACE.Where(x => modContext.BASE_AREA.Any(y => y.id == x.cdefine1 && y.is_temporary_area == "1") && x.cstatus == "0").ToList();
                // The location is prefilled only when exactly one such space exists. With none or
                // several the value stays empty and the operator has to scan a location.
                if (positionList != null && positionList.Count == 1)
                {
                    ViewBag.CpositionCode = positionList.First().cpositioncode;
                }
                else
                {
                    ViewBag.CpositionCode = "";
                }
            }
            // TEMP_INBILL_D.id is matched against the notice's cticketcode (billCode), not its id.
            // Only rows flagged temporary with cstatus "0" are listed, newest dindate first.
            List<TEMP_INBILL_D> TemporaryList = new GenericRepository<TEMP_INBILL_D>(db).Get().OrderByDescending(p => p.dindate).Where(p => p.id.Equals(model.billCode)&&p.IsTemporary=="1" &&p.cstatus=="0").ToList();//用id做关联
            var asnitemsQuery = new GenericRepository<V_PDA_TemporaryInItems>(db).Get().OrderBy(p => p.LineID);
            // Only notice lines with qty > 0 are shown, in LineID order, so lines with nothing
            // left to receive are hidden.
            List<V_PDA_TemporaryInItems> AsnItems = asnitemsQuery.Where(p => p.id.Equals(model.id) && p.qty > 0).ToList();
            // The view's model is Tuple<List<TEMP_INBILL_D>, List<V_PDA_TemporaryInItems>>, so
            // Item1 is the saved temporary lines and Item2 the open notice lines; swapping the
            // arguments breaks the view.
            return View("TemporaryInEdit", Tuple.Create(TemporaryList, AsnItems));
        }

        /// <summary>
        /// JSON form of the two lists from TemporaryInEdit, used to refresh the page without
        /// reloading it. Its filters and ordering have to stay in step with TemporaryInEdit or the
        /// refreshed lists will differ from the first render.
        /// </summary>
        public ActionResult TemporaryInEditSearch(string id)
        {
            TemporaryInForm model = new TemporaryInForm();
            model.id = id;
            INASN inasn = new GenericRepository<INASN>(db).Get().Where(x => x.id == model.id).FirstOrDefault();
            model.billCode = inasn != null ? inasn.cticketcode : "";

            TemporaryInDetail detail = new TemporaryInDetail();

            List<TEMP_INBILL_D> TemporaryList = new GenericRepository<TEMP_INBILL_D>(db).Get().OrderByDescending(p => p.dindate).Where(p => p.id.Equals(model.billCode) && p.IsTemporary == "1" && p.cstatus == "0").ToList();//用id做关联
            detail.TemporaryList = TemporaryList;
            var asnitemsQuery = new GenericRepository<V_PDA_TemporaryInItems>(db).Get().OrderBy(p => p.LineID);
            List<V_PDA_TemporaryInItems> AsnItems = asnitemsQuery.Where(p => p.id.Equals(model.id) && p.qty > 0).ToList();
            detail.AsnItems = AsnItems;
            return Json(detail,JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Deletes saved temporary lines. The ids string is passed to the procedure unchanged, so
        /// the procedure decides how it is split.
        /// </summary>
        [HttpGet]
        public ActionResult DeleteTemporaryIn(string ids)
        {
            SPReturnInfo MsgResult = new SPReturnInfo();
            MsgResult.Info = string.Empty;
            MsgResult.Status = string.Empty;
            try
            {
                Proc_PDA_TemporaryItemDelete proc = new Proc_PDA_TemporaryItemDelete();
                proc.P_IDS = ids;
                // "IN" tells the shared delete procedure to act on inbound lines;
                // DeleteTemporaryOut passes "OUT" to the same procedure.
                proc.P_Type = "IN";
                proc.Execute();
                MsgResult.Info = proc.P_INFOTEXT;
                // Status is whatever value the procedure returns, as text. This action adds "1"
                // only for exceptions.
                MsgResult.Status = proc.P_ReturnValue.ToString();
            }
            catch (Exception ex)
            {
                MsgResult.Info = Resources.Lang.PDA_Common_Tips_DeleteFailed + ex.Message;
                MsgResult.Status = "1";
            }
            return Json(MsgResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Resolves a scanned code for the inbound page and returns the item details, totals and a
        /// suggested quantity. code "0" means OK, "2" means OK with a warning, and "1" means error.
        /// </summary>
        [HttpGet]
        public ActionResult GetTemporaryByCinvCode(string cinvcode, string id, string sn)
        {
            DapperCinvcodeAnalyzing check = new DapperCinvcodeAnalyzing();
            OutBillCheckSNResult result = new OutBillCheckSNResult();
            result.code = "0";
            result.msg = string.Empty;
            try
            {
                // CinvcodeAnalyzingExp takes both the scanned text and the sn; the analysis result
                // supplies CinvCode, name, specification, DateCode and PerQty.
                check = new DapperCommonQuery().CinvcodeAnalyzingExp(cinvcode, sn, "1");
                // ReturnValue "1" from the analysis is a hard failure and is returned at once with
                // its message.
                if (check.ReturnValue == "1")
                {
                    result.code = "1";
                    result.msg = check.ReturnMsg;
                    return Json(result, JsonRequestBehavior.AllowGet);
                }
                else
                {
                    // ReturnValue "2" keeps going but leaves code "2" and the message in the
                    // result, so the client can warn while still filling the fields. A later "item
                    // not on notice" result overwrites it with "1".
                    if (check.ReturnValue == "2")
                    {
                        result.code = "2";
                        result.msg = check.ReturnMsg;
                    }
                    // Lines are matched on the resolved CinvCode rather than the raw scan, and
                    // only within notice id.
                    var asnitems = db.V_PDA_TemporaryInItems.Where(x => x.cinvcode == check.CinvCode && x.id == id).ToList();

                    if (asnitems != null && asnitems.Any())
                    {
                        // totalqty is the notice quantity and currentSumqty the quantity still
                        // open, each summed over every line of this item on the notice. A null
                        // iquantity or qty makes .Value throw, and the catch turns that into code
                        // "1".
                        decimal totalqty = asnitems.Sum(x => x.iquantity.Value);
                        decimal currentSumqty = asnitems.Sum(x => x.qty.Value);

                        result.cinvcode = check.CinvCode;
                        result.cinvname = check.CinvName;
                        result.cspecifications = check.cspecifications;
                        result.DateCode = check.DateCode;
                        result.currentSumqty = currentSumqty.ToString("F2");
                        result.totalqty = totalqty.ToString("F2");
                        //重新计算本次上架数（采购短溢收）
                        decimal qty = 0, currQty = 0;
                        // The suggested quantity is the smaller of the scanned PerQty and the open
                        // quantity. For example, PerQty 50 with 30.00 open gives "30.00", and
                        // PerQty 20 gives "20.00". If either value fails to parse, result.qty is
                        // left unset.
                        bool tryQty = false, tryCurrQty = false;
                        tryQty = decimal.TryParse(check.PerQty, out qty);
                        // The open quantity is parsed back from its F2 text, so the comparison
                        // uses the value rounded to two decimals.
                        tryCurrQty = decimal.TryParse(result.currentSumqty, out currQty);
                        if (tryQty && tryCurrQty)
                        {
                            if (qty <= currQty)
                            {
                                result.qty = qty.ToString("F2");
                            }
                            else
                            {
                                result.qty = currQty.ToString("F2");
                            }
                        }
                    }
                    else
                    {
                        // The code resolved but no line on this notice carries that item, so it is
                        // an error whatever the analysis returned.
                        result.code = "1";
                        result.msg = "料号不在通知单中！";
                    }
                }
            }
            catch (Exception ex)
            {
                result.code = "1";
                result.msg = ex.Message;
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Records one scanned inbound line through Proc_PDA_TemporaryInSave. Arguments arrive as
        /// query-string text.
        /// </summary>
        [HttpGet]
        public ActionResult TemporaryInSave(string id, string vCpositioncode, string palletcode, string vCinvcode, string vQty, string DateCode)
        {
            SPReturnInfo MsgResult = new SPReturnInfo();
            MsgResult.Info = string.Empty;
            MsgResult.Status = string.Empty;
            try
            {
                string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;
                // Reading the notice first means the procedure only ever receives an id that
                // exists in INASN.
                INASN inasn = new GenericRepository<INASN>(db).Get().Where(x => x.id == id).FirstOrDefault();
                if (inasn != null)
                {
                    Proc_PDA_TemporaryInSave proc = new Proc_PDA_TemporaryInSave();
                    proc.P_ID = inasn.id;
                    proc.P_PalledCode = palletcode;
                    proc.P_CpositionCode = vCpositioncode;
                    // A null vCinvcode makes Trim throw. Convert.ToDecimal below turns a null vQty
                    // into 0 and throws on non-numeric text; both exceptions end in the catch with
                    // status "1".
                    proc.P_CinvCode = vCinvcode.Trim();
                    proc.P_Qty = Convert.ToDecimal(vQty);
                    proc.P_UserNo = LoginName;
                    proc.P_DateCode = DateCode;
                    proc.Execute();
                    MsgResult.Info = proc.P_INFOTEXT;
                    MsgResult.Status = proc.P_ReturnValue.ToString();
                }
                else
                {
                    MsgResult.Info = Resources.Lang.PDA_Common_Tips_DataExceptionSaveFailed;
                    MsgResult.Status = "1";
                }
            }
            catch (Exception ex)
            {
                MsgResult.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                MsgResult.Status = "1";
            }
            return Json(MsgResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Completes the inbound notice. Only the notice id and user are passed, so the procedure
        /// works from the lines already saved through TemporaryInSave, and those saves must happen
        /// first.
        /// </summary>
        [HttpGet]
        public ActionResult TemporaryInSubmit(string id)
        {
            SPReturnInfo MsgResult = new SPReturnInfo();
            MsgResult.Info = string.Empty;
            MsgResult.Status = string.Empty;
            try
            {
                string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;

                INASN inasn = new GenericRepository<INASN>(db).Get().Where(x => x.id == id).FirstOrDefault();
                if (inasn != null)
                {
                    Proc_PDA_TemporaryInComplete proc = new Proc_PDA_TemporaryInComplete();
                    proc.P_ID = inasn.id;
                    proc.P_UserNo = LoginName;
                    proc.Execute();
                    MsgResult.Info = proc.P_INFOTEXT;
                    MsgResult.Status = proc.P_ReturnValue.ToString();
                }
                else
                {
                    MsgResult.Info = Resources.Lang.PDA_Common_Tips_DataExceptionSaveFailed;
                    MsgResult.Status = "1";
                }
            }
            catch (Exception ex)
            {
                MsgResult.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                MsgResult.Status = "1";
            }
            return Json(MsgResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Outbound counterpart of TemporaryInList, reading V_PDA_TemporaryOutList with the same
        /// ordering and page 1.
        /// </summary>
        [Authentication]
        public ActionResult TemporaryOutList(string UserNo)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;
            var query = new GenericRepository<V_PDA_TemporaryOutList>(db).Get().OrderByDescending(p => p.cticketcode);
            ViewBag.CurrendIndex = 1;
            List<V_PDA_TemporaryOutList> model = query.GetPageSize(PageSize, 1).ToList();
            return View("TemporaryOutList", model);
        }

        /// <summary>
        /// Outbound counterpart of TemporaryInListSearch with the same AND filters and paging
        /// rules.
        /// </summary>
        public ActionResult TemporaryOutListSearch(string txtType, string txtCode, string txtCticketCode, int CurrendIndex)
        {
            string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;
            // Where(p => true) again widens the ordered query to IQueryable so the filter
            // reassignments compile.
            var query = new GenericRepository<V_PDA_TemporaryOutList>(db).Get().OrderByDescending(p => p.cticketcode).Where(p => true);
            if (!string.IsNullOrEmpty(txtType))
            {
                query = query.Where(x => x.itype.ToString().Equals(txtType));
            }
            if (!string.IsNullOrEmpty(txtCode))
            {
                query = query.Where(x => !string.IsNullOrEmpty(x.cerpcode) && x.cerpcode.Contains(txtCode));
            }
            if (!string.IsNullOrEmpty(txtCticketCode))
            {
                query = query.Where(x => !string.IsNullOrEmpty(x.cticketcode) && x.cticketcode.Contains(txtCticketCode));
            }
            ViewBag.CurrendIndex = CurrendIndex;
            List<V_PDA_TemporaryOutList> model = query.GetPageSize(PageSize, CurrendIndex).ToList();
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Outbound counterpart of TemporaryInEdit. It reads the OUTASN header and uses the same
        /// single-temporary-location rule for the default position.
        /// </summary>
        [Authentication]
        public ActionResult TemporaryOutEdit(string id)
        {
            TemporaryOutForm model = new TemporaryOutForm();
            model.id = id;
            string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.id = model.id;
            ViewBag.UserNo = LoginName;
            OUTASN outasn = new GenericRepository<OUTASN>(db).Get().Where(x => x.id == model.id).FirstOrDefault();
            model.billCode = outasn != null ? outasn.cticketcode : "";
            ViewBag.billCode = model.billCode;
            ViewBag.erpcode = outasn != null ? outasn.cerpcode : "";
            ViewBag.UnitConfigName = new BaseQuery().GetConfigSNName();//工位扫描配置
            using (PDAEntities modContext = new PDAEntities())
            {
                var positionList = modContext.BASE_CARGOSPACE.Where(x => modContext.BASE_AREA.Any(y => y.id == x.cdefine1 && y.is_temporary_area == "1") && x.cstatus == "0").ToList();
                if (positionList != null && positionList.Count == 1)
                {
                    ViewBag.CpositionCode = positionList.First().cpositioncode;
                }
                else
                {
                    ViewBag.CpositionCode = "";
                }
            }
            // Saved outbound temporary lines are also keyed by the notice's cticketcode, newest
            // doutdate first.
            List<TEMP_OUTBILL_D> TemporaryList = new GenericRepository<TEMP_OUTBILL_D>(db).Get().OrderByDescending(p => p.doutdate).Where(p => p.id.Equals(model.billCode) && p.IsTemporary == "1" && p.cstatus == "0").ToList();//用id做关联
            var asnitemsQuery = new GenericRepository<V_PDA_TemporaryOutItems>(db).Get().OrderBy(p => p.LineID);
            // Only outbound lines with qty > 0 are listed, in LineID order, as Item2 of the view's
            // tuple.
            List<V_PDA_TemporaryOutItems> AsnItems = asnitemsQuery.Where(p => p.id.Equals(model.id) && p.qty > 0).ToList();
            return View("TemporaryOutEdit", Tuple.Create(TemporaryList, AsnItems));
        }

        /// <summary>
        /// JSON refresh for the outbound edit page; it must match TemporaryOutEdit's filters.
        /// </summary>
        public ActionResult TemporaryOutEditSearch(string id)
        {
            TemporaryOutForm model = new TemporaryOutForm();
            model.id = id;
            OUTASN outasn = new GenericRepository<OUTASN>(db).Get().Where(x => x.id == model.id).FirstOrDefault();
            model.billCode = outasn != null ? outasn.cticketcode : "";

            TemporaryOutDetail detail = new TemporaryOutDetail();

            List<TEMP_OUTBILL_D> TemporaryList = new GenericRepository<TEMP_OUTBILL_D>(db).Get().OrderByDescending(p => p.doutdate).Where(p => p.id.Equals(model.billCode) && p.IsTemporary == "1" && p.cstatus == "0").ToList();//用id做关联
            detail.TemporaryList = TemporaryList;
            var asnitemsQuery = new GenericRepository<V_PDA_TemporaryOutItems>(db).Get().OrderBy(p => p.LineID);
            List<V_PDA_TemporaryOutItems> AsnItems = asnitemsQuery.Where(p => p.id.Equals(model.id) && p.qty > 0).ToList();
            detail.AsnItems = AsnItems;
            return Json(detail, JsonRequestBehavior.AllowGet);
        }


        [HttpGet]
        public ActionResult DeleteTemporaryOut(string ids)
        {
            SPReturnInfo MsgResult = new SPReturnInfo();
            MsgResult.Info = string.Empty;
            MsgResult.Status = string.Empty;
            try
            {
                Proc_PDA_TemporaryItemDelete proc = new Proc_PDA_TemporaryItemDelete();
                proc.P_IDS = ids;
                // "OUT" makes the shared delete procedure act on outbound lines.
                proc.P_Type = "OUT";
                proc.Execute();
                MsgResult.Info = proc.P_INFOTEXT;
                MsgResult.Status = proc.P_ReturnValue.ToString();
            }
            catch (Exception ex)
            {
                MsgResult.Info = Resources.Lang.PDA_Common_Tips_DeleteFailed + ex.Message;
                MsgResult.Status = "1";
            }
            return Json(MsgResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Outbound scan check. Unlike the inbound check it uses CinvcodeAnalyzing without an sn,
        /// accepts only ReturnValue "0", and returns no DateCode and no suggested quantity.
        /// </summary>
        [HttpGet]
        public ActionResult GetTemporaryOutByCinvCode(string cinvcode, string id)
        {

            DapperCinvcodeAnalyzing check = new DapperCinvcodeAnalyzing();
            OutBillCheckSNResult result = new OutBillCheckSNResult();
            result.code = "0";
            result.msg = string.Empty;
            try
            {
                check = new DapperCommonQuery().CinvcodeAnalyzing(cinvcode);
                // Any analysis result other than "0", including "2", is treated as an error here.
                if (check.ReturnValue == "0")
                {
                    var asnitems = db.V_PDA_TemporaryOutItems.Where(x => x.cinvcode == check.CinvCode && x.id == id).ToList();
                    if (asnitems != null && asnitems.Any())
                    {
                        // iquantity is summed without .Value here; only qty needs it.
                        decimal totalqty = asnitems.Sum(x => x.iquantity);
                        decimal currentSumqty = asnitems.Sum(x => x.qty.Value);
                        result.cinvname = check.CinvName;
                        result.cinvcode = check.CinvCode;
                        result.cspecifications = check.cspecifications;
                        result.currentSumqty = currentSumqty.ToString("F2");
                        result.totalqty = totalqty.ToString("F2");
                    }
                    else
                    {
                        result.code = "1";
                        result.msg = "料号不在通知单中！";
                    }
                }
                else
                {
                    result.code = "1";
                    result.msg = check.ReturnMsg;
                }
            }
            catch (Exception ex)
            {
                result.code = "1";
                result.msg = ex.Message;
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Records one scanned outbound line. It follows the same rules as TemporaryInSave but has
        /// no DateCode argument.
        /// </summary>
        [HttpGet]
        public ActionResult TemporaryOutSave(string id, string vCpositioncode, string palletcode, string vCinvcode, string vQty)
        {
            SPReturnInfo MsgResult = new SPReturnInfo();
            MsgResult.Info = string.Empty;
            MsgResult.Status = string.Empty;
            try
            {
                string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;
                OUTASN outasn = new GenericRepository<OUTASN>(db).Get().Where(x => x.id == id).FirstOrDefault();
                if (outasn != null)
                {
                    Proc_PDA_TemporaryOutSave proc = new Proc_PDA_TemporaryOutSave();
                    proc.P_ID = outasn.id;
                    proc.P_PalledCode = palletcode;
                    proc.P_CpositionCode = vCpositioncode;
                    proc.P_CinvCode = vCinvcode.Trim();
                    // Null vQty becomes 0 and non-numeric text throws into the catch, as on the
                    // inbound side.
                    proc.P_Qty = Convert.ToDecimal(vQty);
                    proc.P_UserNo = LoginName;
                    proc.Execute();
                    MsgResult.Info = proc.P_INFOTEXT;
                    MsgResult.Status = proc.P_ReturnValue.ToString();
                }
                else
                {
                    MsgResult.Info = Resources.Lang.PDA_Common_Tips_DataExceptionSaveFailed;
                    MsgResult.Status = "1";
                }
            }
            catch (Exception ex)
            {
                MsgResult.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                MsgResult.Status = "1";
            }
            return Json(MsgResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Completes the outbound notice from its saved lines, so TemporaryOutSave calls must come
        /// first.
        /// </summary>
        [HttpGet]
        public ActionResult TemporaryOutSubmit(string id)
        {
            SPReturnInfo MsgResult = new SPReturnInfo();
            MsgResult.Info = string.Empty;
            MsgResult.Status = string.Empty;
            try
            {
                string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;

                OUTASN outasn = new GenericRepository<OUTASN>(db).Get().Where(x => x.id == id).FirstOrDefault();
                if (outasn != null)
                {
                    Proc_PDA_TemporaryOutComplete proc = new Proc_PDA_TemporaryOutComplete();
                    proc.P_ID = outasn.id;
                    proc.P_UserNo = LoginName;
                    proc.Execute();
                    MsgResult.Info = proc.P_INFOTEXT;
                    MsgResult.Status = proc.P_ReturnValue.ToString();
                }
                else
                {
                    MsgResult.Info = Resources.Lang.PDA_Common_Tips_DataExceptionSaveFailed;
                    MsgResult.Status = "1";
                }
            }
            catch (Exception ex)
            {
                MsgResult.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                MsgResult.Status = "1";
            }
            return Json(MsgResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists pallets in the temporary area, one row per position and pallet pair, with the
        /// summed quantity and a status label. The whole view is read into memory and grouped
        /// there.
        /// </summary>
        [Authentication]
        public ActionResult TemporaryAlloList(string UserNo)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;

            var query = new GenericRepository<V_PDA_TemporaryAlloList>(db).Get().OrderBy(x => x.palletcode);

            List<V_PDA_TemporaryAlloList> lst = query.ToList();
            List<TemporaryAlloModels> model = new List<TemporaryAlloModels>();
            // GroupBy keeps groups in order of first appearance, so the palletcode ordering from
            // the query carries over to the list.
            foreach (var item in lst.GroupBy(x => new { x.cpositioncode, x.palletcode }).ToList())
            {
                // newlst holds the same rows as the group, so it is never empty and the Any check
                // always passes.
                List<V_PDA_TemporaryAlloList> newlst = lst.Where(x => x.palletcode == item.Key.palletcode && x.cpositioncode == item.Key.cpositioncode).ToList();
                if (newlst != null && newlst.Any())
                {
                    TemporaryAlloModels palletModel = new TemporaryAlloModels();
                    palletModel.cpositioncode = item.Key.cpositioncode;
                    palletModel.palletcode = item.Key.palletcode;
                    // Null iqty values are skipped by Sum. The F2 round trip rounds the total to
                    // two decimals, e.g. 3.456 becomes 3.46.
                    palletModel.totalQty = Convert.ToDecimal(newlst.Sum(x => x.iqty).Value.ToString("F2"));
                    // Status comes from the first row of the pallet only: cstatus 0 shows the
                    // unprocessed label and any other value the confirmed label.
                    if (newlst.First().cstatus == 0)
                    {
                        palletModel.cstatus = "未处理";
                    }
                    else
                    {
                        palletModel.cstatus = "已确认";
                    }
                    model.Add(palletModel);
                }
            }


            return View("TemporaryAlloList", model);
        }

        /// <summary>
        /// Search form of TemporaryAlloList. Position and pallet filters are substring matches
        /// applied to rows before grouping.
        /// </summary>
        public ActionResult TemporaryAlloListSearch(string txtCpositionCode, string txtPalletCode, string txtCinvCode)
        {
            string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;
            var query = new GenericRepository<V_PDA_TemporaryAlloList>(db).Get().OrderBy(x => x.palletcode);
            List<V_PDA_TemporaryAlloList> lst = query.ToList();
            List<TemporaryAlloModels> model = new List<TemporaryAlloModels>();
            if (!string.IsNullOrEmpty(txtCpositionCode))
            {
                lst = lst.Where(x => x.cpositioncode.Contains(txtCpositionCode)).ToList();
            }
            if (!string.IsNullOrEmpty(txtPalletCode))
            {
                lst = lst.Where(x => x.palletcode.Contains(txtPalletCode)).ToList();
            }

            foreach (var item in lst.GroupBy(x => new { x.cpositioncode, x.palletcode }).ToList())
            {
                List<V_PDA_TemporaryAlloList> newlst = lst.Where(x => x.palletcode == item.Key.palletcode && x.cpositioncode == item.Key.cpositioncode).ToList();
                if (newlst != null && newlst.Any())
                {
                    TemporaryAlloModels palletModel = new TemporaryAlloModels();
                    palletModel.cpositioncode = item.Key.cpositioncode;
                    palletModel.palletcode = item.Key.palletcode;
                    palletModel.totalQty = Convert.ToDecimal(newlst.Sum(x => x.iqty).Value.ToString("F2"));
                    if (newlst.First().cstatus == 0)
                    {
                        palletModel.cstatus = "未处理";
                    }
                    else
                    {
                        palletModel.cstatus = "已确认";
                    }

                    // The item filter works per pallet after grouping: a pallet is kept if any of
                    // its rows matches, and its total still includes every item on it.
                    if (!string.IsNullOrEmpty(txtCinvCode))
                    {
                        if (newlst.Where(x => x.cinvcode.Contains(txtCinvCode)).Any())
                        {
                            model.Add(palletModel);
                        }
                    }
                    else
                    {
                        model.Add(palletModel);
                    }
                }
            }

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Shows every row for one pallet, sorted by item code. The displayed position is taken
        /// from the first row, so a pallet found at several positions shows only one of them.
        /// </summary>
        [Authentication]
        public ActionResult TemporaryAlloEdit(string palletcode)
        {
            ViewBag.palletcode = palletcode;
            string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = LoginName;
            List<V_PDA_TemporaryAlloList> newlst = new GenericRepository<V_PDA_TemporaryAlloList>(db).Get().Where(x=>x.palletcode==palletcode).OrderBy(x => x.cinvcode).ToList();
            V_PDA_TemporaryAlloList first= newlst.FirstOrDefault();
            ViewBag.cpositioncode = first!=null? first.cpositioncode : "";        
            return View("TemporaryAlloEdit", newlst);
        }


        /// <summary>
        /// Confirms allocation for a single pallet through Proc_PDA_TemporaryAlloSave; the status
        /// and message come back as the procedure returns them.
        /// </summary>
        [HttpGet]
        public ActionResult TemporaryAlloSubmit(string palletcode)
        {
            SPReturnInfo MsgResult = new SPReturnInfo();
            MsgResult.Info = string.Empty;
            MsgResult.Status = string.Empty;
            try
            {
                string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;

                Proc_PDA_TemporaryAlloSave proc = new Proc_PDA_TemporaryAlloSave();
                proc.P_PalletCode = palletcode;
                proc.P_UserNo = LoginName;
                proc.Execute();
                MsgResult.Info = proc.P_INFOTEXT;
                MsgResult.Status = proc.P_ReturnValue.ToString();
            }
            catch (Exception ex)
            {
                MsgResult.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                MsgResult.Status = "1";
            }
            return Json(MsgResult, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Confirms several pallets, one procedure call per code. Status starts at "0", so if every
        /// call succeeds the client gets "0" with an empty message. For "P1,P2,P3" where P2 returns
        /// "2", the response carries P2's status and message and P3 is never sent. P1 has already
        /// been processed and the loop does not reverse it.
        /// </summary>
        [HttpGet]
        public ActionResult TemporaryAlloBatchSave(string palletcodes)
        {
            SPReturnInfo MsgResult = new SPReturnInfo();
            MsgResult.Info = string.Empty;
            MsgResult.Status = "0";
            try
            {
                string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;
                // The split does not trim, so "P1, P2" sends " P2" with its leading space, and an
                // empty palletcodes string sends one empty code.
                string[] arr = palletcodes.Split(',');
                string flag = "0";
                string info = string.Empty;
                foreach (string item in arr)
                {
                    Proc_PDA_TemporaryAlloSave proc = new Proc_PDA_TemporaryAlloSave();
                    proc.P_PalletCode = item;
                    proc.P_UserNo = LoginName;
                    proc.Execute();
                    info = proc.P_INFOTEXT;
                    flag = proc.P_ReturnValue.ToString();
                    if (flag != "0")
                    {
                        MsgResult.Info = info;
                        MsgResult.Status = flag;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgResult.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                MsgResult.Status = "1";
            }
            return Json(MsgResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Batch cancel through Proc_PDA_TemporaryAlloCancel. It stops at the first non-"0" result
        /// in the same way as TemporaryAlloBatchSave, and pallets cancelled before that point stay
        /// cancelled.
        /// </summary>
        [HttpGet]
        public ActionResult TemporaryAlloBatchCancel(string palletcodes)
        {
            SPReturnInfo MsgResult = new SPReturnInfo();
            MsgResult.Info = string.Empty;
            MsgResult.Status = "0";
            try
            {
                string LoginName = WmsWebUserInfo.GetCurrentUser().UserNo;
                string[] arr = palletcodes.Split(',');
                string flag = "0";
                string info = string.Empty;
                foreach (string item in arr)
                {
                    Proc_PDA_TemporaryAlloCancel proc = new Proc_PDA_TemporaryAlloCancel();
                    proc.P_PalletCode = item;
                    proc.P_UserNo = LoginName;
                    proc.Execute();
                    info = proc.P_INFOTEXT;
                    flag = proc.P_ReturnValue.ToString();
                    if (flag != "0")
                    {
                        MsgResult.Info = info;
                        MsgResult.Status = flag;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgResult.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                MsgResult.Status = "1";
            }
            return Json(MsgResult, JsonRequestBehavior.AllowGet);
        }


    }
}
