/*
 * Backs the PDA screens for auxiliary-material inbound work. The actions cycle through scan rows,
 * delete a temporary allocation scan through a stored procedure, search inbound arrival records
 * with optional filters, and load the inbound page and its detail tab. Each action except INASN
 * returns JSON; INASN renders a view. Listing actions page their results with the controller's db
 * context, PageSize and GetPageSize, and the inbound page and its tab share the same
 * arrival-detail query.
 */
using Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using WMSPDA.App_Start;
using WMSPDA.Business.Base;
using WMSPDA.Business.Base.Models;
using WMSPDA.Common;
using WMSPDA.Models;
using WMSPDA.Repositories;
using WMSPDA.Model;
using System.Linq.Expressions;
using System.Data.Entity;
using WMSPDA.Business.SP.ProcedureModel;

namespace WMSPDA.Controllers
{
    public partial class PDAController : ControllerBasePDA
    {
        #region 辅材入库

        /// <summary>
        /// 辅材入库扫描明细
        /// </summary>
        public ActionResult ScanInAssitInfo(string cticketcode, string iacticketcode, string flag, int row)
        {
            // scanRow starts as an empty object, but every branch below reassigns it, so the
            // result may still be null.
            Dapper_PDA_V_InAssitScan scanRow = new Dapper_PDA_V_InAssitScan();
            Dapper_PDA_V_InAssitScan queryModel = new Dapper_PDA_V_InAssitScan();
            queryModel.acticketcode = cticketcode;
            queryModel.asncticketcode = iacticketcode;
            // Only rows whose bz equals 0 are navigated; resultcount and the wrap-around checks
            // below count just those rows.
            List<Dapper_PDA_V_InAssitScan> asscanlist = dapperquery.GetInAssitScanDetails(queryModel).Where(x => x.bz.Equals(0)).ToList();
            int resultcount = asscanlist.Count;
            // Navigation needs a flag and at least two rows; otherwise the first row is returned.
            if (!string.IsNullOrEmpty(flag) && resultcount > 1)
            {
                // "L" steps backward: the largest rownum below row is taken, so gaps in rownum are
                // skipped.
                if (flag == "L" && row > 1)
                {
                    scanRow = asscanlist.Where(x => x.rownum < row).OrderByDescending(x => x.rownum).FirstOrDefault();
                }
                else if (flag == "L" && row == 1)
                {
                    scanRow = asscanlist.Where(x => x.rownum.Equals(resultcount)).FirstOrDefault();
                }
                else if (flag == "N" && row < resultcount)
                {
                    scanRow = asscanlist.Where(x => x.rownum > row).FirstOrDefault();
                }
                else if (flag == "N" && row == resultcount)
                {
                    scanRow = asscanlist.Where(x => x.rownum.Equals(1)).FirstOrDefault();
                }
                else
                {
                    // Any other flag, or a row outside these ranges, re-reads the row with that
                    // exact rownum, which may yield null.
                    scanRow = asscanlist.Where(x => x.rownum.Equals(row)).FirstOrDefault();
                }
            }
            else
            {
                scanRow = asscanlist.FirstOrDefault();
            }
            if (scanRow != null)
            {
                ViewBag.ids = scanRow.ids;
                ViewBag.asncticketcode = scanRow.asncticketcode;
                ViewBag.row = scanRow.rownum;
            }
            else
            {
                // When nothing matched, the requested row number is kept and the JSON result is
                // null.
                ViewBag.row = row;
            }
            return Json(scanRow, JsonRequestBehavior.AllowGet);
        }

