/*
 * Serves the handheld stock screens: paged stock and stock-count lookups returned as JSON, plus a
 * serial-number recount flow. In that flow the client locks or unlocks a position and item through
 * a stored procedure, saves each scanned serial number as a row in a temporary reset table grouped
 * under a batch guid, may delete single rows, and finally submits that batch guid to an inventory
 * procedure. Each write action replies with an SPReturnInfo holding Info text and a Status code,
 * and catches exceptions so failures also come back as JSON. The search actions share one
 * DapperBaseQuery field and page by the inherited PageSize.
 */
namespace WMSPDA.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using WMSPDA.App_Start;
    using WMSPDA.Business.Base;
    using WMSPDA.Business.Base.Models;
    using WMSPDA.Business.SP.ProcedureModel;
    using WMSPDA.Models;

    public class StockController : ControllerBasePDA
    {
        /// <summary>
        /// Shared query helper for the search actions; the save and delete actions create their own
        /// instance instead.
        /// </summary>
        DapperBaseQuery dapperquery = new DapperBaseQuery();

        public ActionResult Index()
        {
            return View();
        }
        [Authentication]
        public ActionResult StockSearch(string UserNo)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            // Loads the first page with an empty filter model, so the view opens on unfiltered
            // results; the total count is discarded.
            int TotalCount = 0;
            Dapper_PDA_V_StockQuery dppmodel = new Dapper_PDA_V_StockQuery();
            List<Dapper_PDA_V_StockQuery> list = dapperquery.GetStockQueryList(dppmodel, PageSize, 1,out TotalCount).ToList();
            return View("StockSearch", list);
        }

        [Authentication]
        public ActionResult StockQuerySearch(string sn,string cinvcode,string postioncode,int CurrendIndex)
        {
            int TotalCount = 0;
            Dapper_PDA_V_StockQuery dppmodel = new Dapper_PDA_V_StockQuery();
            dppmodel.SN = sn;
            dppmodel.CINVCODE = cinvcode;
            dppmodel.CPOSITIONCODE = postioncode;
            // CurrendIndex is the page number handed straight to the query with the inherited page
            // size; only the page rows go back, and TotalCount is dropped.
            ViewBag.CurrendIndex = CurrendIndex;
            List<Dapper_PDA_V_StockQuery> list = dapperquery.GetStockQueryList(dppmodel, PageSize, CurrendIndex, out TotalCount).ToList();
            return Json(list,JsonRequestBehavior.AllowGet);
        }


        [Authentication]
        public ActionResult SNReset(string UserNo)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            // A new GUID per page load gives the view an identifier for the recount batch, and the
            // lock label starts on its locked-state text.
            ViewBag.guid = Guid.NewGuid().ToString();
            ViewBag.Lock = "盘入锁定";
            return View("SNReset");
        }

        /// <summary>
        /// 盘点锁定
        /// </summary>
        /// <param name="postitioncode">库位编码</param>
        /// <param name="cinvcode">条码</param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult PanDianLock(string postitioncode,string cinvcode,string bz)
        {
           
            // bz chooses the label and is passed unchanged to the procedure as P_BZ, where "1" is
            // the lock case and any other value takes the cancel branch here; the ViewBag label is
            // not part of the JSON reply.
            if (bz == "1")
            {
                ViewBag.Lock = "盘入锁定";
            }
            else
                ViewBag.Lock = "取消";
            SPReturnInfo spm = new SPReturnInfo();
            spm.Info = string.Empty;
            spm.Status = string.Empty;
            try
            {
                string userno = WmsWebUserInfo.GetCurrentUser().UserNo;
                // Each lock call gets its own fresh GUID, separate from the batch guid that the
                // save and submit actions receive.
                string guid = Guid.NewGuid().ToString();
                Proc_SNReSet_LockorUnLock proc = new Proc_SNReSet_LockorUnLock();
                proc.P_Guid = guid;
                proc.P_Cpositioncode = postitioncode;
                proc.P_Cinvcode = cinvcode;
                proc.P_BZ = bz;
                proc.P_InAsnCode = "";
                proc.P_UserNo = userno;
                proc.P_ReServeField1 = "0";
                proc.P_ReServeField2 = "";
                proc.Execute();
                // The procedure's error text and return value become the reply unchanged; only an
                // exception forces Status "1" with the exception message.
                spm.Info = proc.errText;
                spm.Status = proc.P_return_Value;
            }
            catch (Exception ex)
            {
                spm.Info = "失败，原因是： " + ex.Message;
                spm.Status = "1";
            }
            return Json(spm, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 全盘sn保存
        /// </summary>
        /// <param name="guid">盘点单标识</param>
        /// <param name="qty">箱内数量</param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult SNQuanPanSave(string guid, string sn,string positioncode,string cinvcode,string datecode,string qty)
        {
            SPReturnInfo spm = new SPReturnInfo();
            
            try
            {
                DapperBaseQuery dapperBaseQuery = new DapperBaseQuery();
                Dapper_TEMP_STOCK_SNRESET dpmodel = new Dapper_TEMP_STOCK_SNRESET();
                string userno = WmsWebUserInfo.GetCurrentUser().UserNo;
                // ids is a new key for this single scanned row, while id files the row under the
                // client's batch guid, the same value submit later passes as pID.
                dpmodel.ids = Guid.NewGuid().ToString();
                dpmodel.id = guid;
                dpmodel.cinvcode = cinvcode;
                dpmodel.cpositioncode = positioncode;
                dpmodel.sncode = sn;
                // An empty datecode defaults to today's date written as yyMMdd and parsed into a
                // number, so a year with a leading zero loses that digit; a null datecode converts
                // to 0, and text that is not numeric throws and is reported by the catch.
                dpmodel.datecode = datecode == ""?Convert.ToDecimal(DateTime.Now.Date.ToString("yyMMdd")): Convert.ToDecimal(datecode);
                // A missing quantity is stored as 0 rather than rejected; a non-numeric one throws
                // into the catch.
                dpmodel.sn_qty = string.IsNullOrEmpty(qty) ? 0 : Convert.ToDecimal(qty);
                dpmodel.flag = 0;
                dpmodel.sntype = 0;
                dpmodel.createuser = userno;
                int num = dapperBaseQuery.InsertSNRESET(dpmodel);
                // Zero affected rows counts as a failed save, reported with Status "1" and the
                // localized failure text.
                if (num > 0)
                {
                    spm.Info = string.Empty;
                    spm.Status = "0";
                }
                else
                {
                    spm.Info =Resources.Lang .PDA_Common_Tips_DataExceptionSaveFailed;
                    spm.Status = "1";
                }
                
            }
            catch (Exception ex)
            {
                spm.Info = Resources.Lang .PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                spm.Status = "1";
            }
            return Json(spm, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public ActionResult SNQuanPanSubmit(string guid,string diff)
        {
            SPReturnInfo spm = new SPReturnInfo();
            spm.Info = string.Empty;
            spm.Status = string.Empty;
            try
            {
                string user = WmsWebUserInfo.GetCurrentUser().UserNo;
                proc_inventory_turnin proc = new proc_inventory_turnin();
                // The batch guid links this submit to the rows saved under it, and diff is passed
                // through in the first reserve field for the procedure to interpret.
                proc.pID = guid;
                proc.pUserNo = user;
                proc.pReserveField1 = diff;
                proc.pReserveField2 = "";
                proc.Execute();
                spm.Info = proc.pRetMsg;
                // The procedure's numeric return code is converted to the Status string, and its
                // message becomes Info.
                spm.Status = proc.pRetCode.ToString();

            }
            catch(Exception  ex)
            {
                spm.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                spm.Status = "0";
            }
            return Json(spm, JsonRequestBehavior.AllowGet);
        }

        [Authentication]
        public ActionResult StockSNResetSearch(string postioncode, string cinvcode, int CurrendIndex)
        {
            int TotalCount = 0;
            string userno = WmsWebUserInfo.GetCurrentUser().UserNo;
            Dapper_PDA_V_StockReset dppmodel = new Dapper_PDA_V_StockReset();
            // Unlike the other searches, this model carries the current user's number together
            // with position and item, so the reset list query is given the operator as a filter
            // value.
            dppmodel.userno = userno;
            dppmodel.cinvcode = cinvcode;
            dppmodel.cpositioncode = postioncode;
            ViewBag.CurrendIndex = CurrendIndex;
            List<Dapper_PDA_V_StockReset> list = dapperquery.GetStockResetList(dppmodel, PageSize, CurrendIndex, out TotalCount).ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        [Authentication]
        public ActionResult GetStockInfoList(string postioncode, string cinvcode, int CurrendIndex)
        {
            int TotalCount = 0;
            string userno = WmsWebUserInfo.GetCurrentUser().UserNo;
            Dapper_PDA_V_SNPDStockInfo dppmodel = new Dapper_PDA_V_SNPDStockInfo();
            dppmodel.cinvcode = cinvcode;
            dppmodel.cpositioncode = postioncode;
            ViewBag.CurrendIndex = CurrendIndex;
            // Returns one page of stock-count info for the given position and item, using the same
            // paging as the other searches.
            List<Dapper_PDA_V_SNPDStockInfo> list = dapperquery.GetStockInfoList(dppmodel, PageSize, CurrendIndex, out TotalCount).ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        public ActionResult DeleteSNReset(string ids,string id)
        {
            SPReturnInfo spm = new SPReturnInfo();
            try
            {
                DapperBaseQuery dapperBaseQuery = new DapperBaseQuery();
                Dapper_TEMP_STOCK_SNRESET dpmodel = new Dapper_TEMP_STOCK_SNRESET();
                string userno = WmsWebUserInfo.GetCurrentUser().UserNo;
                // Both keys are needed: ids identifies the scanned row and id its batch, matching
                // how SNQuanPanSave stored them.
                dpmodel.ids = ids;
                dpmodel.id = id;
                int num = dapperBaseQuery.DelSNRESET(dpmodel);
                // As with saving, zero deleted rows is reported as a failure with Status "1", and
                // an exception appends its message to the localized error text.
                if (num > 0)
                {
                    spm.Info = string.Empty;
                    spm.Status = "0";
                }
                else
                {
                    spm.Info = Resources.Lang.PDA_Common_Tips_DataExceptionSaveFailed;
                    spm.Status = "1";
                }
                
            }
            catch (Exception ex)
            {
                spm.Info = Resources.Lang .PDA_Common_Tips_SaveExceptionMsg+ ex.Message;
                spm.Status = "1";
            }
            return Json(spm, JsonRequestBehavior.AllowGet);
        }


    }
}
