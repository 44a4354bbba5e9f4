/*
 * Serves paged lists and detail views for outsourced incoming material inspection on the PDA. Each
 * action builds a filter model, runs it through the shared Dapper query helper with the base
 * class's PageSize, and returns either JSON rows or a view. InAssitDetail renders the first page
 * of three lists. The three search actions then serve later pages of those same lists by
 * CurrendIndex. INASSITEdit prefills the edit form from the first unflagged scan row.
 */
namespace WMSPDA.Controllers {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using WMSPDA.App_Start;
    using WMSPDA.Model;
    using System.Data.Entity;
    using WMSPDA.Repositories;
    using WMSPDA.Common;
    using WMSPDA.Business.Base.Models;

    public partial class PDAController: ControllerBasePDA {
        #region  委外来料检验
        /// <summary>
        /// One query helper per controller instance, used by every action here; each call gets its
        /// own new filter model.
        /// </summary>
        WMSPDA.Business.Base.DapperBaseQuery dapperquery = new WMSPDA.Business.Base.DapperBaseQuery();
        [Authentication]
        public ActionResult InAssitListSearch(string itype, string cerpcode, string cinvcode, int CurrendIndex)
        {
            // The user number is passed to the list query together with the type, ERP code and
            // inventory code filters.
            string username = WmsWebUserInfo.GetCurrentUser().UserNo;
            int TotalCount = 0;
            WMSPDA.Business.Base.Models.Dapper_V_InAssitList model = new Dapper_V_InAssitList();
            model.typecode = itype;
            model.CERPCODE = cerpcode;
            model.CINVCODE = cinvcode;
            ViewBag.CurrendIndex = CurrendIndex;
            // The query fills TotalCount, but only the page rows go to the client as JSON.
            List<Dapper_V_InAssitList> InAssitlist = dapperquery.GetInAssitList(model, PageSize, CurrendIndex, username, out TotalCount).ToList();
            return Json(InAssitlist, JsonRequestBehavior.AllowGet);
        }
        [Authentication]
        public ActionResult InAssitDetail(string iacticketcode)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.billCode = iacticketcode;
            int TotalCount = 0;
            string username = WmsWebUserInfo.GetCurrentUser().UserNo;
            #region  委外检验明细
            // Every list here is loaded at page 1, and each call overwrites TotalCount; later
            // pages come from InAsnDetailSearch, InAssitdetailSearch and InBillDetailSearch.
            var details = dapperquery.GetInAsnDetails(new Dapper_PDA_V_InAsnList() { cticketcode = iacticketcode }, PageSize, 1,out TotalCount).ToList();
            //委外检验扫描明细
            var Assitdetails = dapperquery.GetInAssitDetails(new Dapper_PDA_V_InAssitDetails() { asncticketcode = iacticketcode }, PageSize, 1, username,out TotalCount).ToList();
            var temptables = dapperquery.GetTempInbillDetails(new Dapper_TEMP_INBILL_D() { id = iacticketcode}, PageSize, 1, out TotalCount).ToList();
            // The view model is a tuple of ASN details, scan details and temp bill rows, in that
            // order; the view must read the items in the same positions.
            return View("IN/InAssitDetail", Tuple.Create(details.ToList(), Assitdetails.ToList(), temptables.ToList()));
            #endregion
        }
        [Authentication]
        public ActionResult InAsnDetailSearch(string iacticketcode, int CurrendIndex)
        {
            int TotalCount = 0;
            ViewBag.CurrendIndex = CurrendIndex;
            var details = dapperquery.GetInAsnDetails(new Dapper_PDA_V_InAsnList() { cticketcode = iacticketcode }, PageSize, CurrendIndex, out TotalCount).ToList();
            return Json(details.ToList(), JsonRequestBehavior.AllowGet);
        }
        [Authentication]
        public ActionResult InAssitdetailSearch(string iacticketcode, int CurrendIndex)
        {
            string username = WmsWebUserInfo.GetCurrentUser().UserNo;
            int TotalCount = 0;
            ViewBag.CurrendIndex = CurrendIndex;
            // Runs the same query as the second list in InAssitDetail, but for the requested page
            // and filtered by the current user.
            var Assitdetails = dapperquery.GetInAssitDetails(new Dapper_PDA_V_InAssitDetails() { asncticketcode = iacticketcode }, PageSize, CurrendIndex, username, out TotalCount).ToList();
            return Json(Assitdetails.ToList(), JsonRequestBehavior.AllowGet);
        }
        [Authentication]
        public ActionResult InBillDetailSearch(string iacticketcode, int CurrendIndex)
        {
            int TotalCount = 0;
            ViewBag.CurrendIndex = CurrendIndex;
            // The ticket code is put into the id field of the temp bill filter, as in
            // InAssitDetail.
            var temptables = dapperquery.GetTempInbillDetails(new Dapper_TEMP_INBILL_D() { id = iacticketcode }, PageSize, CurrendIndex, out TotalCount).ToList();
            return Json(temptables.ToList(), JsonRequestBehavior.AllowGet);
        }
        [Authentication]
        public ActionResult INASSITEdit(string acticketcode, string iacticketcode)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.acticketcode = acticketcode;

            var queryModel = new Dapper_PDA_V_InAssitScan() { acticketcode = acticketcode, asncticketcode = iacticketcode };
            // Only scan rows whose bz is 0 are kept. The first of them, in the query's own order,
            // supplies ids, row number and ASN ticket code.
            var detail = dapperquery.GetInAssitScanDetails(queryModel).Where(x=>x.bz==0).ToList().FirstOrDefault();
            if (detail != null)
            {
                ViewBag.ids = detail.ids;
                ViewBag.row = detail.rownum;
                ViewBag.asncticketcode = detail.asncticketcode;
            }
            else
            {
                // If no such row exists, the form starts at row 1 with the ticket code passed in,
                // and ViewBag.ids is left unset.
                ViewBag.row = 1;
                ViewBag.asncticketcode = iacticketcode;
            }
            return View("IN/INASSITEdit");
        }
        #endregion
    }
}
