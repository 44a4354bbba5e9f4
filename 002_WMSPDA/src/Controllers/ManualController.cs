/*
 * Serves the handheld pages for manual inbound and manual outbound (return to storage), plus one
 * JSON endpoint behind each. The page actions put the current user number, a unit config name and
 * a ShowHeight flag into ViewBag. The flag is derived from the SYS_CONFIG row with code "140113".
 * Each endpoint logs its serialized input and needs both LineId and SiteId. It copies the request
 * and the current user into a stored-procedure wrapper, executes it and returns the procedure's
 * message and return value as JSON. Any exception is logged and reported with ReturnValue "1".
 */
using WMSPDA.Business.Base;
using WMSPDA.Business.SP.ProcedureModel;
using WMSPDA.Common.Json;
using WMSPDA.Models;
using WMSPDA.Model;
using System.Linq;
using log4net;
using System.Web;
using System.Web.Mvc;
using WMSPDA.App_Start;
using System;
using System.Linq.Expressions;
using WMSPDA.Business;
using WMSPDA.Business.SP;

namespace WMSPDA.Controllers
{
    /// <summary>
    /// Every property, quantity and row ID included, is a string, so this class does no numeric
    /// parsing or checking.
    /// </summary>
    public class SPReturnInfo
    {
        /// <summary>
        /// 当前上架数量
        /// </summary>
        public string Qty { get; set; }

        /// <summary>
        /// 存货编码
        /// </summary>
        public string Info { get; set; }

        /// <summary>
        /// 是否上架完成
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 标签号
        /// </summary>
        public string TicketCode { get; set; }

        /// <summary>
        /// 行ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public string cspecifications { get; set; }
    }


    /// <summary>
    /// The db context used for the config lookups is not declared here, so it comes from the
    /// ControllerBasePDA base class.
    /// </summary>
    public class ManualController : WMSPDA.App_Start.ControllerBasePDA
    {
        /// <summary>
        /// 日志
        /// </summary>
        ILog logger = log4net.LogManager.GetLogger("INFO");

        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// 手动入库
        /// </summary>
        /// <returns></returns>
        public ActionResult InBillManual()
        {
            // The current user is looked up on every request and its UserNo is read directly,
            // without a null check.
            ViewBag.UserNo = WMSPDA.App_Start.WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UnitConfigName = new BaseQuery().GetConfigSNName();
            //获取控制是否逐层显示库位配置
            var model = db.SYS_CONFIG.Where(x => x.code == "140113").FirstOrDefault();
            if (model != null)
            {
                // Only the value "2" turns the flag on, and it is then set to "1". Any other
                // value, or a missing row, leaves ViewBag.ShowHeight unset, so the view sees null.
                if (model.config_value == "2")
                {
                    ViewBag.ShowHeight = "1";
                }
            }
            return View();
        }