        public ActionResult DeleteTempAllocate_D(string ids)
        {
            string info = "";
            SPReturnInfo result = new SPReturnInfo();
            try
            {
                string userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                string msgTipCommon = string.Empty;
                string v_return = string.Empty;

                // The procedure reports through its errText and P_return_Value outputs, which are
                // read after Execute.
                var command = new Proc_Delete_Allo_StockScan()
                {
                    errText = string.Empty,
                    P_return_Value = string.Empty,
                    P_Scan_ID = ids,
                    P_UserNo = userNo
                };
                command.Execute();
                msgTipCommon = command.errText;
                v_return = command.P_return_Value.ToString();
                // Only "1" counts as failure and shows the procedure's message; any other value is
                // reported as success, and the raw value is passed back as Status.
                if (v_return == "1")
                {
                    //失败
                    info = msgTipCommon;
                }
                else
                {
                    //成功
                    info = Resources.Lang.PDA_Common_Tips_DeleteSuccess;
                }
                result.Info = info;
                result.Status = v_return;
            }
            catch (Exception ex)
            {
                // An exception is reported with status "1", the same code the procedure uses for
                // failure, so callers handle both alike.
                result.Info = Lang.PDA_Common_Tips_DeleteFailed + ex.Message;
                result.Status = "1";
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 入库辅材单到货查询
        /// </summary>
        /// <param name="txtType">单据类型</param>
        /// <param name="txtCode">ERP单号</param>
        /// <param name="txtCinvCode">物料编码</param>
        /// <param name="CurrendIndex">页码</param>
        /// <returns></returns>
        public ActionResult INASNListSearch(string txtType, string txtCode, string txtCinvCode, int CurrendIndex)
        {
            string userName = WmsWebUserInfo.GetCurrentUser().UserNo;
            // Where(p => true) turns the ordered query into a plain IQueryable, so the conditional
            // filters below can be reassigned to the same variable.
            var queryData = new GenericRepository<V_PDA_QueryINASSIT>(db).Get().OrderBy(p => p.CTICKETCODE).Where(p => true);
            if (!string.IsNullOrEmpty(txtType))
            {
                // The type must match exactly, while ERP code and material code below match by
                // substring; empty filters are skipped.
                queryData = queryData.Where(x => !string.IsNullOrEmpty(x.typecode) && x.typecode.Equals(txtType));
            }
            if (!string.IsNullOrEmpty(txtCode))
            {
                queryData = queryData.Where(x => !string.IsNullOrEmpty(x.CERPCODE) && x.CERPCODE.Contains(txtCode));
            }
            if (!string.IsNullOrEmpty(txtCinvCode))
            {
                queryData = queryData.Where(x => !string.IsNullOrEmpty(x.CINVCODE) && x.CINVCODE.Contains(txtCinvCode));
            }
            ViewBag.CurrendIndex = CurrendIndex;
            // Only the page chosen by CurrendIndex is loaded, with PageSize rows per page.
            List<V_PDA_QueryINASSIT> lstData = GetPageSize(queryData, PageSize, CurrendIndex).ToList();
            return Json(lstData, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 辅材入库
        /// </summary>
        /// <returns></returns>
        [Authentication]
        public ActionResult INASN(string ids, string asncode)
        {
            string userName = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.ids = ids;
            ViewBag.asncode = asncode;
            ViewBag.UserNo = userName;

            IGenericRepository<INASSIT> repINA = new GenericRepository<INASSIT>(db);
            IGenericRepository<INASSIT_D> repINASND = new GenericRepository<INASSIT_D>(db);

            var dbSetINA = repINA.Get();
            var dbSetINADND = repINASND.Get();

            // These key selectors join the header and detail tables on id, so the scanned detail
            // ids can be traced to its header's ticket code.
            Expression<Func<INASSIT, string>> assitKey = p => p.id;
            Expression<Func<INASSIT_D, string>> assitDetailKey = d => d.id;

            //单据编码
            string assitCode = dbSetINA.Join(dbSetINADND, assitKey, assitDetailKey, (p, d) => new { p, d }).Where(h => h.d.ids.Equals(ids)).Select(h => h.p.cticketcode).FirstOrDefault();

            // The arrival details are selected by asncode, while the full inbound view uses the
            // header code found through the join.
            var queryAssitASND = new GenericRepository<V_PDA_QueryINASND>(db).Get().OrderBy(p => p.cticketcode).Where(p => p.cticketcode.Equals(asncode));
            var queryAssitAll = new GenericRepository<V_PDA_Inassit_All>(db).Get().OrderBy(p => p.cticketcode).Where(p => p.cticketcode.Equals(assitCode));
            // Temporary inbound-bill details are matched by their id against asncode.
            var queryTempInBillD = new GenericRepository<V_PDA_QueryTEMP_InBill_D>(db).Get().OrderBy(p => p.id).Where(p => p.id.Equals(asncode));


            // The initial view shows only the first page of each list; later pages come from the
            // JSON actions.
            List<V_PDA_QueryINASND> lstData = GetPageSize(queryAssitASND, PageSize, 1).ToList();
            List<V_PDA_Inassit_All> lstInAll = GetPageSize(queryAssitAll, PageSize, 1).ToList();
            List<V_PDA_QueryTEMP_InBill_D> lstTemp = GetPageSize(queryTempInBillD, PageSize, 1).ToList();
            // The view model is a tuple whose item order (arrival details, inbound view, temporary
            // details) the view depends on.
            return View("IN/INASN", Tuple.Create(lstData.ToList(), lstInAll.ToList(), lstTemp.ToList()));
        }

        /// <summary>
        /// 辅材入库-入库单明细Tab
        /// </summary>
        /// <param name="ids">扫描单号</param>
        /// <param name="asncode">到货订单</param>
        /// <returns></returns>
        public ActionResult INASNSearchTab1(string ids, string asncode, int CurrendIndex)
        {
            ViewBag.ids = ids;
            ViewBag.asncode = asncode;
            // The same arrival-detail query as INASN's first list, paged by CurrendIndex so the
            // tab can load further pages.
            var queryData = new GenericRepository<V_PDA_QueryINASND>(db).Get().OrderBy(p => p.cticketcode).Where(p => p.cticketcode.Equals(asncode));
            List<V_PDA_QueryINASND> lstData = GetPageSize(queryData, PageSize, CurrendIndex).ToList();
            return Json(lstData, JsonRequestBehavior.AllowGet);
        }

        #endregion
    }
}
