/*
 * Handles the PDA screens for revoking inbound receipts: listing the current user's revocable
 * pallets, filtering and paging that list, showing one pallet's receipt lines, and running the
 * revoke stored procedure. The actions share one rule: a SYS_CONFIG row with code 120003 and value
 * "1" switches every step to its box variant, both the views and the procedure. The PDA page first
 * renders page one, then pages and filters through EncasementListSearch's JSON, opens RevokeItem
 * for a pallet, and calls RevokeTempInBill to perform the revoke.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WMSPDA.App_Start;
using WMSPDA.Business.Base;
using WMSPDA.Model;
using WMSPDA.Repositories;
using WMSPDA.Models;
using WMSPDA.Business.SP.ProcedureModel;

namespace WMSPDA.Controllers
{
    public class InBillController : ControllerBasePDA
    {
        /// <summary>
        /// 入库撤销
        /// </summary>
        /// <returns></returns>
        [Authentication]
        public ActionResult EncasementList(string UserNo)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            var userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UnitConfigName = new Business.Base.BaseQuery().GetConfigSNName();
            // Only rows whose UserName equals the logged-in user's number are listed. Critical
            // parts come first, then rows by creation time, ERP code and ticket code, so later
            // pages keep a stable order.
            var pager = new GenericRepository<V_PDA_InBillRevoke>(db).Get().Where(p => p.UserName.Equals(userNo)).OrderByDescending(p => p.CRITICAL_PART).ThenBy(p => p.CREATERTIME).ThenBy(p => p.cerpcode).ThenBy(p => p.CTICKETCODE);
            ViewBag.CurrendIndex = 1;
            // The first render always shows page 1. Later pages come from EncasementListSearch.
            var relist = GetPageSize<V_PDA_InBillRevoke>(pager, PageSize, 1).ToList();
            SYS_CONFIG box = db.SYS_CONFIG.Where(x => x.code == "120003").FirstOrDefault();
            // If the config row is missing, or its value is anything but "1", the standard view is
            // used.
            if (box != null && box.config_value == "1")
            {
                return View("EncasementListBOX", relist);
            }
            else
            {
                return View("EncasementList", relist);
            }
        }

        /// <summary>
        /// 入库撤销--托盘号查询
        /// </summary>
        /// <returns></returns>
        public ActionResult EncasementListSearch(string txtType, string txtCode, string txtInasnCode, string txtPalletCode, int CurrendIndex)
        {
            var userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            // Each non-empty filter adds another Where, so filters combine with AND. Empty or null
            // filters leave the list unfiltered, apart from the user restriction.
            var pager = new GenericRepository<V_PDA_InBillRevoke>(db).Get().OrderByDescending(p => p.CRITICAL_PART).ThenBy(p => p.CREATERTIME).ThenBy(p => p.cerpcode).ThenBy(p => p.CTICKETCODE).Where(p => p.UserName == userNo);
            if (!string.IsNullOrEmpty(txtType))
            {
                // The type filter is an exact match on the string form of itype. For example, "2"
                // matches itype 2 but not 12.
                pager = pager.Where(x => x.itype.ToString().Equals(txtType));
            }

            if (!string.IsNullOrEmpty(txtCode))
            {
                // This is a substring match. Rows with an empty ERP code are excluded whenever
                // this filter is given.
                pager = pager.Where(x => !string.IsNullOrEmpty(x.cerpcode) && x.cerpcode.Contains(txtCode));
            }

            if (!string.IsNullOrEmpty(txtInasnCode))
            {
                pager = pager.Where(x => !string.IsNullOrEmpty(x.CTICKETCODE) && x.CTICKETCODE.Contains(txtInasnCode));
            }

            if (!string.IsNullOrEmpty(txtPalletCode))
            {
                pager = pager.Where(x => x.PALLEDCODE.Contains(txtPalletCode));
            }

            ViewBag.CurrendIndex = CurrendIndex;

            // The requested page is returned as JSON for the client to render, with PageSize rows
            // per page.
            var relist = GetPageSize<V_PDA_InBillRevoke>(pager, PageSize, CurrendIndex).ToList();
            return Json(relist, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 入库撤销--关联
        /// </summary>
        /// <returns></returns>
        [Authentication]
        public ActionResult RevokeItem(string PalletCode)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.PalletCode = PalletCode;
            ViewBag.UnitConfigName = new Business.Base.BaseQuery().GetConfigSNName();

            // The using block disposes the controller's context when the view result is returned.
            using (var context = this.db)
            {
                // Receipt lines are joined to their ASN header through cdefine2 equal to
                // cticketcode. A line is kept only if its ASN has specil_return 0 and WORKTYPE
                // "1", and the line's status is neither "2" nor "5".
                var relist = (from p in context.TEMP_INBILL_D
                              join ia in context.INASN on p.cdefine2 equals ia.cticketcode
                              where ia.specil_return == 0 && ia.WORKTYPE == "1" && p.cstatus != "2" && p.cstatus != "5"
                              && p.PalletCode == PalletCode
                              select p).ToList();

                SYS_CONFIG box = context.SYS_CONFIG.Where(x => x.code == "120003").FirstOrDefault();

                if (box != null && box.config_value == "1")
                {
                    return View("RevokeItemBOX", relist);
                }
                else
                {

                    return View("RevokeItem", relist);
                }

                
            }
        }

        /// <summary>
        /// 入库单撤销更新库存
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Authentication]
        public ActionResult RevokeTempInBill(string PalletCode)
        {
            // Both fields start empty, so the JSON always carries Info and Status even if the
            // procedure sets nothing.
            SPReturnInfo result = new SPReturnInfo();
            result.Info = string.Empty;
            result.Status = string.Empty;
            try
            {
                string userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                SYS_CONFIG box = db.SYS_CONFIG.Where(x => x.code == "120003").FirstOrDefault();
                if (box != null && box.config_value == "1")
                {
                    Proc_RevokeInTempBill_D_BOX revoke = new Proc_RevokeInTempBill_D_BOX();
                    // In box mode, the scanned code is passed as SNCODE rather than as a pallet
                    // code.
                    revoke.SNCODE = PalletCode;
                    revoke.P_UserNo = userNo;
                    revoke.Execute();
                    result.Info = revoke.ErrorMessage;
                    // Status is the procedure's return value as text, and Info carries its error
                    // message.
                    result.Status = revoke.ReturnValue.ToString();
                }
                else
                {
                    Proc_Revoke_TempInBill_D revoke = new Proc_Revoke_TempInBill_D();
                    revoke.PalledCode = PalletCode;
                    revoke.P_UserNo = userNo;
                    revoke.Execute();
                    result.Info = revoke.ErrorMessage;
                    result.Status = revoke.ReturnValue.ToString();
                }
            }
            catch (Exception ex)
            {
                result.Info = Resources.Lang.PDA_InBill_RevokeTempInBill_ExceptionMsg + ex.Message;
                // Any exception is reported as Status "1", with the localized prefix followed by
                // the exception text.
                result.Status = "1";
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }
    }
}
