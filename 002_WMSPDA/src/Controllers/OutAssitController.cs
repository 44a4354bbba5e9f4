/*
 * Serves the handheld (PDA) pages and JSON endpoints for outbound picking and for delivering
 * out-bills. On the picking side, a user lists outbound ASNs (OUTASN), opens one, and picks either
 * a picking sheet (OUTASSIT) or free picking. CheckOutAssit stops the two modes from mixing on one
 * ASN. Each scanned SN is checked by CheckSnCode and saved to the temp table through SaveOutBillD,
 * and ConfirmOutAssit then turns the saved scans into an out-bill. On the delivery side, out-bills
 * are listed, paged by tab, and delivered in one call by OutBillAllDeliver. Every action reads db
 * and PageSize from the base class, and JSON replies use Status "0" for success and "1" for
 * failure, with Info carrying the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WMSPDA.App_Start;
using WMSPDA.Business.Base;
using WMSPDA.Business.SP.ProcedureModel;
using WMSPDA.Models;
using WMSPDA.Repositories;

namespace WMSPDA.Controllers
{
    /// <summary>
    /// Relies on the db context and PageSize inherited from ControllerBasePDA; each action builds
    /// its own DapperOutQuery instead of sharing one between requests.
    /// </summary>
    public class OutAssitController : ControllerBasePDA
    {
        /// <summary>
        /// 出库单出库列表
        /// </summary>
         [Authentication]
        public ActionResult OutAssitList(string UserNo)
        {
            // The user number shown and used for filtering always comes from the signed-in user in
            // WmsWebUserInfo, not from the request.
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            // The flag defaults to true and is only switched off when SYS_CONFIG has a row with
            // code 500002 whose value is exactly "1"; a missing row or any other value keeps it
            // true. The same check is repeated in the search, the dropdown and the merge list
            // actions.
            bool blGetWAreaWithUser = true;
            WMSPDA.Model.SYS_CONFIG confg = db.SYS_CONFIG.Where(x => x.code == "500002").FirstOrDefault();
            if (confg != null && confg.config_value == "1")
            {
                blGetWAreaWithUser = false;
            }
            int totalCount;
            // Loads only page 1 for the first render; later pages are fetched through
            // OutAssitListSearch with the page index kept by the view.
            var list = new DapperOutQuery().Query(new V_PDA_OutAssitList(), strUserNo, blGetWAreaWithUser, PageSize, 1, out totalCount);
            // Seeds the view's page counter at 1 so the next search request asks for page 2.
            ViewBag.CurrendIndex = 1;
            List<V_PDA_OutAssitList> entityList = list.ToList();
            return View("OutAssitList", entityList);
        }
        /// <summary>
        /// 出库拣货单搜索
        /// </summary>
        /// <param name="txtType"></param>
        /// <param name="txtErpCode"></param>
        /// <param name="txtAsnCode"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        public ActionResult OutAssitListSearch(string txtType, string txtErpCode, string txtAsnCode, int CurrendIndex)
        {
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            bool blGetWAreaWithUser = true;
            WMSPDA.Model.SYS_CONFIG confg = db.SYS_CONFIG.Where(x => x.code == "500002").FirstOrDefault();
            if (confg != null && confg.config_value == "1")
            {
                blGetWAreaWithUser = false;
            }
            var dapperQuery = new DapperOutQuery();
            int totalCount;
            V_PDA_OutAssitList whereModel = new V_PDA_OutAssitList();
            // Each filter is copied into the where-model only when non-empty, so blank inputs
            // leave the property unset; note that the ASN code box maps to cticketcode.
            if (!string.IsNullOrEmpty(txtType))
            {
                whereModel.itype = txtType;
            }
            if (!string.IsNullOrEmpty(txtErpCode))
            {
                whereModel.cerpcode = txtErpCode;
            }
            if (!string.IsNullOrEmpty(txtAsnCode))
            {
                whereModel.cticketcode = txtAsnCode;
            }
            // Paging uses the caller's CurrendIndex with the shared PageSize, so requesting index
            // 3 with PageSize 10 asks the query for the third block of ten.
            var list = dapperQuery.Query(whereModel, strUserNo, blGetWAreaWithUser, PageSize, CurrendIndex, out totalCount);
            ViewBag.CurrendIndex = CurrendIndex;
            List<V_PDA_OutAssitList> entityList = list.ToList();
            return Json(entityList, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 出库拣货单详情
        /// </summary>
        /// <param name="asnid"></param>
        /// <returns></returns>
        public ActionResult OutAssitDetail(string asnid)
        {
            var dapperQuery = new DapperOutQuery();
            ViewBag.id = asnid;
            // Expects asnid to match an existing OUTASN row; its ticket code, not its id, is the
            // key for all three detail queries.
            WMSPDA.Model.OUTASN asn = db.OUTASN.Where(x => x.id == asnid).FirstOrDefault();
            ViewBag.asncode = asn.cticketcode;
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = strUserNo;
            // Each list is loaded from page 1 only; the Tab1 to Tab3 endpoints below reload each
            // list page by page.
            var list = dapperQuery.SearchAsnDetail(asn.cticketcode, PageSize, 1);
            var listAssitDetail = dapperQuery.SearchAssitDetail(asn.cticketcode, PageSize, 1);
            var listTempOutBillDetail = dapperQuery.SearchTempOutBillDetail(asn.cticketcode, PageSize, 1);
            // The view reads the tuple by position: Item1 the ASN lines, Item2 the picking-sheet
            // lines, Item3 the temp scanned lines, so the order here must match the view.
            return View("OutAssitDetail", Tuple.Create(list.ToList(), listAssitDetail.ToList(), listTempOutBillDetail.ToList()));
        }
        /// <summary>
        /// Tab1搜索
        /// </summary>
        /// <param name="asncode"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        public ActionResult OutASNSearchTab1(string asncode, int CurrendIndex)
        {
            var dapperQuery = new DapperOutQuery();
            // Takes the ASN ticket code (the value placed in ViewBag.asncode), not the ASN id.
            var list = dapperQuery.SearchAsnDetail(asncode, PageSize, CurrendIndex);
            return Json(list.ToList(), JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Tab2搜索
        /// </summary>
        /// <param name="asncode"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        public ActionResult OutASNSearchTab2(string asncode, int CurrendIndex)
        {
            var dapperQuery = new DapperOutQuery();
            // Same paging contract as Tab1, but returns the picking-sheet lines for the ASN.
            var list = dapperQuery.SearchAssitDetail(asncode, PageSize, CurrendIndex);
            return Json(list.ToList(), JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Tab3搜索
        /// </summary>
        /// <param name="asncode"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        public ActionResult OutASNSearchTab3(string asncode, int CurrendIndex)
        {
            var dapperQuery = new DapperOutQuery();
            // Returns the rows already scanned into the temp out-bill table for this ASN, one page
            // at a time.
            var list = dapperQuery.SearchTempOutBillDetail(asncode, PageSize, CurrendIndex);
            return Json(list.ToList(), JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 获取拣货单
        /// </summary>
        /// <param name="asnid"></param>
        /// <returns></returns>
        public ActionResult GetAssitCodeList(string asnid)
        {
            List<DropDownBO> list = new List<DropDownBO>();
            // Every picking sheet whose coutasnid equals the given ASN id becomes one dropdown
            // entry.
            List<WMSPDA.Model.OUTASSIT> assits = db.OUTASSIT.Where(x => x.coutasnid == asnid).ToList();
            if (assits != null && assits.Any())
            {
                foreach (WMSPDA.Model.OUTASSIT item in assits)
                {
                    DropDownBO dropDownBO = new DropDownBO();
                    // The sheet's ticket code is displayed, while its id is the value posted back
                    // as assitid to CheckOutAssit, OutAssitEdit and SaveOutBillD.
                    dropDownBO.text = item.cticketcode;
                    dropDownBO.value = item.id;

                    list.Add(dropDownBO);
                }
            }

            WMSPDA.Model.SYS_CONFIG confg = db.SYS_CONFIG.Where(x => x.code == "500002").FirstOrDefault();
            // With config 500002 set to "1", a fixed-text entry with an empty value is appended;
            // choosing it sends an empty assitid, which the later actions treat as free picking.
            // For example, two sheets plus this setting yield three entries, the last one
            // empty-valued.
            if (confg != null && confg.config_value == "1")
            {
                list.Add(new DropDownBO
                {
                    text = "不用指引拣货",
                    value = ""
                });
            }
            return base.Json(list, JsonRequestBehavior.AllowGet);

        }
        /// <summary>
        /// 使用出库拣货单出入前检查是否可以指引拣货
        /// </summary>
        /// <param name="asnid"></param>
        /// <param name="assitid"></param>
        /// <returns></returns>
        public ActionResult CheckOutAssit(string asnid,string assitid)
        {
            // Starts as a pass (Status "0"); only the branches below turn it into a block.
            SPReturnInfo returnInfo = new SPReturnInfo();
            returnInfo.Status = "0";
            returnInfo.Info = "";
            WMSPDA.Model.OUTASN asn = db.OUTASN.Where(x => x.id == asnid).FirstOrDefault();
            if (asn!=null)
            {
                // Temp rows are matched to the ASN through their id column holding the ASN ticket
                // code, and an empty outassitcticketcode marks a row saved without a sheet. If any
                // such row exists, sheet-guided picking is refused for this ASN.
                if (!string.IsNullOrEmpty(assitid))//使用出库拣货单出库，判断临时表中是否有自由拣货出库单号
                {
                    bool blHasFreeOutBill = db.TEMP_OUTBILL_D.Where(x => string.IsNullOrEmpty(x.outassitcticketcode)
                        && x.id == asn.cticketcode).Any();
                    if (blHasFreeOutBill)
                    {
                        returnInfo.Status = "1";
                        returnInfo.Info = "已进行非指引单扫描，不能再使用指引单进行操作！";
                    }
                }
                else
                {

                    // In free-picking mode the rule is reversed: any temp row carrying a sheet
                    // code blocks the request, so one ASN never mixes both kinds of scans.
                    bool blHasAssitOutBill = db.TEMP_OUTBILL_D.Where(x => !string.IsNullOrEmpty(x.outassitcticketcode) && x.id == asn.cticketcode).Any();
                    if (blHasAssitOutBill)
                    {
                        returnInfo.Status = "1";
                        returnInfo.Info = "已进行指引单扫描，不能使用非指引单模式进行操作！";
                    }
                }
            }
            else
            {
                // An unknown ASN id is reported as a failure rather than allowed through.
                returnInfo.Status = "1";
                returnInfo.Info = "数据异常！";
            }
            return base.Json(returnInfo, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 删除临时出库表数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public ActionResult DeleteTempOutBill_D(string ids)
        {
            string strExplain = "";
            try
            {
                // The repository wraps the controller's shared db context, so Save commits through
                // the same context the other actions read from.
                IGenericRepository<WMSPDA.Model.TEMP_OUTBILL_D> Dal = new GenericRepository<WMSPDA.Model.TEMP_OUTBILL_D>(db);
                // ids is handed to the repository's Delete unchanged; its accepted format is
                // whatever GenericRepository.Delete expects.
                Dal.Delete(ids);
                Dal.Save();
            }
            catch (Exception ex)
            {
                // Unlike the JSON actions, this one answers with plain text: empty on success, the
                // localized failure text plus the exception message otherwise.
                strExplain = Resources.Lang.PDA_Common_Tips_DeleteFailed + ex.Message;
            }
            return Content(strExplain);
        }
        /// <summary>
        /// 指引出库拣货
        /// </summary>
        /// <param name="Assitid"></param>
        /// <param name="asnid"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult OutAssitEdit(string Assitid, string asnid)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            //设定Viewbag默认值
            ViewBag.AssitId = Assitid;
            ViewBag.AsnId = asnid;
            // All display fields start as empty strings so the page still renders in free-picking
            // mode, when the sheet id is unknown, or when the sheet has no items.
            ViewBag.CpositionCode = "";
            ViewBag.CpositionName = "";
            ViewBag.CinvCode = "";
            ViewBag.CinvName = "";
            ViewBag.TotalQty = "";
            ViewBag.NeedQty = "";
            ViewBag.Cso = "";
            if (!string.IsNullOrEmpty(Assitid))
            {
                WMSPDA.Model.OUTASSIT outassit = db.OUTASSIT.Where(x => x.id == Assitid).FirstOrDefault();
                if (outassit != null)
                {
                    var dapperQuery = new DapperOutQuery();
                    // The sheet is looked up by id, but its items are fetched by the sheet's
                    // ticket code.
                    var list = dapperQuery.SearchAssitItem(outassit.cticketcode);
                    if (list != null && list.Any())
                    {
                        // Shows the item with the lowest rownum as the first pick target.
                        DapModel_AssitItem dapModel = list.OrderBy(x => x.rownum).FirstOrDefault();
                        ViewBag.CpositionCode = dapModel.cPositionCode;
                        ViewBag.CpositionName = dapModel.cPosition;
                        ViewBag.CinvCode = dapModel.cInvCode;
                        ViewBag.CinvName = dapModel.cinvname;
                        ViewBag.TotalQty = dapModel.iNum.ToString("f2");
                        // Remaining quantity is the planned quantity minus the part already
                        // picked, both formatted with two decimals; iNum 10 and dounted 3.5 give
                        // TotalQty "10.00" and NeedQty "6.50".
                        ViewBag.NeedQty = (dapModel.iNum - dapModel.dounted).ToString("f2");
                        // The source code is passed to the page as Cso and comes back as the cso
                        // argument of CheckSnCode.
                        ViewBag.Cso = dapModel.sourcecode;
                    }
                }
            }
            return View("OutAssitEdit");
        }
        /// <summary>
        /// SN 验证
        /// </summary>
        /// <param name="asnid"></param>
        /// <param name="sn"></param>
        /// <param name="cso"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckSnCode(string asnid, string sn, string cso)
        {
            OutAssitSnCheck returnInfo = new OutAssitSnCheck();
            // Info and Status start empty, and each path below sets Status to "0" or "1" before
            // the reply is sent.
            returnInfo.Info = string.Empty;
            returnInfo.Status = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(sn))
                {
                    WMSPDA.Model.OUTASN asn = db.OUTASN.Where(x => x.id == asnid).FirstOrDefault();
                    // First check: the procedure-style query validates the SN against the ASN
                    // ticket code and cso, and returns "0" to pass or a message to show. A missing
                    // ASN fails here and ends up in the catch as Status "1".
                    string strReturnValue = new DapperOutQuery().checkSnCanBeOrNotAssit(asn.cticketcode, sn, cso);
                    // Any non-"0" result is returned straight away as the error text, so the stock
                    // lookup is skipped.
                    if (strReturnValue != "0")
                    {
                        returnInfo.Info = strReturnValue;
                        returnInfo.Status = "1";
                        return base.Json(returnInfo, JsonRequestBehavior.AllowGet);
                    }

                    //检查SN是否在库存中
                    var result = new DapperOutQuery().GetSnInfoBySn(sn);
                    // Second check: the SN must have an inventory record; its date code, item
                    // code, name and quantity (two decimals) are returned for the save step.
                    if (result != null)
                    {

                        returnInfo.Status = "0";
                        returnInfo.Datecode = result.datecode;
                        returnInfo.Cinvcode = result.cinvcode;
                        returnInfo.Cinvname = result.cinvname;
                        returnInfo.StockQty = result.qty.ToString("f2");
                    }
                    else
                    {
                        returnInfo.Info = "SN:" + sn + "不在库存中！";
                        returnInfo.Status = "1";
                    }
                }
                else
                {
                    // An empty scan is answered with the localized prompt to scan instead of
                    // running either check.
                    returnInfo.Info = Resources.Lang.PDA_Common_Tips_ScanPalletPlease;
                    returnInfo.Status = "1";
                }
            }
            catch (Exception ex)
            {
                returnInfo.Info = Resources.Lang.PDA_Common_Tips_ExceptionMsg + ex.Message;
                returnInfo.Status = "1";
            }
            return base.Json(returnInfo, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 保存到临时表
        /// </summary>
        public ActionResult SaveOutBillD(string sn, string datecode, string cpositioncode, string cinvcode, decimal qty, string assitid, string asnid)
        {
            SPReturnInfo returnInfo = new SPReturnInfo();
            returnInfo.Info = string.Empty;
            returnInfo.Status = "0";
            try
            {
                string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                WMSPDA.Model.OUTASN asn = db.OUTASN.Where(x => x.id == asnid).FirstOrDefault();
                WMSPDA.Model.OUTASSIT assit;
                // An empty assitid means free picking: no sheet is loaded and the sheet code sent
                // to the procedure becomes an empty string.
                if (!string.IsNullOrEmpty(assitid))
                {
                    assit = db.OUTASSIT.Where(x => x.id == assitid).FirstOrDefault();
                }
                else
                {
                    assit = null;
                }
                Proc_Save_OutBill_D model = new Proc_Save_OutBill_D();
                // The procedure is keyed by the ASN and sheet ticket codes, not their ids.
                model.P_Outasn_Code = asn.cticketcode;
                model.P_Outassit_Code = assit != null ? assit.cticketcode : "";
                model.P_Cpositioncode = cpositioncode;
                model.P_SN = sn;
                model.P_DateCode = datecode;
                model.P_Cinvcode = cinvcode;
                model.P_Qty = qty;
                model.P_Line_Qty = 0;
                model.P_iASNLine = 0;
                model.P_UserNo = strUserNo;
                model.P_Outasn_D_IDS = "";
                model.P_ReservedFiled1 = "";
                model.P_ReservedFiled2 = "";
                // Status and Info are taken from the procedure's output parameters, so the
                // procedure alone decides success; a C# exception is reported as Status "1" with
                // the localized save-error prefix.
                model.Execute();
                returnInfo.Info = model.errText;
                returnInfo.Status = model.P_return_Value.ToString();
            }
            catch (Exception ex)
            {
                returnInfo.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                returnInfo.Status = "1";
            }
            return base.Json(returnInfo, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 生成出库单
        /// </summary>
        /// <param name="asnid"></param>
        /// <returns></returns>
        public ActionResult ConfirmOutAssit(string asnid)
        {
            SPReturnInfo returnInfo = new SPReturnInfo();
            returnInfo.Info = string.Empty;
            returnInfo.Status = "0";
            try
            {
                string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                WMSPDA.Model.OUTASN asn = db.OUTASN.Where(x => x.id == asnid).FirstOrDefault();
                // Runs after the scans are saved; it works from the ASN ticket code and the
                // current user, with no per-line input from the client.
                Proc_OutBill_Allocate model = new Proc_OutBill_Allocate();
                model.P_OutAsnCTICKETCODE = asn.cticketcode;
                model.P_UserNo = strUserNo;
                model.Execute();
                returnInfo.Info = model.P_INFOTEXT;
                returnInfo.Status = model.P_ReturnValue.ToString();
                // The generated out-bill's ticket code is returned in TicketCode along with the
                // procedure's status and text.
                returnInfo.TicketCode = model.P_OutBillCTCode;
            }
            catch (Exception ex)
            {
                returnInfo.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                returnInfo.Status = "1";
            }
            return base.Json(returnInfo, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 出库单发货PDA列表
        /// </summary>
        /// <param name="UserNo"></param>
        /// <returns></returns>
        public ActionResult OutBillDeliver(string UserNo)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            var dapperQuery = new DapperOutQuery();
            // First page of deliverable out-bills for the user, with both text filters empty.
            var list = dapperQuery.SearchOutBillDeliverList(strUserNo, "", "", PageSize, 1);
            ViewBag.CurrendIndex = 1;
            List<V_PDA_OutBillDeliverList> entityList = list.ToList();
            return View("OutBillDeliver", entityList);
        }
        /// <summary>
        /// 出库单发货PDA列表搜索
        /// </summary>
        /// <param name="txtErpCode"></param>
        /// <param name="txtCinvCode"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        public ActionResult OutBillDeliverSearch(string txtErpCode, string txtCinvCode, int CurrendIndex)
        {
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            var dapperQuery = new DapperOutQuery();
            // Same list as OutBillDeliver, filtered by ERP code and item code and paged by
            // CurrendIndex.
            var list = dapperQuery.SearchOutBillDeliverList(strUserNo, txtErpCode, txtCinvCode, PageSize, CurrendIndex);
            ViewBag.CurrendIndex = CurrendIndex;
            List<V_PDA_OutBillDeliverList> entityList = list.ToList();
            return Json(entityList, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 出库单发货PDA列表详情
        /// </summary>
        /// <param name="outbillid"></param>
        /// <returns></returns>
        public ActionResult OutBillDeliverDetail(string outbillid)
        {

            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.OutBillId = outbillid;
            var dapperQuery = new DapperOutQuery();
            // Unlike the ASN detail, these lists are keyed by the out-bill id itself.
            var listOutBillItem = dapperQuery.SearchOutBillItems(outbillid, PageSize, 1);
            var listDeliveredItem = dapperQuery.SearchOutDeliverItems(outbillid, PageSize, 1);
            // The view reads Item1 as the bill's lines and Item2 as the lines already delivered;
            // OutBillDeliverSearchTab1 and Tab2 page each list.
            return View("OutBillDeliverDetail", Tuple.Create(listOutBillItem.ToList(), listDeliveredItem.ToList()));
        }
        /// <summary>
        /// PDA 出库单发货 单据行项搜索
        /// </summary>
        /// <param name="id"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        public ActionResult OutBillDeliverSearchTab1(string id, int CurrendIndex)
        {
            var dapperQuery = new DapperOutQuery();
            var list = dapperQuery.SearchOutBillItems(id, PageSize, CurrendIndex);
            return Json(list.ToList(), JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// PDA 出库单发货 已发货行项搜索
        /// </summary>
        /// <param name="id"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        public ActionResult OutBillDeliverSearchTab2(string id, int CurrendIndex)
        {
            var dapperQuery = new DapperOutQuery();
            var list = dapperQuery.SearchOutDeliverItems(id, PageSize, CurrendIndex);
            return Json(list.ToList(), JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 出库单一键发货
        /// </summary>
        /// <param name="id">出库单ID</param>
        /// <returns></returns>
        public ActionResult OutBillAllDeliver(string id)
        {
            SPReturnInfo returnInfo = new SPReturnInfo();
            returnInfo.Info = string.Empty;
            returnInfo.Status = "0";
            try
            {
                string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;

                WMSPDA.Model.OUTBILL outbill = db.OUTBILL.Where(x => x.id == id).FirstOrDefault();
                // Delivers the whole bill in one procedure call, passing the out-bill's ticket
                // code through the parameter named P_Inasn_id.
                Proc_oubillDeliverDebit_D model = new Proc_oubillDeliverDebit_D();
                model.P_Inasn_id = outbill.cticketcode;
                model.P_UserNo = strUserNo;
                model.Execute();
                string strContent = model.P_AllocateNo;
                // The procedure reports through P_AllocateNo: exactly "0" means success with empty
                // Info, and any other value is shown to the user as the failure text.
                if (strContent == "0")
                {
                    returnInfo.Info = "";
                    returnInfo.Status = "0";
                }
                else
                {
                    returnInfo.Info = strContent;
                    returnInfo.Status = "1";
                }
            }
            catch (Exception ex)
            {
                returnInfo.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                returnInfo.Status = "1";
            }
            return base.Json(returnInfo, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 出库拣货单出库列表
        /// </summary>
        [Authentication]
        public ActionResult MergeOutAssitList(string UserNo)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            bool blGetWAreaWithUser = true;
            WMSPDA.Model.SYS_CONFIG confg = db.SYS_CONFIG.Where(x => x.code == "500002").FirstOrDefault();
            if (confg != null && confg.config_value == "1")
            {
                blGetWAreaWithUser = false;
            }
            var dapperQuery = new DapperOutQuery();
            // The merge variant uses MergeAssitQuery and the merge view model with the same user
            // and warehouse-area flag; it returns no total count.
            var list = dapperQuery.MergeAssitQuery(new V_PDA_MergeOutAssitList(), strUserNo, blGetWAreaWithUser, PageSize, 1);
            ViewBag.CurrendIndex = 1;
            List<V_PDA_MergeOutAssitList> entityList = list.ToList();
            return View("MergeOutAssitList", entityList);
        }
        /// <summary>
        /// 出库拣货单搜索
        /// </summary>
        /// <param name="txtType"></param>
        /// <param name="txtErpCode"></param>
        /// <param name="txtAsnCode"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        public ActionResult MergeOutAssitListSearch(string txtType, string txtErpCode, string txtAsnCode, int CurrendIndex)
        {
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            bool blGetWAreaWithUser = true;
            WMSPDA.Model.SYS_CONFIG confg = db.SYS_CONFIG.Where(x => x.code == "500002").FirstOrDefault();
            if (confg != null && confg.config_value == "1")
            {
                blGetWAreaWithUser = false;
            }
            var dapperQuery = new DapperOutQuery();
            // Filters are applied exactly as in OutAssitListSearch, but against the merge view
            // model.
            V_PDA_MergeOutAssitList whereModel = new V_PDA_MergeOutAssitList();
            if (!string.IsNullOrEmpty(txtType))
            {
                whereModel.itype = txtType;
            }
            if (!string.IsNullOrEmpty(txtErpCode))
            {
                whereModel.cerpcode = txtErpCode;
            }
            if (!string.IsNullOrEmpty(txtAsnCode))
            {
                whereModel.cticketcode = txtAsnCode;
            }
            var list = dapperQuery.MergeAssitQuery(whereModel, strUserNo, blGetWAreaWithUser, PageSize, CurrendIndex);
            ViewBag.CurrendIndex = CurrendIndex;
            List<V_PDA_MergeOutAssitList> entityList = list.ToList();
            return Json(entityList, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 出库拣货单详情
        /// </summary>
        /// <param name="asnid"></param>
        /// <returns></returns>
        public ActionResult MergeOutAssitDetail(string asnid)
        {
            var dapperQuery = new DapperOutQuery();
            ViewBag.id = asnid;
            // Same loading as OutAssitDetail; only the view name differs, so the shared Tab1 to
            // Tab3 endpoints serve both pages.
            WMSPDA.Model.OUTASN asn = db.OUTASN.Where(x => x.id == asnid).FirstOrDefault();
            ViewBag.asncode = asn.cticketcode;
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = strUserNo;
            var list = dapperQuery.SearchAsnDetail(asn.cticketcode, PageSize, 1);
            var listAssitDetail = dapperQuery.SearchAssitDetail(asn.cticketcode, PageSize, 1);
            var listTempOutBillDetail = dapperQuery.SearchTempOutBillDetail(asn.cticketcode, PageSize, 1);
            return View("MergeOutAssitDetail", Tuple.Create(list.ToList(), listAssitDetail.ToList(), listTempOutBillDetail.ToList()));
        }
        /// <summary>
        /// 合并指引出库拣货
        /// </summary>
        /// <param name="Assitid"></param>
        /// <param name="asnid"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult MergeOutAssitEdit(string Assitid, string asnid)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            //设定Viewbag默认值
            ViewBag.AssitId = Assitid;
            ViewBag.AsnId = asnid;
            ViewBag.CpositionCode = "";
            ViewBag.CpositionName = "";
            ViewBag.CinvCode = "";
            ViewBag.CinvName = "";
            ViewBag.TotalQty = "";
            ViewBag.NeedQty = "";
            ViewBag.Cso = "";
            if (!string.IsNullOrEmpty(Assitid))
            {
                WMSPDA.Model.OUTASSIT outassit = db.OUTASSIT.Where(x => x.id == Assitid).FirstOrDefault();
                if (outassit != null)
                {
                    var dapperQuery = new DapperOutQuery();
                    var list = dapperQuery.SearchAssitItem(outassit.cticketcode);
                    if (list != null && list.Any())
                    {
                        DapModel_AssitItem dapModel = list.OrderBy(x => x.rownum).FirstOrDefault();
                        ViewBag.CpositionCode = dapModel.cPositionCode;
                        ViewBag.CpositionName = dapModel.cPosition;
                        ViewBag.CinvCode = dapModel.cInvCode;
                        ViewBag.CinvName = dapModel.cinvname;
                        ViewBag.TotalQty = dapModel.iNum.ToString("f2");
                        ViewBag.NeedQty = (dapModel.iNum - dapModel.dounted).ToString("f2");
                        ViewBag.Cso = dapModel.sourcecode;
                    }
                }
            }
            // Merge picking renders the same OutAssitEdit page, so it goes through the same
            // CheckSnCode and SaveOutBillD endpoints as sheet-guided picking.
            return View("OutAssitEdit");
        }

        /// <summary>
        /// 出库单发货PDA列表
        /// </summary>
        /// <param name="UserNo"></param>
        /// <returns></returns>
        public ActionResult MergeOutBillDeliver(string UserNo)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            var dapperQuery = new DapperOutQuery();
            // Uses the merge delivery query, but the rows share the V_PDA_OutBillDeliverList shape
            // with the normal delivery list.
            var list = dapperQuery.SearchMergeOutBillDeliverList(strUserNo, "", "", PageSize, 1);
            ViewBag.CurrendIndex = 1;
            List<V_PDA_OutBillDeliverList> entityList = list.ToList();
            return View("MergeOutBillDeliver", entityList);
        }
        /// <summary>
        /// 出库单发货PDA列表搜索
        /// </summary>
        /// <param name="txtErpCode"></param>
        /// <param name="txtCinvCode"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        public ActionResult MergeOutBillDeliverSearch(string txtErpCode, string txtCinvCode, int CurrendIndex)
        {
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            var dapperQuery = new DapperOutQuery();
            // Filtering and paging match OutBillDeliverSearch, applied to the merge delivery
            // query.
            var list = dapperQuery.SearchMergeOutBillDeliverList(strUserNo, txtErpCode, txtCinvCode, PageSize, CurrendIndex);
            ViewBag.CurrendIndex = CurrendIndex;
            List<V_PDA_OutBillDeliverList> entityList = list.ToList();
            return Json(entityList, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 出库单发货PDA列表详情
        /// </summary>
        /// <param name="outbillid"></param>
        /// <returns></returns>
        public ActionResult MergeOutBillDeliverDetail(string outbillid)
        {

            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.OutBillId = outbillid;
            var dapperQuery = new DapperOutQuery();
            // Same item and delivered-item queries as OutBillDeliverDetail; only the rendered view
            // differs.
            var listOutBillItem = dapperQuery.SearchOutBillItems(outbillid, PageSize, 1);
            var listDeliveredItem = dapperQuery.SearchOutDeliverItems(outbillid, PageSize, 1);
            return View("MergeOutBillDeliverDetail", Tuple.Create(listOutBillItem.ToList(), listDeliveredItem.ToList()));
        }
    }
}
