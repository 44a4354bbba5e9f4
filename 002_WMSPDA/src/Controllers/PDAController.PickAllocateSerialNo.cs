/*
 * Handles handheld-terminal requests for checking picked serial numbers and boxes, moving stock
 * between storage locations (a whole location at once, or by serial number, product and quantity),
 * collecting serial numbers against a ticket, and listing auxiliary-material arrivals. Most
 * actions hand their inputs to a SQL scalar function or a stored-procedure wrapper, read back a
 * status and a message, and return JSON with "0" meaning success and "1" meaning failure, so the
 * client can branch on one field. Exceptions are caught and turned into a "1" result with a
 * localized prefix. The actions share the controller's db context, dapperquery helper and
 * PageSize, and take the operator number from the current session user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Text.RegularExpressions;

using WMSPDA.Business;
using WMSPDA.Model;
using WMSPDA.Business.SP.ProcedureModel;
using WMSPDA.App_Start;
using log4net;
using System.Data;
using WMSPDA.Business.Base;
using WMSPDA.Models;
using WMSPDA.Business.Base.Models;
using Microsoft.CSharp.RuntimeBinder;

namespace WMSPDA.Controllers
{
    public partial class PDAController : ControllerBasePDA
    {

        /// <summary>
        /// Doubles each single quote so the value can be placed between the quotes of a T-SQL
        /// literal built with string.Format, e.g. O'Neil becomes O''Neil; null stays null, which
        /// string.Format then writes as nothing.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 出库拣货

        /// <summary>
        /// 获取拣货单明细行序列号商品编码
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult GetPickInfoBySN(string sn, string id)
        {
            // Starts as success; every failure path below sets code "1" and puts the text to show
            // in msg.
            OutBillCheckSNResult result = new OutBillCheckSNResult();
            result.code = "0";
            result.msg = string.Empty;
            try
            {
                //根据SN各类信息
                var snModel = new BaseQuery().GetCinvCodeBySN(sn);
                //判断是否返回信息为提示信息
                if (Regex.IsMatch(snModel, "[\u4e00-\u9fa5]"))
                {
                    result.code = "1";
                    result.msg = snModel;
                }
                else
                {
                    // Only a non-message value reaches the client as cinvcode, ready to be sent
                    // back as CheckPickInfoBoxData's cinvcode argument.
                    result.cinvcode = snModel;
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
        /// 挡建拣框条码验证
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="id"></param>
        /// <param name="cinvcode"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckPickInfoBoxData(string sn, string id, string cinvcode)
        {
            OutBillCheckSNResult result = new OutBillCheckSNResult();
            result.code = "0";
            result.msg = string.Empty;
            try
            {
                //判断是否返回信息为提示信息
                if (Regex.IsMatch(cinvcode, "[\u4e00-\u9fa5]"))
                {
                    result.code = "1";
                    result.msg = cinvcode;
                }
                else
                {
                    result.cinvcode = cinvcode;
                    // The last two function arguments are always empty strings here; the function
                    // answers "0" when the box barcode passes for this product.
                    string snModel = SqlDBHelp.ExecuteScalar(string.Format(@"select dbo.Fun_CheckOutPickBoxData('{0}','{1}','{2}','{3}')", EscapeSqlLiteral(sn), EscapeSqlLiteral(cinvcode), string.Empty, string.Empty));
                    // Any other answer, including null, is treated as the message and becomes a
                    // failure.
                    if (snModel != "0")
                    {
                        result.code = "1";
                        result.msg = snModel;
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
        /// 删除订单出库明细行
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="cticketcode"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult DeleteTempINBill_D(string ids, string cticketcode)
        {
            SPReturnInfo result = new SPReturnInfo();
            result.Info = string.Empty;
            result.Status = string.Empty;
            try
            {
                string UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;

                #region 系统参数
                // Defaults to the pallet procedure below unless system config 120003 exists and
                // holds exactly "1".
                bool IsEnableSrialNumber = false;
                //判断系统是否启用序列号+栈板+数量校验模式 1-启用 默认没配置不启用 0-不启用
                var sysIsEnableSrialNumber = db.SYS_CONFIG.Where(x => x.code == "120003").FirstOrDefault();
                if (sysIsEnableSrialNumber != null && sysIsEnableSrialNumber.config_value == "1")
                {
                    IsEnableSrialNumber = true;
                }
                #endregion

                // Both branches pass the same code, ID list and user; only the procedure differs,
                // and its return value becomes Status as text.
                if (IsEnableSrialNumber)
                {
                    var model = new Proc_Del_TempInBill_D();
                    model.P_Code = cticketcode;
                    model.P_IDS = ids;
                    model.P_UserNo = UserNo;
                    model.Execute();

                    result.Info = model.P_INFOTEXT;
                    result.Status = model.P_ReturnValue.ToString();
                }
                else//传统模式
                {
                    var model = new Proc_Del_TempInBill_DPallet();
                    model.P_Code = cticketcode;
                    model.P_IDS = ids;
                    model.P_UserNo = UserNo;
                    model.Execute();

                    result.Info = model.P_INFOTEXT;
                    result.Status = model.P_ReturnValue.ToString();
                }
            }
            catch (Exception)
            {
                // Prepends the localized delete-failed text to whatever Info already holds, which
                // is empty unless the exception came after a procedure result was copied.
                result.Info = Resources.Lang.PDA_Common_Tips_DeleteFailed + result.Info;
                result.Status = "1";
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        #endregion
        #region 移库管理
        public ActionResult AddAllocateLK()
        {
            // The view only needs the operator number; locations are entered on the terminal and
            // posted to AllocateLKSave.
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            return View("Allocate/AddAllocateLK");
        }

        /// <summary>
        /// 移库保存
        /// </summary>
        /// <param name="OriPositionCode"></param>
        /// <param name="ToPositionCode"></param>
        /// <param name="WorkType"></param>
        /// <param name="Flag"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult AllocateLKSave(string OriPositionCode, string ToPositionCode, string WorkType, string Flag)
        {
            SPReturnInfo result = new SPReturnInfo();
            result.Info = string.Empty;
            result.Status = string.Empty;
            try
            {
                //校验存储区条码
                string snModel = SqlDBHelp.ExecuteScalar(string.Format(@"select dbo.Fun_PDACheckPostionCode('{0}','{1}','{2}','{3}')", EscapeSqlLiteral(OriPositionCode), EscapeSqlLiteral(ToPositionCode), EscapeSqlLiteral(WorkType), EscapeSqlLiteral(Flag)));
                if (!string.IsNullOrEmpty(snModel))
                {
                    // The literal four characters backslash-r-backslash-n in the database text are
                    // turned into a real newline for display.
                    result.Info = snModel.Replace("\\r\\n", "\n");
                    result.Status = "1";
                }
                else
                {
                    string userno = WmsWebUserInfo.GetCurrentUser().UserNo;
                    // WorkType and Flag only take part in the check above; the procedure receives
                    // just the two locations and the user.
                    PRC_CreateAllocateDetails_Add model = new PRC_CreateAllocateDetails_Add();
                    model.P_PostionFrom = OriPositionCode;
                    model.P_PostionTo = ToPositionCode;
                    model.P_UserNo = userno;
                    model.Execute();
                    result.Info = model.INFOTEXT.Replace("\\r\\n", "\n");
                    result.Status = model.P_ReturnValue.ToString();
                }
            }
            catch (Exception ex)
            {
                result.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                result.Status = "1";
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 移库新建
        /// </summary>
        /// <returns></returns>
        public ActionResult AddAllocatePK()
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            return View("Allocate/AddAllocatePK");
        }


        /// <summary>
        /// 移库保存
        /// </summary>
        /// <param name="OriPositionCode"></param>
        /// <param name="ToPositionCode"></param>
        /// <param name="WorkType"></param>
        /// <param name="Flag"></param>
        /// <param name="SN"></param>
        /// <param name="CinvCode"></param>
        /// <param name="Qty"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult AllocatePKSave(string OriPositionCode, string ToPositionCode, string WorkType, string Flag, string SN, string CinvCode, string Qty)
        {
            string userno = WmsWebUserInfo.GetCurrentUser().UserNo;
            //校验条码+商品+数量
            string sqlSn = string.Format(@"select dbo.Fun_GetInfo_FromSN('{0}','2')", EscapeSqlLiteral(SN));
            string strsReturn = string.Empty;
            strsReturn = SqlDBHelp.ExecuteScalar(sqlSn);
            string code = "0";

            if (!string.IsNullOrEmpty(strsReturn))
            {
                string[] strs = strsReturn.Split('+');
                // Only an answer with exactly three parts is used: "1+A+B" sets code "1" and
                // clears the text so the location check runs, while "0+A+B", a one-part answer or
                // an empty answer leave code "0" and get the invalid-serial message.
                if (strs != null && strs.Count() == 3)
                {
                    code = strs[0].ToString();
                    strsReturn = "";
                }
                if (code == "0")
                {
                    strsReturn = Resources.Lang.PDA_GetJson_CheckSNAllocatePK_ReturnMsg;
                }
            }
            else
            {
                strsReturn = Resources.Lang.PDA_GetJson_CheckSNAllocatePK_ReturnMsg;
            }

            // The location check runs only when the serial lookup left no message; it gets every
            // input plus the operator.
            if (string.IsNullOrEmpty(strsReturn))
            {
                //校验存储区条码
                strsReturn = SqlDBHelp.ExecuteScalar(string.Format(@"select dbo.Fun_PDACheckPostionCodePK('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')", EscapeSqlLiteral(OriPositionCode), EscapeSqlLiteral(ToPositionCode), EscapeSqlLiteral(WorkType), EscapeSqlLiteral(Flag), EscapeSqlLiteral(SN), EscapeSqlLiteral(CinvCode), EscapeSqlLiteral(Qty), EscapeSqlLiteral(userno))).Replace("\\r\\n", "\n");
            }

            // Answers with plain text rather than JSON, so the client receives the message itself
            // as the whole body.
            return Content(strsReturn);
        }




        /// <summary>
        /// 移库完成
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AllocatePKComplete(AllocateParameter parameter)
        {
            string userno = WmsWebUserInfo.GetCurrentUser().UserNo;
            // One GUID is generated per request and passed with every row, tying all rows of this
            // submission together in the procedure.
            var batchGuid = Guid.NewGuid().ToString();
            int ret = 0;
            string retmessage = string.Empty;
            SPReturnInfo result = new SPReturnInfo();
            // A missing body returns a parameter error without calling any procedure.
            if (parameter == null)
            {
                result.Info = Resources.Lang.PDA_Common_Tips_ParameterErrorSaveFailed;
                result.Status = "1";
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            try
            {
                // Rows are saved one call at a time in list order; a null Rules list throws and is
                // reported through the catch, while an empty list counts as success.
                foreach (AllocateItems model in parameter.Rules)
                {
                    var save = new Proc_Save_Allo_SN_Add
                    {
                        P_SN = model.SN,
                        P_CinvCode = model.CinvCode,
                        P_PositionCode = model.OriPositionCode,
                        P_ToPositionCode = model.ToPositionCode,
                        P_Models = model.Models,
                        P_Qty = model.Num,
                        P_Guid = batchGuid,
                        P_UserNo = userno
                    };
                    save.Execute();
                    // Keeps the text of the latest executed row, so on failure Info shows the
                    // message of the row that stopped the loop.
                    retmessage = save.errText.Replace("\\r\\n", "\n");
                    // Stops at the first row whose return value is not "0"; rows before it have
                    // already run their own procedure calls.
                    if (save.P_return_Value.ToString() != "0")
                    {
                        ret = 1;
                        break;
                    }
                }
                if (ret == 0)
                {
                    result.Info = string.Empty;
                    result.Status = "0";
                }
                else
                {
                    result.Info = retmessage;
                    result.Status = "1";
                }

            }
            catch (Exception ex)
            {
                result.Status = "1";
                result.Info = Resources.Lang.PDA_Common_Tips_SaveFailed + ex.Message;
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        #endregion


        #region 序列号收集

        /// <summary>
        /// 序列号收集
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cticket"></param>
        /// <param name="dtype"></param>
        /// <param name="unitnum"></param>
        /// <param name="cerpcode"></param>
        /// <param name="cinvcode"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult SerialNoScan(string id, string cticket, string dtype, string unitnum, string cerpcode ,string cinvcode)
        {
            // The total count is read into this variable but the view only receives the first
            // page.
            int totalRows = 0;

            string UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;

            ViewBag.cticketCode = cticket;
            ViewBag.UserNo = UserNo;
            ViewBag.erpcode = cerpcode;
            ViewBag.cinvcode = cinvcode;
            ViewBag.CurrendIndex = 1;
            ViewBag.dtype = dtype;
            ViewBag.id = id;
            // A dtype of "1" selects code 140114; any other value, null included, selects 140115.
            ViewBag.code = dtype == "1" 
                ? "140114" 
                : "140115";
         
            ViewBag.unitnum = unitnum;

            // Filters on ticket, ERP code and dtype only; cinvcode goes to the view but not into
            // the query.
            BASE_SERIAL_NUMBER querymodel = new BASE_SERIAL_NUMBER();
            querymodel.cticketcode = cticket;
            querymodel.cerpcode = cerpcode;
            querymodel.dtype = dtype;
            List<BASE_SERIAL_NUMBER> list = dapperquery.GetBaseSerialNOList(querymodel, PageSize, 1, out totalRows).ToList();
            return View("SN/SerialNoScan", list);
        }


        /// <summary>
        /// 搜索tab
        /// </summary>
        /// <param name="cticket"></param>
        /// <param name="dtype"></param>
        /// <param name="cerpcode"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        public ActionResult SerialNoScanSearchTab(string cticket, string dtype, string cerpcode, int CurrendIndex)
        {
            int totalRows = 0;
            BASE_SERIAL_NUMBER querymodel = new BASE_SERIAL_NUMBER();
            querymodel.cticketcode = cticket;
            querymodel.cerpcode = cerpcode;
            querymodel.dtype = dtype;
            // Returns the requested page as JSON so the list can load more rows; CurrendIndex is
            // the page number passed straight to the query.
            var list = dapperquery.GetBaseSerialNOList(querymodel, PageSize, CurrendIndex, out totalRows).ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 明细保存
        /// </summary>
        /// <param name="cticketcode"></param>
        /// <param name="cerpcode"></param>
        /// <param name="cinvcode"></param>
        /// <param name="serialno"></param>
        /// <param name="dtype"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult SerialNoScanSave(string cticketcode, string cerpcode, string cinvcode, string serialno, string dtype, int quantity)
        {
            SPReturnInfo result = new SPReturnInfo();
            try
            {
                DapperBaseQuery dper = new DapperBaseQuery();
                BASE_SERIAL_NUMBER models = new BASE_SERIAL_NUMBER();
                string UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                models.id = Guid.NewGuid().ToString();
                models.cticketcode = cticketcode;
                models.cerpcode = cerpcode;
                models.cinvcode = cinvcode;
                models.serialno = serialno;
                models.dtype = dtype;
                // Each stored row counts as one unit; the quantity argument is only the cap
                // checked below.
                models.quantity = 1;
                models.cstatus = "0";
                models.ccreateuser = UserNo;
                models.dcreatetime = DateTime.Now;
                models.lastupdateuser = UserNo;
                models.lastupdatetime = DateTime.Now;
                // A serial already recorded is rejected before the cap is checked.
                if (dper.IsExistsSerialNo(models) > 0)
                {
                    result.Info = Resources.Lang.PDA_Common_Msg_ExistsSerialNO;
                    result.Status = "1";
                    return Json(result, JsonRequestBehavior.AllowGet);
                }
           
                // Compares the rows already saved with the cap: with quantity 3 and two rows saved
                // the count is 2 and the insert goes ahead, while a fourth scan finds 3 and is
                // refused.
                if (dper.GetCountSerialNo(models) == quantity)
                {
                    result.Info = Resources.Lang.PDA_Common_Msg_MeetMaxScans;
                    result.Status = "1";
                    return Json(result, JsonRequestBehavior.AllowGet);
                }
               
                // The insert returns the affected row count, and zero is reported as a data
                // failure.
                var li = dper.InsertSerialNo(models);

                if (li > 0)
                {
                    result.Info = string.Empty;
                    result.Status = "0";
                }
                else
                {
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



        /// <summary>
        /// 明细删除
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cticketcode"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult SerialNoScanDelete(string id, string cticketcode)
        {

            SPReturnInfo result = new SPReturnInfo();
            try
            {
                DapperBaseQuery dapper = new DapperBaseQuery();
                BASE_SERIAL_NUMBER model = new BASE_SERIAL_NUMBER();
                string UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                model.id = id;
                model.cticketcode = cticketcode;
                // Deletes by both id and ticket code, so an id under a different ticket removes
                // nothing and returns failure.
                var li = dapper.DeleteSerialNo(model);
                if (li > 0)
                {
                    result.Info = string.Empty;
                    result.Status = "0";
                }
                else
                {
                    result.Info = Resources.Lang.PDA_Common_Tips_DeleteFailed;
                    result.Status = "1";
                }
            }
            catch (Exception ex)
            {
                result.Info = Resources.Lang.PDA_Common_Tips_DeleteFailed + ex.Message;
                result.Status = "1";
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }



        #endregion


        #region 辅材到货列表

        [Authentication]
        public ActionResult InAssitList(string UserNo)
        {

            // The view shows the session user, while the query below uses the UserNo sent in the
            // request.
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            int totalRows = 0;
            Dapper_V_InAssitList model = new Dapper_V_InAssitList();
            // An empty filter model with the request's UserNo loads the first page of arrivals;
            // the total count is not passed on.
            List<Dapper_V_InAssitList> list = dapperquery.GetInAssitList(model, PageSize, 1, UserNo, out totalRows).ToList();
            return View("IN/InAssitList", list);
        }

        #endregion



    }
}
