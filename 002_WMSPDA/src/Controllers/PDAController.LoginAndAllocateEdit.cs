/*
 * Serves the handheld screens for stock transfer tickets, plus the login and home pages. The two
 * detail actions load rows from the V_PDA_ALLOCATE_EditShow view, filtered either by ticket code
 * or by detail ids, and put the current user number into ViewBag. INAllocateSave sends one scan to
 * Proc_Save_Allo_StockScan and returns the procedure's error text and return value as JSON.
 * INAllocateSubmit calls the same procedure with P_BZ "1", empty scan fields and a newly generated
 * ticket number in the reply. Login picks a default language from the configured language list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;
using Newtonsoft.Json;
using WMSPDA.Model;
using System.Data.Entity;
using WMSPDA.Business.SP.ProcedureModel;
using WMSPDA.Business.SP;
using WMSPDA.Business.Base.Models;
using WMSPDA.Repositories;
using WMSPDA.Models;
using System.Data.Entity.SqlServer;
using WMSPDA.App_Start;
using WMSPDA.Common;

namespace WMSPDA.Controllers
{
    public partial class PDAController : ControllerBasePDA
    {
        #region 调拨 页面
        /// <summary>
        /// 调拨明细界面
        /// </summary>
        /// <returns></returns>
        [Route("PDA/InAllocate_DEdit/{st}/{cticketCode}/{cinvcode}")]
        [Route("PDA/InAllocate_DEdit/{st}/{cticketCode}")]
        [Authentication]
        public ActionResult InAllocate_DEdit(string st, string cticketCode, string cinvcode)
        {
            // The ids lookup runs only when the route includes the item code segment; the shorter
            // route leaves ViewBag.ids unset.
            if (!string.IsNullOrEmpty(cinvcode))
            {
                IGenericRepository<ALLOCATE> alloService = new GenericRepository<ALLOCATE>(db);
                IGenericRepository<ALLOCATE_D> alloDService = new GenericRepository<ALLOCATE_D>(db);
                // Header and detail are joined on equal id values, then filtered by ticket code
                // and item code. FirstOrDefault yields null when nothing matches, so the
                // null-conditional below leaves ViewBag.ids null instead of throwing.
                var allocateDetail = alloService.Get().Join(
                       alloDService.Get(),
                       p => p.id,
                       d => d.id,
                       (p, d) => new { p, d })
                    .Where(h => h.p.cticketcode.Equals(cticketCode) && h.d.cinvcode.Equals(cinvcode))
                    .Select(h => h.d).FirstOrDefault();
                ViewBag.ids = allocateDetail?.ids;
            }
            IGenericRepository<V_PDA_ALLOCATE_EditShow> repository = new GenericRepository<V_PDA_ALLOCATE_EditShow>(db);
            // The model holds every row of the ticket, not only the selected item, sorted by item
            // code.
            var model = repository.Get().OrderBy(p => p.CINVCODE).Where(p => p.CTICKETCODE == cticketCode);
            ViewBag.st = st;
            ViewBag.cticketCode = cticketCode;
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            return View("Allocate/InAllocate_DEdit", model);
        }
        [Route("PDA/InAllocate_DEdit/{ids}")]
        [Authentication]
        public ActionResult InAllocate_DEdit(string ids)
        {
            IGenericRepository<V_PDA_ALLOCATE_EditShow> repository = new GenericRepository<V_PDA_ALLOCATE_EditShow>(db);
            // This overload is keyed by detail ids alone, so ViewBag.st and ViewBag.cticketCode
            // are not set for the shared view.
            var model = repository.Get().OrderBy(p => p.CINVCODE).Where(p => p.IDS == ids);
            ViewBag.ids = ids;
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            return View("Allocate/InAllocate_DEdit", model);
        }
        /// <summary>
        /// 登录
        /// </summary>
        /// <returns></returns>
        public ActionResult Login()
        {
            // With exactly one language, its code becomes the default and the list is nulled, so
            // the view gets no choice. With several, the default stays empty and the list is
            // passed. With a null or empty list, the default falls back to "zh-cn".
            string languageCode = string.Empty;
            List<Sys_Language> languageModel = (new WMSPDA.Business.Base.DapperBaseQuery()).GetSysLanguages();
            if (languageModel != null && languageModel.Any())
            {
                if (languageModel.Count == 1)
                {
                    languageCode = languageModel.First().code;
                    languageModel = null;
                }
            }
            else
            {
                languageCode = "zh-cn";
            }
            ViewBag.DefaultLang = languageCode;
            return View("Login", languageModel);
        }
        /// <summary>
        /// 首页
        /// </summary>
        /// <returns></returns>
        [Authentication]
        public ActionResult Main(string UserNo)
        {
            // AppSettings returns null when the ProjectName key is absent.
            ViewBag.ProjectName = System.Configuration.ConfigurationManager.AppSettings["ProjectName"];
            ViewBag.UserNo = UserNo;
            return View("Main");
        }
        #endregion 调拨 页面
        #region  调拨修改 编辑界面
        #region 保存
        /// <summary>
        /// 调拨保存
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Authentication]
        public ActionResult INAllocateSave(string allocateCode, string ids, string vCinvcode, string cpositioncodeFrom, string cpositioncodeTo,
            string strSN, string strDateCode, decimal vQty, string pBZ)
        {
            string UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string errText = string.Empty;
            string Pretrun_Value = string.Empty;
            string procName = "Proc_Save_Allo_StockScan";

            // Logs the call time and all scan arguments before the procedure runs.
            DBLog.Log("" + procName + "执行时间：" + DateTime.Now.ToString());
            DBLog.Log("asncode=" + allocateCode
                + ",assitIds=" + ids
                + ",cpositioncode=" + cpositioncodeFrom
                + ",strSN=" + strSN
                + ",strDateCode=" + strDateCode
                + ",vCinvcode=" + vCinvcode
                + ",vQty=" + vQty.ToString()
                + ",pBZ=" + pBZ);

            // The source position maps to P_PositionCode and the target to P_ToPositionCode. Both
            // reserved fields are sent empty.
            var proc = new Proc_Save_Allo_StockScan()
            {
                errText = string.Empty,
                P_return_Value = string.Empty,
                P_Allo_Code = allocateCode,
                P_Allo_D_IDS = ids,
                P_CinvCode = vCinvcode,
                P_PositionCode = cpositioncodeFrom,
                P_ToPositionCode = cpositioncodeTo,
                P_SN = strSN,
                P_Qty = vQty,
                P_UserNo = UserNo,
                P_BZ = pBZ,
                P_ReservedFiled1 = string.Empty,
                P_ReservedFiled2 = string.Empty
            };

            // Execute fills errText and P_return_Value on the same object; they are read back
            // below.
            proc.Execute();


            errText = proc.errText;
            Pretrun_Value = proc.P_return_Value.ToString();

            DBLog.Log("执行完成，errText=" + proc.errText + ",Pretrun_Value=" + proc.P_return_Value.ToString());

            var messageInfo = new SPReturnInfo();
            // The pattern "\\r\\n" is the four literal characters backslash, r, backslash, n in
            // the procedure's text. For example, "A\r\nB" as stored text becomes "A", a real
            // newline, then "B".
            messageInfo.Info = errText.Replace("\\r\\n", "\n");
            // Status carries the procedure's return value unchanged, so the client decides success
            // from it.
            messageInfo.Status = Pretrun_Value;
            return Json(messageInfo, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 调拨提交
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Authentication]
        public ActionResult INAllocateSubmit(string allocateCode, string ids)
        {

            string UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string errText = string.Empty;
            string Pretrun_Value = string.Empty;
            // The number is generated before the procedure runs and is not passed to it. It is
            // returned in TicketCode whatever the procedure reports.
            string TicketCode = new WMSPDA.Business.Base.BaseQuery().CreateNO("ALLOCATE");
            // Submit sends only the ticket code and detail ids. Scan fields are empty, quantity is
            // 0 and P_BZ is "1".
            var proc = new Proc_Save_Allo_StockScan()
            {
                errText = string.Empty,
                P_return_Value = string.Empty,
                P_Allo_Code = allocateCode,
                P_Allo_D_IDS = ids,
                P_CinvCode = string.Empty,
                P_PositionCode = string.Empty,
                P_ToPositionCode = string.Empty,
                P_SN = string.Empty,
                P_Qty = 0,
                P_UserNo = string.Empty,
                P_BZ = "1",
                P_ReservedFiled1 = string.Empty,
                P_ReservedFiled2 = string.Empty
            };

            proc.Execute();


            errText = proc.errText;
            Pretrun_Value = proc.P_return_Value.ToString();

            var messageInfo = new SPReturnInfo();
            messageInfo.Info = errText.Replace("\\r\\n", "\n");
            messageInfo.Status = Pretrun_Value;
            messageInfo.TicketCode = TicketCode;
            return Json(messageInfo, JsonRequestBehavior.AllowGet);
        }

        #endregion 保存
        #endregion 调拨修改 编辑界面
    }
}
