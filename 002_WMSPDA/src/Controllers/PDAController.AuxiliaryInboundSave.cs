/*
 * Records and submits auxiliary inbound scans from the PDA. INAssitSave passes one scanned line,
 * together with the signed-in user, to Proc_Save_InBill_D and logs the inputs and outputs.
 * INAssitSubmit creates an INBILL number, runs PROC_CREATEINBILLHEAD with it and returns the
 * number, which ScanInAllocateInfo accepts as cticketcode. Both procedure actions answer with JSON
 * SPReturnInfo, where Info holds the procedure's error text and Status holds its return value.
 */
using System;
using System.Web;
using System.Web.Mvc;
using WMSPDA.App_Start;
using WMSPDA.Business;
using WMSPDA.Business.Base;
using WMSPDA.Business.SP.ProcedureModel;
using WMSPDA.Models;
using WMSPDA.Repositories;
using WMSPDA.Model;

namespace WMSPDA.Controllers
{
    public partial class PDAController
    {

        /// <summary>
        /// The decimals vQty and iASNLine are sent to the procedure as strings made by ToString, so
        /// they follow the current culture; 2.5 may become "2.5" or "2,5".
        /// </summary>
        [HttpGet]
        public ActionResult INAssitSave( string asncode,string assitIds,string cpositioncode,string strSN,string strDateCode,string vCinvcode,decimal vQty,decimal iASNLine, string pBZ)
        {
            string UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string ErrorMsg = string.Empty;
            string RetrunValue = string.Empty;

            DBLog.Log("Proc_Save_InBill_D执行时间：" + System.DateTime.Now.ToString());
            // Every input is logged before the procedure runs, so a failing call can be matched to
            // the exact values the device sent.
            DBLog.Log("asncode=" + asncode + ",assitIds=" + assitIds + ",cpositioncode=" + cpositioncode + ",strSN=" + strSN + ",strDateCode=" + strDateCode + ",vCinvcode=" + vCinvcode + ",vQty=" + vQty.ToString() + ",pBZ=" + pBZ + ",iASNLine=" + iASNLine.ToString());

            // Output fields start empty, and P_SNT, P_InasnD_IDS and both reserved fields are
            // always sent empty from this action.
            Proc_Save_InBill_D Proc_In = new Proc_Save_InBill_D()
            {
                errText = string.Empty,
                P_return_Value = string.Empty,
                P_Inasn_Code = asncode,
                P_Inassit_ids = assitIds,
                P_Cpositioncode = cpositioncode,
                P_SN = strSN,
                P_SNT = string.Empty,
                P_DateCode = strDateCode,
                P_Cinvcode = vCinvcode,
                P_Qty = vQty.ToString(),
                P_iASNLine = iASNLine.ToString(),
                P_BZ = pBZ,
                P_UserNo = UserNo,
                P_InasnD_IDS=string.Empty,
                P_ReservedFiled1 = string.Empty,
                P_ReservedFiled2 = string.Empty
            };
            Proc_In.Execute();
            // The outcome is read only after Execute; the caller judges success from Status, not
            // from an HTTP error.
            ErrorMsg = Proc_In.ErrorMessage;
            RetrunValue = Proc_In.ReturnValue.ToString();
            DBLog.Log("执行完成，errText="+Proc_In.ErrorMessage+",Pretrun_Value="+Proc_In.ReturnValue.ToString());
            SPReturnInfo result = new SPReturnInfo();
            result.Info = ErrorMsg; result.Status = RetrunValue;
            return Json(result, JsonRequestBehavior.AllowGet);
        }
     
        [HttpGet]
        public ActionResult INAssitSubmit(string asncode, string assitIds)
        {
            string UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string ErrorMsg = string.Empty;
            string RetrunValue = string.Empty;
            // The ticket number is created before the procedure runs and is returned in
            // TicketCode, so the client has it even when Status reports a failure.
            string ticketCode = new BaseQuery().CreateNO("INBILL");
            PROC_CREATEINBILLHEAD Proc_In = new PROC_CREATEINBILLHEAD()
            {
                errText = string.Empty,
                P_return_Value = string.Empty,
                LoginUser = UserNo,
                P_Inasn_id = asncode,
                P_Inassit_ids = assitIds,
                P_CTICKETCODE = ticketCode,
                P_IAsnLine = "1"
            };
            Proc_In.Execute();
            ErrorMsg = Proc_In.ErrorMessage;
            RetrunValue = Proc_In.ReturnValue.ToString();
            SPReturnInfo result = new SPReturnInfo();
            result.Info = ErrorMsg; result.Status = RetrunValue; result.TicketCode = ticketCode;
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ScanInAllocateInfo(string cticketcode, string ids)
        {
            string UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            // The second argument to the query is always an empty string.
            Model.V_ScanInAllocateInfo result = new BaseQuery().ScanInAllocateInfo(cticketcode, "", UserNo);
            return Json(result, JsonRequestBehavior.AllowGet);        
        }

        //删除临时扫描记录
        public ActionResult DeleteTempInBill_D(string ids)
        {
            string Mess = "";
            try
            {
                // The repository uses the controller's shared db context; Delete takes the ids
                // string as given, and nothing is removed until Save commits.
                GenericRepository< TEMP_INBILL_D > itemReposityry =new GenericRepository<TEMP_INBILL_D>(db);
                itemReposityry.Delete(ids);
                itemReposityry.Save();
            }
            catch (Exception ex) { Mess = Resources.Lang.PDA_Common_Tips_DeleteFailed + ex.Message; }
            return Content(Mess);
        }
    }
}
