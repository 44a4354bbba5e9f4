/*
 * Serves the handheld outbound-picking screens. It lists outbound assist documents
 * (V_PDA_QueryOutASSIT) and outbound bills (V_PDA_QueryOutBill), opens per-document pick pages,
 * records scanned picks and completes a bill through stored procedures, and validates scanned
 * codes. Each page action renders page 1 of its queries, and the matching *Search actions return
 * any page of the same query as JSON using CurrendIndex. The SYS_CONFIG row with code 120003 is
 * read separately by OutBillPick, OutPickSave, OutPickSubmit and DeleteTempOutBill_D_T; a value of
 * exactly "1" switches each of them to its BOX view or procedure. A bill is picked by repeated
 * OutPickSave calls (P_Type "SAVE") and then one OutPickSubmit call, which runs the same procedure
 * with P_Type "COMPLETE" and then the delivery procedure.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Transactions;
using System.Web.Mvc;
using WMSPDA.App_Start;
using WMSPDA.Business;
using WMSPDA.Business.Base;
using WMSPDA.Business.Base.Models;
using WMSPDA.Business.SP;
using WMSPDA.Business.SP.ProcedureModel;
using WMSPDA.Model;
using WMSPDA.Models;
using WMSPDA.Repositories;

namespace WMSPDA.Controllers
{
    /// <summary>
    /// Actions use db, PageSize and GetPageSize, which are not declared in this class. Each query
    /// builds a new GenericRepository over that db, so all repositories in a request share one
    /// context.
    /// </summary>
    public class OutController : ControllerBasePDA
    {

        /// <summary>
        /// Plain entry page with no model.
        /// </summary>
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// 跳转出库拣货界面
        /// </summary>
        /// <returns></returns>
        [Authentication]
        public ActionResult OutASNList(string UserNo)
        {
            // The user number shown on the page comes from the logged-in user, not from the UserNo
            // query parameter.
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            // Oldest assist documents come first because of the ascending sort on DCREATETIME;
            // only the first page is rendered, and later pages come from OutASNListSearch.
            var OutASNList = new GenericRepository<V_PDA_QueryOutASSIT>(db).Get().OrderBy(p => p.DCREATETIME);
            ViewBag.CurrendIndex = 1;
            var list = GetPageSize(OutASNList, PageSize, 1).ToList();
            return View("OutASNList", list);
        }

        /// <summary>
        /// 跳转出库拣货界面查询
        /// </summary>
        /// <returns></returns>
        public ActionResult OutASNListSearch(string txtType, string txtCode, string txtCinvCode, int CurrendIndex)
        {
            // The Where(p => true) in the next statement turns the IOrderedQueryable into a plain
            // IQueryable. Without it, the later reassignments of OutASNList with Where results
            // would not compile.
            string userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            //查询单据类型
            var OutASNList = new GenericRepository<V_PDA_QueryOutASSIT>(db).Get().OrderBy(p => p.DCREATETIME)
                .Where(p => true);
            #region
            // Each non-empty filter adds one more condition, so filters combine with AND; empty or
            // null filters are skipped and leave the full list.
            if (!string.IsNullOrEmpty(txtType))
            {
                // The type code is converted to text and compared exactly, e.g. txtType "2"
                // matches ITYPE 2 but not 12.
                OutASNList = OutASNList.Where(x => x.ITYPE.ToString().Equals(txtType));
            }
            if (!string.IsNullOrEmpty(txtCode))
            {
                // This is a substring match, so "123" finds "A1234". Rows whose cerpcode is null
                // or empty are excluded whenever this filter is used.
                OutASNList = OutASNList.Where(x => !string.IsNullOrEmpty(x.cerpcode) && x.cerpcode.Contains(txtCode));
            }
            if (!string.IsNullOrEmpty(txtCinvCode))
            {
                OutASNList = OutASNList.Where(x => !string.IsNullOrEmpty(x.CINVCODE) && x.CINVCODE.Contains(txtCinvCode));
            }
            ViewBag.CurrendIndex = CurrendIndex;
            // CurrendIndex selects the page of the filtered, date-ordered query; the sort order
            // set above is kept through the filters.
            var list = GetPageSize(OutASNList, PageSize, CurrendIndex).ToList();
            #endregion
            // AllowGet is required because MVC refuses to return JSON to a GET request by default,
            // and these search actions are called with GET parameters.
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 打开的出库拣货界面
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult OutASN(string ids, string asncode)
        {
            // ids identifies a detail row of the assist document, and asncode identifies the
            // outbound document; both are passed on to the view for its tab searches.
            string userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.ids = ids;
            ViewBag.asncode = asncode;
            ViewBag.UserNo = userNo;
            IGenericRepository<OUTASSIT> opOutAssit = new GenericRepository<OUTASSIT>(db);
            IGenericRepository<OUTASSIT_D> opOutAssitD = new GenericRepository<OUTASSIT_D>(db);
            DbSet<OUTASSIT> outAssit = opOutAssit.Get();
            DbSet<OUTASSIT_D> outAssitD = opOutAssitD.Get();

            // This finds the assist document code by joining headers (OUTASSIT) to details
            // (OUTASSIT_D) on id and keeping the header of the detail whose ids matches. If
            // several headers match, the oldest by dcreatetime is used; with no match, assitCode
            // is null.
            string assitCode = (from p in outAssit
                                join d in outAssitD on p.id equals d.id
                                where d.ids.Equals(ids)
                                orderby p.dcreatetime
                                select p.cticketcode).FirstOrDefault();
            // Tab 1 shows the document's detail lines keyed by asncode.
            var mod1 = (from p in new GenericRepository<V_PDA_QueryOutASND>(db).Get()
                        where p.cticketcode.Equals(asncode)
                        orderby p.cticketcode
                        select p);
            // Tab 2 shows the picked records of the assist document found above, matched by its
            // ticket code.
            var mod2 = (from p in new GenericRepository<V_PDA_OutAssit_All>(db).Get()
                        where p.cticketcode.Equals(assitCode)
                        orderby p.cticketcode
                        select p);
            // Tab 3 matches the view's id column against asncode, so that column holds the
            // document code here, not a row key.
            var mod3 = (from p in new GenericRepository<V_PDA_QueryTEMP_OutBill_D>(db).Get()
                        where p.id.Equals(asncode)
                        orderby p.id
                        select p);
            // All three tabs start at page 1; OutASNSearchTab1, 2 and 3 rerun the same three
            // queries for other pages.
            var list1 = GetPageSize(mod1, PageSize, 1).ToList();
            var list2 = GetPageSize(mod2, PageSize, 1).ToList();
            var list3 = GetPageSize(mod3, PageSize, 1).ToList();
            // The view reads the lists by position: Item1 is details, Item2 is picked records,
            // Item3 is entered temporary bill lines.
            return View("OutASN", Tuple.Create(list1, list2, list3));
        }

        /// <summary>
        /// 跳转出库拣货界面查询1
        /// </summary>
        /// <returns></returns>
        public ActionResult OutASNSearchTab1(string ids, string asncode, int CurrendIndex)
        {
            ViewBag.ids = ids;
            ViewBag.asncode = asncode;
            // Same query as tab 1 in OutASN, paged by CurrendIndex.
            var list1 = (from p in new GenericRepository<V_PDA_QueryOutASND>(db).Get()
                         where p.cticketcode.Equals(asncode)
                         orderby p.cticketcode
                         select p);
            var list = GetPageSize(list1, PageSize, CurrendIndex).ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 跳转出库拣货界面查询2（第二个tab页已经拣货数据）
        /// </summary>
        /// <returns></returns>
        public ActionResult OutASNSearchTab2(string ids, string asncode, int CurrendIndex)
        {
            string userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.ids = ids;
            ViewBag.asncode = asncode;
            IGenericRepository<OUTASSIT> opOutAssit = new GenericRepository<OUTASSIT>(db);
            IGenericRepository<OUTASSIT_D> opOutAssitD = new GenericRepository<OUTASSIT_D>(db);
            DbSet<OUTASSIT> outAssit = opOutAssit.Get();
            DbSet<OUTASSIT_D> outAssitD = opOutAssitD.Get();

            // Same lookup as in OutASN, but without the dcreatetime ordering, so FirstOrDefault
            // takes whichever matching row the database returns first.
            string assitCode = (from p in outAssit
                                join d in outAssitD on p.id equals d.id
                                where d.ids.Equals(ids)
                                select p.cticketcode).FirstOrDefault();

            // Same query as tab 2 in OutASN.
            var list2 = (from p in new GenericRepository<V_PDA_OutAssit_All>(db).Get()
                         where p.cticketcode.Equals(assitCode)
                         orderby p.cticketcode
                         select p);
            var list = GetPageSize(list2, PageSize, CurrendIndex).ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 跳转出库拣货界面查询3 已经录入的温拣单数据
        /// </summary>
        /// <returns></returns>
        public ActionResult OutASNSearchTab3(string ids, string asncode, int CurrendIndex)
        {
            ViewBag.ids = ids;
            ViewBag.asncode = asncode;
            // Same query as tab 3 in OutASN; id is compared with asncode.
            var list3 = (from p in new GenericRepository<V_PDA_QueryTEMP_OutBill_D>(db).Get()
                         where p.id.Equals(asncode)
                         orderby p.id
                         select p);
            var list = GetPageSize(list3, PageSize, CurrendIndex).ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns empty content on success, or the localized delete-failure text followed by the
        /// exception message.
        /// </summary>
        public ActionResult DeleteTempOutBill_D(string ids)
        {
            var strResult = "";
            try
            {
                var opTempOutBill_D = new GenericRepository<TEMP_OUTBILL_D>(db);
                // The row is removed by the key in ids, and Save commits it; any failure in either
                // step is caught below.
                opTempOutBill_D.Delete(ids);
                opTempOutBill_D.Save();
            }
            catch (Exception ex)
            {
                // Any failure text is non-empty, so the response body is empty only when the
                // delete succeeded.
                strResult = Resources.Lang.PDA_Common_Tips_DeleteFailed + ex.Message;
            }
            return Content(strResult);
        }

        /// <summary>
        /// 跳转出库拣货界面
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult OutBill(string ids, string asncode)
        {
            // Resolves the assist document code the same way as OutASN (oldest matching header) so
            // that the OutBill view can show it.
            IGenericRepository<OUTASSIT> opOutAssit = new GenericRepository<OUTASSIT>(db);
            IGenericRepository<OUTASSIT_D> opOutAssitD = new GenericRepository<OUTASSIT_D>(db);
            DbSet<OUTASSIT> outAssit = opOutAssit.Get();
            DbSet<OUTASSIT_D> outAssitD = opOutAssitD.Get();

            string assitCode = (from p in outAssit
                                join d in outAssitD on p.id equals d.id
                                where d.ids.Equals(ids)
                                orderby p.dcreatetime
                                select p.cticketcode).FirstOrDefault();
            // assitCode is null when no detail row has the given ids.
            ViewBag.assitCode = assitCode;
            ViewBag.ids = ids;
            ViewBag.asncode = asncode;
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            return View("OutBill");
        }

        /// <summary>
        /// 跳转出库拣货界面
        /// </summary>
        /// <returns></returns>
        [Authentication]
        public ActionResult OutBillList(string UserNo)
        {
            // As in OutASNList, the displayed user comes from the session and the parameter is not
            // read.
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            // Bills are listed newest first by DINDATE; only page 1 is rendered here.
            var OutBillList = new GenericRepository<V_PDA_QueryOutBill>(db).Get().OrderByDescending(p => p.DINDATE);
            ViewBag.CurrendIndex = 1;
            var list = GetPageSize(OutBillList, PageSize, 1).ToList();
            return View("OutBillList", list);
        }

        /// <summary>
        /// 跳转出库拣货界面查询
        /// </summary>
        /// <returns></returns>
        public ActionResult OutBillListSearch(string txtType, string txtCode, string txtPalletCode, string txtCticketCode, int CurrendIndex)
        {
            string userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            //查询单据类型
            var OutBillList = new GenericRepository<V_PDA_QueryOutBill>(db).Get().OrderByDescending(p => p.DINDATE)
                .Where(p => true);
            #region
            // Same pattern as OutASNListSearch: the Where(p => true) above makes the query an
            // IQueryable, and each non-empty filter narrows it with AND.
            if (!string.IsNullOrEmpty(txtType))
            {
                // Bill type matched as text, e.g. txtType "3" matches otypeid 3 only.
                OutBillList = OutBillList.Where(x => x.otypeid.ToString().Equals(txtType));
            }
            if (!string.IsNullOrEmpty(txtCode))
            {
                OutBillList = OutBillList.Where(x => !string.IsNullOrEmpty(x.cerpcode) && x.cerpcode.Contains(txtCode));
            }
            if (!string.IsNullOrEmpty(txtPalletCode))
            {
                // Pallet and ticket code filters are substring matches that skip rows with null or
                // empty values.
                OutBillList = OutBillList.Where(x => !string.IsNullOrEmpty(x.palletcode) && x.palletcode.Contains(txtPalletCode));
            }
            if (!string.IsNullOrEmpty(txtCticketCode))
            {
                OutBillList = OutBillList.Where(x => !string.IsNullOrEmpty(x.cticketcode) && x.cticketcode.Contains(txtCticketCode));
            }
            ViewBag.CurrendIndex = CurrendIndex;
            var list = GetPageSize(OutBillList, PageSize, CurrendIndex).ToList();
            #endregion
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 满足条件打开出库订单拣货界面
        /// </summary>
        /// <param name="id"></param>
        /// <returns>出库订单拣货界面</returns>
        [Authentication]
        public ActionResult OutBillPick(string id, string unitnum, string cinvcode)
        {
            // id is the OUTBILL key; unitnum and cinvcode are passed through to the view
            // unchanged.
            string UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.id = id;
            ViewBag.UserNo = UserNo;
            ViewBag.UnitNum = unitnum;
            // A missing bill gives null here, and the fields below then fall back to empty strings
            // instead of throwing.
            OUTBILL opOutBill = new GenericRepository<OUTBILL>(db).Get().Where(x => x.id == id).FirstOrDefault();
            string billCode = opOutBill != null ? opOutBill.cticketcode : "";


            // The SYS_CONFIG row with code 145001 drives ramnantConfig: it is "1" only when the
            // row exists and its value is exactly "1". A missing row or any other value gives "0".
            SYS_CONFIG ramnantParam = db.SYS_CONFIG.Where(x => x.code == "145001").FirstOrDefault();
            string ramnantConfig = "0";
            if (ramnantParam != null && ramnantParam.config_value == "1")
            {
                ramnantConfig = "1";
            }
            ViewBag.ramnantConfig = ramnantConfig;

            ViewBag.billCode = billCode;
            ViewBag.palletcode = opOutBill != null ? opOutBill.palletcode : "";
            // Both a missing bill and a bill with a null cerpcode give "".
            ViewBag.erpcode = opOutBill == null || opOutBill.cerpcode == null ? "" : opOutBill.cerpcode;
            ViewBag.UnitConfigName = new BaseQuery().GetConfigSNName();
            ViewBag.cinvcode = cinvcode;
            //简介未完成记录
            var tempbillList = (from a in new GenericRepository<TEMP_OUTBILL_D_T>(db).Get() orderby a.cinvcode where a.outbillcticketcode.Equals(billCode) select a);
            var tempbillList1 = GetPageSize(tempbillList, PageSize, 1).ToList();
            // Bill detail lines, by contrast, are found by the bill id.
            var billList = (from a in new GenericRepository<OUTBILL_D>(db).Get() orderby a.cinvcode where a.id.Equals(id) select a);
            var billList1 = GetPageSize(billList, PageSize, 1).ToList();

            // Code 120003 chooses between the BOX view and the standard view; both receive the
            // same tuple of bill, entered lines and detail lines.
            SYS_CONFIG boxConfig = db.SYS_CONFIG.Where(x => x.code == "120003").FirstOrDefault();
            if (boxConfig != null && boxConfig.config_value == "1")
            {
                return View("OutBillPickBOX", Tuple.Create(opOutBill, tempbillList1, billList1));
            }
            else
            {
                return View("OutBillPick", Tuple.Create(opOutBill, tempbillList1, billList1));
            }
        }

        /// <summary>
        /// 出库单拣货界面查询
        /// </summary>
        /// <returns></returns>
        public ActionResult OutBillLPickSearch(string id, int CurrendIndex)//查询已经录入单据，基于单据id
        {
            string userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            // The bill is loaded only to get its ticket code, because entered lines are keyed by
            // that code.
            OUTBILL opOutBill = new GenericRepository<OUTBILL>(db).Get().Where(x => x.id == id).FirstOrDefault();
            string billCode = opOutBill != null ? opOutBill.cticketcode : "";
            var tempbillList = (from p in new GenericRepository<TEMP_OUTBILL_D_T>(db).Get()
                                orderby p.cinvcode
                                where p.outbillcticketcode.Equals(billCode)
                                select p);
            ViewBag.CurrendIndex = CurrendIndex;
            var list = GetPageSize(tempbillList, PageSize, CurrendIndex).ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        public ActionResult OutBillLPickSearch2(string id, int CurrendIndex)//查询已经录入单据，基于单据id
        {
            // Pages OUTBILL_D detail lines by bill id, the same query OutBillPick shows on page 1.
            var tempbillList = (from p in new GenericRepository<OUTBILL_D>(db).Get()
                                orderby p.cinvcode
                                where p.id.Equals(id)
                                select p);
            ViewBag.CurrendIndex = CurrendIndex;
            var list = GetPageSize(tempbillList, PageSize, CurrendIndex).ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 出库拣货录入
        /// </summary>
        /// <param name="id"></param>
        /// <param name="strSN"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult OutPickSave(string id, string strSN, string vCinvcode, string vQty)
        {
            // Status carries the procedure's return value as text; OutPickSubmit treats "0" as
            // success, and "1" is set here for every local failure.
            var result = new SPReturnInfo();
            result.Info = string.Empty;
            result.Status = string.Empty;

            try
            {
                string userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                OUTBILL opOutBill = new GenericRepository<OUTBILL>(db).Get().Where(x => x.id == id).FirstOrDefault();
                if (opOutBill != null)
                {
                    bool isBoxCode = false;
                    // The same code 120003 check as OutBillPick, so a save goes to the procedure
                    // that matches the screen the user was shown.
                    SYS_CONFIG boxConfig = db.SYS_CONFIG.Where(x => x.code == "120003").FirstOrDefault();
                    if (boxConfig != null && boxConfig.config_value == "1")
                    {
                        isBoxCode = true;
                    }
                    if (isBoxCode)
                    {
                        // In the BOX variant, the scanned code is sent as P_PALLETCODE and no
                        // batch code is sent.
                        PRC_OUTBILL_D_TEMP_BOX spOutBill = new PRC_OUTBILL_D_TEMP_BOX();
                        spOutBill.P_ERPCode = opOutBill.cerpcode == null ? "" : opOutBill.cerpcode;
                        spOutBill.P_OutBillCode = opOutBill.cticketcode;
                        spOutBill.P_PALLETCODE = strSN;
                        // A null vCinvcode makes Trim throw; the catch below then returns status
                        // "1".
                        spOutBill.P_Cinvcode = vCinvcode.Trim();
                        // Convert.ToDecimal gives 0 for a null string and throws FormatException
                        // for text such as "abc", which also ends in the catch.
                        spOutBill.P_Qty = Convert.ToDecimal(vQty);
                        spOutBill.P_UserNo = userNo;
                        spOutBill.P_Type = "SAVE";
                        spOutBill.Execute();
                        result.Info = spOutBill.ErrorMessage;
                        // The procedure's error message and return value are passed back unchanged
                        // for the client to show and test.
                        result.Status = spOutBill.ReturnValue.ToString();
                    }
                    else
                    {
                        // In the standard variant, the pallet code comes from the bill itself, and
                        // the scanned code is sent as P_Bncode.
                        PRC_OUTBILL_D_TEMP spOutBill = new PRC_OUTBILL_D_TEMP();
                        spOutBill.P_ERPCode = opOutBill.cerpcode == null ? "" : opOutBill.cerpcode;
                        spOutBill.P_OutBillCode = opOutBill.cticketcode;
                        spOutBill.P_PALLETCODE = opOutBill.palletcode;
                        spOutBill.P_Cinvcode = vCinvcode.Trim();
                        spOutBill.P_Bncode = strSN;
                        spOutBill.P_Qty = Convert.ToDecimal(vQty);
                        spOutBill.P_UserNo = userNo;
                        spOutBill.P_Type = "SAVE";
                        spOutBill.Execute();
                        result.Info = spOutBill.ErrorMessage;
                        result.Status = spOutBill.ReturnValue.ToString();
                    }

                }
                else
                {
                    // An unknown bill id is reported as a data error with status "1", and no
                    // procedure runs.
                    result.Info = Resources.Lang.PDA_Common_Tips_DataExceptionSaveFailed;
                    result.Status = "1";
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended to the localized save-error prefix.
                result.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                result.Status = "1";
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 出库拣货提交
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult OutPickSubmit(string id)
        {
            var result = new SPReturnInfo();
            result.Info = string.Empty;
            result.Status = string.Empty;

            try
            {
                string userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                OUTBILL opOutBill = new GenericRepository<OUTBILL>(db).Get().Where(x => x.id == id).FirstOrDefault();
                if (opOutBill != null)
                {
                    bool isBoxCode = false;
                    // The variant is chosen again with the same config check, so completion uses
                    // the same procedure family as the saves.
                    SYS_CONFIG boxConfig = db.SYS_CONFIG.Where(x => x.code == "120003").FirstOrDefault();
                    if (boxConfig != null && boxConfig.config_value == "1")
                    {
                        isBoxCode = true;
                    }
                    if (isBoxCode)
                    {
                        // A "COMPLETE" call sends the bill's identifiers with an empty item code
                        // and zero quantity.
                        PRC_OUTBILL_D_TEMP_BOX spOutBill = new PRC_OUTBILL_D_TEMP_BOX();
                        spOutBill.P_ERPCode = opOutBill.cerpcode == null ? "" : opOutBill.cerpcode;
                        spOutBill.P_OutBillCode = opOutBill.cticketcode;
                        spOutBill.P_PALLETCODE = opOutBill.palletcode;
                        spOutBill.P_Cinvcode = "";
                        spOutBill.P_Qty = 0;
                        spOutBill.P_UserNo = userNo;
                        spOutBill.P_Type = "COMPLETE";
                        spOutBill.Execute();
                        result.Info = spOutBill.ErrorMessage;
                        result.Status = spOutBill.ReturnValue.ToString();
                    }
                    else
                    {
                        // Standard-variant completion also sends an empty batch code.
                        PRC_OUTBILL_D_TEMP spOutBill = new PRC_OUTBILL_D_TEMP();
                        spOutBill.P_ERPCode = opOutBill.cerpcode == null ? "" : opOutBill.cerpcode;
                        spOutBill.P_OutBillCode = opOutBill.cticketcode;
                        spOutBill.P_PALLETCODE = opOutBill.palletcode;
                        spOutBill.P_Cinvcode = "";
                        spOutBill.P_Bncode = "";
                        spOutBill.P_Qty = 0;
                        spOutBill.P_UserNo = userNo;
                        spOutBill.P_Type = "COMPLETE";
                        spOutBill.Execute();
                        result.Info = spOutBill.ErrorMessage;
                        result.Status = spOutBill.ReturnValue.ToString();
                    }
                    
                    // The delivery step runs only when completion returned "0"; otherwise the
                    // completion procedure's own message and status are returned as they are.
                    if (result.Status == "0")
                    {
                        //执行交货单对接出库调拨单，传递电池条码，并完成扣账
                        string newGuid = Guid.NewGuid().ToString();
                        // Each submit passes a new GUID as P_Guid, together with the bill id and
                        // user.
                        Proc_DeliverAndOUTStockCurrent spP = new Proc_DeliverAndOUTStockCurrent();
                        spP.P_Guid = newGuid;
                        spP.P_OutBill_Id = opOutBill.id;
                        spP.P_UserNo = userNo;
                        spP.P_ReturnValue = "";
                        spP.Execute();
                        // If the delivery procedure returns non-zero, every TEMP_OUTBILL_D_T row
                        // for this bill's ticket code is set back to cstatus '0' through a
                        // parameterized UPDATE. Info is then replaced by the localized
                        // completion-failure text, and the procedure's own message is not
                        // returned.
                        if (spP.ReturnValue != 0)
                        {
                            //拣货失败删除出库调拨单拣货记录
                            db.Database.ExecuteSqlCommand((" UPDATE TEMP_OUTBILL_D_T SET cstatus = '0' where outbillcticketcode = @P_OutBillCode;"),
                                    new SqlParameter("@P_OutBillCode", opOutBill.cticketcode));
                            // ExecuteSqlCommand has already run the UPDATE; SaveChanges only
                            // flushes changes tracked by the context.
                            db.SaveChanges();

                            result.Info = Resources.Lang.PDA_Common_Tips_CompleteFailed;
                            result.Status = "1";

                        }
                    }
                }
                else
                {
                    // As in OutPickSave, an unknown bill id gives status "1" and runs nothing.
                    result.Info = Resources.Lang.PDA_Common_Tips_DataExceptionSaveFailed;
                    result.Status = "1";
                }
            }
            catch (Exception ex)
            {
                result.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                result.Status = "1";
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public ActionResult GetPickInfoBySN(string sn, string id)
        {
            // code "0" means the scan is usable and "1" means msg holds the reason; qty and
            // totalqty are filled only on success.
            OutBillCheckSNResult resultInfo = new OutBillCheckSNResult();
            resultInfo.code = "0";
            resultInfo.msg = string.Empty;

            try
            {
                BaseQuery baseQuery = new BaseQuery();

                // GetCinvCodeBySN returns either an item code or a message text in the same
                // string.
                string currentCinvcode = baseQuery.GetCinvCodeBySN(sn);

                // Any character in the CJK range U+4E00–U+9FA5 marks the returned string as a
                // message, which is passed back as msg instead of an item code.
                if (Regex.IsMatch(currentCinvcode, @"[\u4e00-\u9fa5]"))
                {
                    resultInfo.code = "1";
                    resultInfo.msg = currentCinvcode;
                }
                else
                {
                    resultInfo.cinvcode = currentCinvcode;
                    OUTBILL opOutBill = new GenericRepository<OUTBILL>(db).Get().Where(x => x.id == id).FirstOrDefault();
                    if (opOutBill != null)
                    {
                        // Three quantities for this scan, bill and item: sumQty is the needed
                        // quantity, inAssitQty is the quantity already recorded, and snQty is the
                        // quantity in stock.
                        decimal sumQty = baseQuery.GetNeedAssitQty(sn, opOutBill.cticketcode, currentCinvcode);
                        decimal inAssitQty = baseQuery.GetInAssitQty(sn, opOutBill.cticketcode, currentCinvcode);
                        decimal snQty = baseQuery.GetSnInStockQty(sn, currentCinvcode);
                        // Example: sumQty 10, inAssitQty 4 and snQty 15 give qty "6" and totalqty
                        // "11". If inAssitQty is 12, qty is clamped to "0". The "0.##" format
                        // drops trailing zeros, so 6.50 becomes "6.5".
                        resultInfo.qty = ((sumQty - inAssitQty) > 0) ? (sumQty - inAssitQty).ToString("0.##") : "0";
                        resultInfo.totalqty = ((snQty - inAssitQty) > 0) ? (snQty - inAssitQty).ToString("0.##") : "0";
                    }
                    else
                    {
                        // The item code was valid but the bill id matched nothing, and this is
                        // reported as an invalid barcode.
                        resultInfo.code = "1";
                        resultInfo.msg = Resources.Lang.PDA_Common_Tips_InvalidBarCode;
                    }
                }
            }
            catch (Exception ex)
            {
                resultInfo.code = "1";
                resultInfo.msg = ex.Message;
            }
            return Json(resultInfo, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public ActionResult CheckOutBillCheckBoxData(string sn, string id, string cinvcode)
        {
            // Same result shape as GetPickInfoBySN, but the item code comes from the cinvcode
            // parameter rather than from the scan.
            OutBillCheckSNResult resultInfo = new OutBillCheckSNResult();
            resultInfo.code = "0";
            resultInfo.msg = string.Empty;

            string currentCinvcode = cinvcode;

            try
            {
                // CinvcodeAnalyzing parses the raw cinvcode; a ReturnValue other than "0" means it
                // was rejected, and ReturnMsg is passed back.
                DapperCinvcodeAnalyzing currentPartInfo = new DapperCommonQuery().CinvcodeAnalyzing(cinvcode);

                if (currentPartInfo.ReturnValue != "0")
                {
                    resultInfo.code = "1";
                    resultInfo.msg = currentPartInfo.ReturnMsg;
                }
                else
                {
                    // From here on, the parsed CinvCode replaces the raw input in every lookup and
                    // in the response.
                    currentCinvcode = currentPartInfo.CinvCode;
                    resultInfo.cinvcode = currentCinvcode;
                    resultInfo.cspecifications = currentPartInfo.cspecifications;
                    //料品信息
                    BASE_PART modPart = new GenericRepository<BASE_PART>(db).Get().Where(x => x.cpartnumber == currentCinvcode).FirstOrDefault();
                    if (modPart != null)
                    {
                        resultInfo.cinvname = modPart.cpartname;
                    }
                    //出库单信息
                    OUTBILL opOutBill = new GenericRepository<OUTBILL>(db).Get().Where(x => x.id == id).FirstOrDefault();
                    if (opOutBill != null)
                    {
                        // The scalar function Fun_CheckOutPickBoxData returns "0" when the data
                        // passes, or a message otherwise. Each parameter is given "" instead of
                        // null so that it always carries a value.
                        string resultMsg = db.Database.SqlQuery<string>("select dbo.Fun_CheckOutPickBoxData(@P_SN,@P_Cinvcode,@P_OutBillCode,@P_ERPCode)",
                            new SqlParameter("@P_SN", sn ?? ""),
                            new SqlParameter("@P_Cinvcode", currentCinvcode ?? ""),
                            new SqlParameter("@P_OutBillCode", opOutBill.cticketcode ?? ""),
                            new SqlParameter("@P_ERPCode", opOutBill.cerpcode ?? "")).FirstOrDefault();
                        // With an empty sn, a passing check still returns code "0" but computes no
                        // quantities.
                        if (resultMsg == "0" && !string.IsNullOrEmpty(sn))
                        {
                            BaseQuery baseQuery = new BaseQuery();
                            decimal sumQty = baseQuery.GetNeedAssitQty(sn, opOutBill.cticketcode, currentCinvcode);
                            decimal inAssitQty = baseQuery.GetInAssitQty(sn, opOutBill.cticketcode, currentCinvcode);
                            decimal snQty = baseQuery.GetSnInStockQty(sn, currentCinvcode);
                            // currentSumqty has no decimals. qty and totalqty use the same clamped
                            // differences as GetPickInfoBySN but always show two decimals, e.g. 6
                            // becomes "6.00".
                            resultInfo.currentSumqty = sumQty.ToString("f0");
                            resultInfo.qty = ((sumQty - inAssitQty) > 0) ? (sumQty - inAssitQty).ToString("f2") : "0";
                            resultInfo.totalqty = ((snQty - inAssitQty) > 0) ? (snQty - inAssitQty).ToString("f2") : "0";
                        }
                        else if (resultMsg != "0")
                        {
                            // The function's message text becomes msg as it is.
                            resultInfo.code = "1";
                            resultInfo.msg = resultMsg;
                        }
                    }
                    else
                    {
                        // Same invalid-barcode response as GetPickInfoBySN when the bill id is
                        // unknown.
                        resultInfo.code = "1";
                        resultInfo.msg = Resources.Lang.PDA_Common_Tips_InvalidBarCode;
                    }
                }
            }
            catch (Exception ex)
            {
                resultInfo.code = "1";
                resultInfo.msg = ex.Message;
            }
            return Json(resultInfo, JsonRequestBehavior.AllowGet);
        }


        /*BOX相关*/

        [HttpGet]
        public ActionResult DeleteTempOutBill_D_T(string ids)
        {
            var strResult = "";
            try
            {
                // In the BOX variant, deletion goes through Proc_Del_TempOUTBill_D_T, and its
                // P_INFOTEXT is returned as the response. The standard variant deletes the row by
                // key and returns empty content on success.
                SYS_CONFIG boxConfig = db.SYS_CONFIG.Where(x => x.code == "120003").FirstOrDefault();
                if (boxConfig != null && boxConfig.config_value == "1")
                {
                    Proc_Del_TempOUTBill_D_T spP = new Proc_Del_TempOUTBill_D_T();
                    spP.P_IDS = ids;
                    spP.Execute();
                    strResult = spP.P_INFOTEXT;
                }
                else
                {
                    var opTempOutBill_DT = new GenericRepository<TEMP_OUTBILL_D_T>(db);
                    opTempOutBill_DT.Delete(ids);
                    opTempOutBill_DT.Save();
                }
            }
            catch (Exception ex)
            {
                // In both variants, an exception gives the localized delete-failure prefix plus
                // the exception message.
                strResult = Resources.Lang.PDA_Common_Tips_DeleteFailed + ex.Message;
            }
            return Content(strResult);
        }

        [Authentication]
        public ActionResult OutQuickPick()
        {
            // The page starts with an empty bill list; matching bills are fetched by
            // OutQuickPickBySN after a scan.
            string UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            BaseQuery baseQuery = new BaseQuery();
            ViewBag.UnitConfigName = baseQuery.GetConfigSNName();
            ViewBag.UserNo = UserNo;
            List<D_OUTBILL> modList = new List<D_OUTBILL>();
            return View("OutQuickPick", modList);
        }

        public ActionResult OutQuickPickBySN(string sn)
        {
            // GetOutBillList requires the out total, but only the rows are returned to the client.
            int total = 0;
            DapperBaseQuery opDapperQuery = new DapperBaseQuery();
            D_OUTBILL opD_OUTBILL = new D_OUTBILL();
            // Only palletcode is set on the filter object, so bills are searched by the scanned
            // code, and only the first page is returned.
            opD_OUTBILL.palletcode = sn;
            var list = opDapperQuery.GetOutBillList(opD_OUTBILL, PageSize, 1, out total).ToList();

            return Json(list, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public ActionResult OutBillQuickPickSave(string sn)
        {
            var result = new SPReturnInfo();
            result.Info = string.Empty;
            // The initial "0" is replaced by the procedure's P_Return_Value after Execute, so a
            // successful call never returns this default.
            result.Status = "0";
            try
            {
                string userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                PRC_OUTBILLQuickPick spP = new PRC_OUTBILLQuickPick();
                // The whole quick pick is done by PRC_OUTBILLQuickPick from the scanned code and
                // user alone.
                spP.P_PALLETCODE = sn;
                spP.P_UserNo = userNo;
                spP.Execute();

                result.Info = spP.P_INFOTEXT;
                // The procedure's info text and return value are passed back unchanged.
                result.Status = spP.P_Return_Value.ToString();
            }
            catch (Exception ex)
            {
                result.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                result.Status = "1";
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public ActionResult CheckOutBillAssit(string id)
        {
            // Status "0" allows picking for this bill, and "1" blocks it and gives the reason in
            // Info.
            var result = new SPReturnInfo();
            result.Info = string.Empty;
            result.Status = string.Empty;

            try
            {
                string userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                IGenericRepository<OUTBILL> opOutBill = new GenericRepository<OUTBILL>(db);
                OUTBILL modBill = opOutBill.Get().Where(x => x.id == id).FirstOrDefault();
                if (modBill != null)
                {
                    // Picking is allowed only when an ALLOCATE row has cdefine1 "1", cstatus "2"
                    // and a cerpcode equal to this bill's ticket code.
                    ALLOCATE modAllocate = db.ALLOCATE.Where(x => x.cdefine1 == "1" && x.cstatus == "2" && x.cerpcode == modBill.cticketcode).FirstOrDefault();
                    if (modAllocate != null)
                    {
                        result.Status = "0";
                    }
                    else
                    {
                        // The message says that the matching outbound transfer order has not been
                        // posted yet, so picking cannot start.
                        result.Info = "对应出库调拨单还未扣账，暂不能进行拣货！";
                        result.Status = "1";
                    }
                }
                else
                {
                    // An unknown bill id gives a fixed "data error, open failed" message.
                    result.Info = "数据异常！打开失败！";
                    result.Status = "1";
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended to a fixed data-error prefix.
                result.Info = "数据异常!异常信息为：" + ex.Message;
                result.Status = "1";
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

    }
}