        /// <summary>
        /// 手动入库
        /// </summary>
        /// <param name="bo"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CreateRGVCommandManually(WMSPDA.Models.InBillManualBO bo)
        {
            //返回结果
            SPReturnBO r = new SPReturnBO();
            //取出入参--字符串 记录日志用
            string s = WMSPDA.Common.Json.Json.SerializeObject(bo);
            logger.Info("开始执行CreateRGVCommandManually方法（手动入库）:" + System.DateTime.Now.ToString());
            // Serialization gives a string for any bo, so the parameter log line is written in
            // practice on every call.
            if (!string.IsNullOrEmpty(s))
            {
                logger.Info("手动入库传入参数：" + s);
            }
            // If LineId or SiteId is empty, no procedure runs and r is returned with ErrorMessage
            // and ReturnValue never assigned.
            try
            {
                //验证实体的完整性
                if (!string.IsNullOrEmpty(bo.LineId) && !string.IsNullOrEmpty(bo.SiteId))
                {
                    Proc_CreateRGVCommandManually proc = new Proc_CreateRGVCommandManually();
                    //线体ID
                    proc.P_LineId = string.IsNullOrEmpty(bo.LineId) ? "" : bo.LineId;
                    //库位ID
                    proc.P_SiteId = string.IsNullOrEmpty(bo.SiteId) ? "" : bo.SiteId;
                    //手动入库类型 正常为1 退货为2
                    proc.P_Type = string.IsNullOrEmpty(bo.Type) ? "" : bo.Type;
                    //区域ID
                    proc.P_AreaId = "";
                    //托盘码
                    proc.P_PalletCode = bo.PalletCode;
                    //当前登录用户
                    proc.P_UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                    // Output values are read only after Execute returns. If it throws, control
                    // jumps to the catch and r keeps no procedure output.
                    proc.Execute();//调用

                    r.ErrorMessage = proc.P_INFOTEXT;
                    // The procedure's return value is sent as text, the same form as the "1" used
                    // for exceptions.
                    r.ReturnValue = proc.P_ReturnValue.ToString();
                }
            }
            catch (Exception e)
            {
                logger.Info("安卓手动入库异常时间:" + System.DateTime.Now.ToString());
                logger.Info("异常:" + e.Message.ToString());
                r.ErrorMessage = e.Message;
                // A failure is reported through the same ReturnValue field the procedure fills,
                // with the exception message as the error text.
                r.ReturnValue = "1";
            }
            // AllowGet is needed because the action answers GET requests, and MVC refuses to
            // return JSON to GET without it.
            return Json(r, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 手动出库
        /// </summary>
        /// <returns></returns>
        public ActionResult OutBillManual()
        {
            ViewBag.UserNo = WMSPDA.App_Start.WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UnitConfigName = new BaseQuery().GetConfigSNName();
            //获取控制是否逐层显示库位配置
            var model = db.SYS_CONFIG.Where(x => x.code == "140113").FirstOrDefault();
            if (model != null)
            {
                if (model.config_value == "2")
                {
                    // This uses the same rule as the inbound page: only config value "2" sets
                    // ShowHeight to "1".
                    ViewBag.ShowHeight = "1";
                }
            }
            return View();
        }

        /// <summary>
        /// 手动出库（返库）
        /// </summary>
        /// <param name="bo"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult OutBillHandBack(WMSPDA.Models.InBillManualBO bo)
        {
            //返回结果
            SPReturnBO r = new SPReturnBO();
            //取出入参--字符串 记录日志用
            string s = WMSPDA.Common.Json.Json.SerializeObject(bo);
            // The start line names the same method as the inbound action, so the "手动返库" text is
            // what tells the two apart in the log.
            logger.Info("开始执行CreateRGVCommandManually方法（手动返库）:" + System.DateTime.Now.ToString());
            if (!string.IsNullOrEmpty(s))
            {
                logger.Info("手动返库传入参数：" + s);
            }
            try
            {
                //验证实体的完整性
                if (!string.IsNullOrEmpty(bo.LineId) && !string.IsNullOrEmpty(bo.SiteId))
                {
                    // The checks and field mapping match the inbound action, but the values go to
                    // Proc_OutBillHandBack. P_AreaId is always sent empty here too.
                    Proc_OutBillHandBack proc = new Proc_OutBillHandBack();
                    //线体ID
                    proc.P_LineId = string.IsNullOrEmpty(bo.LineId) ? "" : bo.LineId;
                    //库位ID
                    proc.P_SiteId = string.IsNullOrEmpty(bo.SiteId) ? "" : bo.SiteId;
                    //手动入库类型 正常为1 退货为2
                    proc.P_Type = string.IsNullOrEmpty(bo.Type) ? "" : bo.Type;
                    //区域ID
                    proc.P_AreaId = "";
                    //托盘码
                    proc.P_PalletCode = bo.PalletCode;
                    //当前登录用户
                    proc.P_UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                    proc.Execute();//调用

                    r.ErrorMessage = proc.P_INFOTEXT;
                    r.ReturnValue = proc.P_ReturnValue.ToString();
                }
            }
            catch (Exception e)
            {
                logger.Info("安卓手动返库异常时间:" + System.DateTime.Now.ToString());
                logger.Info("异常:" + e.Message.ToString());
                r.ErrorMessage = e.Message;
                // ReturnValue "1" marks a failed return-to-storage request, the same way as in the
                // inbound action.
                r.ReturnValue = "1";
            }
            return Json(r, JsonRequestBehavior.AllowGet);
        }
    }
}
