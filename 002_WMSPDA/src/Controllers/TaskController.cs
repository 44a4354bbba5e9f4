/*
 * Serves the handheld task pages: it lists and filters warehouse task data and starts transport
 * calls. Page actions read the signed-in user's number from WmsWebUserInfo, build a query over a
 * view through GenericRepository on the shared db context, and render page 1. The matching Search
 * actions rebuild the same ordered query, add optional filters and return the requested page as
 * JSON for AJAX calls. CreateDispatch and QuickMixedCallCar run stored-procedure wrappers and
 * report the outcome through SPReturnBO. In SPReturnBO, ReturnValue "0" is treated as success, and
 * "1" is set on validation failures and caught exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;

using WMSPDA.App_Start;
using WMSPDA.Models;
using WMSPDA.Common;

using WMSPDA.Model;
using WMSPDA.Business.SP.ProcedureModel;
using WMSPDA.Repositories;
using Newtonsoft.Json;
using log4net;
using System.Configuration;

namespace WMSPDA.Controllers
{
    public class TaskController : ControllerBasePDA
    {
        /// <summary>
        /// Every log call in this controller writes at Info level through this logger named "INFO".
        /// </summary>
        private ILog logger = log4net.LogManager.GetLogger("INFO");
        /// <summary>
        /// Read when the controller is constructed. If the ToRGVSiteId app setting is absent, the
        /// indexer returns null and ToString throws, so no action of this controller can run.
        /// </summary>
        private string ToRGVSiteId = ConfigurationManager.AppSettings["ToRGVSiteId"].ToString();

        #region 任务单管理
        /// <summary>
        /// Renders the task page with only the signed-in user's number in ViewBag.
        /// </summary>
        public ActionResult Index()
        {

            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
           
            ViewBag.UserNo = strUserNo;

            return View();
        }

        
        #endregion

        #region 里储去已出
        public ActionResult ToWareHouse()
        {

            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = strUserNo;
            // ToWareHouse is the only action that hands the configured site id to its view.
            ViewBag.ToRGVSiteId = ToRGVSiteId;
            return View();
        }
        #endregion
        #region 已出去返架

        public ActionResult ToUsed()
        {

            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = strUserNo;

            // Where(p => true) keeps every row and turns the ordered query into a plain
            // IQueryable. The search action extends that IQueryable with further Where clauses.
            // Rows are ordered by ROWNUM before paging, and this entry page always starts at page
            // 1.
            IQueryable<V_OUTMIXED_JF_List> query = new GenericRepository<V_OUTMIXED_JF_List>(db).Get().OrderBy(p => p.ROWNUM).Where(p => true);

            ViewBag.CurrendIndex = 1;
            List<V_OUTMIXED_JF_List> list = GetPageSize(query, PageSize, 1).ToList();
            return View("ToUsed", list);
        }
        /// <summary>
        /// 已出去返架查询
        /// </summary>
        /// <param name="txtType">类型</param>
        /// <param name="txtCode">ERP单号</param>
        /// <param name="CurrendIndex">当前页数</param>
        /// <returns></returns>
        public ActionResult ToUsedSearch(string txtType, string txtCode,int CurrendIndex)
        {
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = strUserNo;
            IQueryable<V_OUTMIXED_JF_List> query = new GenericRepository<V_OUTMIXED_JF_List>(db).Get().OrderBy(p => p.ROWNUM).Where(p => true);
            if (!string.IsNullOrEmpty(txtType))
            {
                // OTYPE is compared in its string form, so txtType must match it exactly: "5"
                // matches a value that prints as "5" but not "05".
                query = query.Where(x => !string.IsNullOrEmpty(x.OTYPE.ToString()) && x.OTYPE.ToString().Equals(txtType));
            }
            if (!string.IsNullOrEmpty(txtCode))
            {
                // The ERP code filter is a substring match. Rows with a null or empty ERPCODE are
                // dropped only when a code filter is given.
                query = query.Where(x => !string.IsNullOrEmpty(x.ERPCODE) && x.ERPCODE.Contains(txtCode));
            }

       
            // The client-supplied page number is passed unchanged to GetPageSize and echoed in
            // ViewBag.
            ViewBag.CurrendIndex = CurrendIndex;
            List<V_OUTMIXED_JF_List> list = GetPageSize(query, PageSize, CurrendIndex).ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 已出去返架明细

        /// <summary>
        /// The attribute route carries the ERP code as a path segment rather than a query
        /// parameter.
        /// </summary>
        [Route("Task/ToUsedDetials/{erpcode}")]
        public ActionResult ToUsedDetials(string erpcode)
        {
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = strUserNo;
            ViewBag.ERPCODE = erpcode;
            IQueryable<V_OUTMIXED_JF_Detials_List> query = new GenericRepository<V_OUTMIXED_JF_Detials_List>(db).Get().OrderBy(p => p.ROWNUM).Where(p => true);
            ViewBag.CurrendIndex = 1;
            if (!string.IsNullOrEmpty(erpcode))
            {
                // Both sides are upper-cased, so "ab12" and "AB12" select the same rows.
                // ToUsedDetialsSearch compares without upper-casing.
                query = query.Where(x => !string.IsNullOrEmpty(x.ERPCODE.ToString()) && x.ERPCODE.ToUpper().ToString().Equals(erpcode.ToUpper()));
            }

           
            List<V_OUTMIXED_JF_Detials_List> list = GetPageSize(query, PageSize, 1).ToList();
            return View("ToUsedDetials", list);
        }
        /// <summary>
        /// 已出去返架明细查询
        /// </summary>
        /// <param name="erpcode">ERP单号</param>
        /// <param name="plCode">混盘编码</param>
        /// <param name="CurrendIndex">当前页数</param>
        /// <returns></returns>
        public ActionResult ToUsedDetialsSearch(string erpcode, string plCode,int CurrendIndex)
        {
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = strUserNo;
            IQueryable<V_OUTMIXED_JF_Detials_List> query = new GenericRepository<V_OUTMIXED_JF_Detials_List>(db).Get().OrderBy(p => p.ROWNUM).Where(p => true);
   
            if (!string.IsNullOrEmpty(erpcode))
            {
                // This is an exact comparison with no case folding, unlike the detail page. The
                // plCode filter below then narrows the result by substring of MIXEDCODE.
                query = query.Where(x => !string.IsNullOrEmpty(x.ERPCODE.ToString()) && x.ERPCODE.ToString().Equals(erpcode));
            }

            if (!string.IsNullOrEmpty(plCode))
            {
                query = query.Where(x => !string.IsNullOrEmpty(x.MIXEDCODE) && x.MIXEDCODE.Contains(plCode));
            }
            ViewBag.ERPCODE = erpcode;
            ViewBag.CurrendIndex = CurrendIndex;
            List<V_OUTMIXED_JF_Detials_List> list = GetPageSize(query, PageSize, CurrendIndex).ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 已出去返架明细查看

        /// <summary>
        /// Both the record id and the ERP code are path segments. Both are also handed to the view
        /// through ViewBag.
        /// </summary>
        [Route("Task/ToUsedDetailsInfo/{id}/{erpcode}")]
        public ActionResult ToUsedDetailsInfo(string id, string erpcode)
        {
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = strUserNo;
            ViewBag.id = id;
            ViewBag.erpcode = erpcode;
            // "true & p.ID.Equals(id)" reduces to the ID test. If no header row has this id,
            // FirstOrDefault yields null, MixedCode stays unset, and the view receives a tuple
            // whose first item is null.
            OUTMIXED model = new GenericRepository<OUTMIXED>(db).Get().OrderBy(p => p.CREATERTIME).Where(p => true & p.ID.Equals(id)).FirstOrDefault();
            // Detail rows are matched on the same ID column as the header and sorted by creation
            // time. An unknown id gives an empty list, not null.
            List<OUTMIXED_D> detilmodel = new GenericRepository<OUTMIXED_D>(db).Get().OrderBy(p => p.CREATERTIME).Where(p => true & p.ID.Equals(id)).ToList();
            if (model != null)
            {
                ViewBag.MixedCode = model.MIXEDCODE;
            }

            return View("ToUsedDetailsInfo", Tuple.Create(model, detilmodel));
        }
        #endregion

        /// <summary>
        /// 手动叫车，创建任务信息
        /// Json格式：
        /// {
        ///"PackageNO":"", //托盘编码
        ///"BeginSiteCode":"",//起始位置
        ///"EndSiteCode":"",//目标位置
        ///"UserName":"",//操作人名称
        ///"UserNO":"",//操作人账号
        ///"SourceCode":"",//源单据编码
        ///"Type":"",//任务类型//6	转储	4	餐盒去已出	5	已出去返架
        /// }
        /// </summary>
        /// <param name="bo"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CreateDispatch(CallCarBO bo)
        {
            SPReturnBO result = new SPReturnBO();
            // The bound parameters are serialized only for the log line below; the serialization
            // runs before the try block.
            string strJson = Common.Json.Json.SerializeObject(bo);

            logger.Info("开始执行CreateDispatch方法（手动叫车）:" + DateTime.Now.ToString());
            if (!string.IsNullOrEmpty(strJson))
            {
                logger.Info("手动叫车传入参数：" + strJson);
            }
            try
            {
                // Pallet, start site and end site are all required. Type and SourceCode may be
                // empty and are then sent to the procedure as "".
                if (!string.IsNullOrEmpty(bo.PackageNO) && !string.IsNullOrEmpty(bo.BeginSiteCode) && !string.IsNullOrEmpty(bo.EndSiteCode))
                {
                    PROC_CreateDispatch proc = new PROC_CreateDispatch();
                    proc.P_PackageNO = string.IsNullOrEmpty(bo.PackageNO) ? "" : bo.PackageNO;
                    // The operator number comes from the signed-in user, not from the UserNO field
                    // of bo.
                    string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                    proc.P_UserNo = string.IsNullOrEmpty(strUserNo) ? "" : strUserNo;
                    proc.P_TYpe = string.IsNullOrEmpty(bo.Type) ? "" : bo.Type;
                    proc.P_SourceCode = string.IsNullOrEmpty(bo.SourceCode) ? "" : bo.SourceCode;
                    proc.P_BeginSiteCode = bo.BeginSiteCode;
                    proc.P_EndSiteCode = bo.EndSiteCode;
                    proc.Execute();
                    result.ErrorMessage = proc.ErrText;
                    // The procedure's return value is copied as text, and the next check compares
                    // it with "0".
                    result.ReturnValue = proc.P_Return_Value.ToString();

                    // Only after a "0" result with a source code does the OUTMIXED row whose
                    // MIXEDCODE equals SourceCode get CSTATUS '2'. The {0} placeholder passes
                    // SourceCode as a SQL parameter. A non-zero result leaves the status
                    // untouched.
                    if (result.ReturnValue == "0" && !string.IsNullOrEmpty(bo.SourceCode))
                    {
                        db.Database.ExecuteSqlCommand(" UPDATE dbo.OUTMIXED SET CSTATUS='2' WHERE MIXEDCODE={0} ", bo.SourceCode);
                    }

                }
                else
                {
                    // Each later check overwrites ErrorMessage, so only the last missing field is
                    // reported. For example, with both pallet and end site empty, the end-position
                    // message is returned.
                    result.ReturnValue = "1";
                     if(string.IsNullOrEmpty(bo.PackageNO))
                     {
                        result.ErrorMessage = Resources.Lang.PDA_Common_Tips_NeedPalletCode;
                     }
                    if (string.IsNullOrEmpty(bo.BeginSiteCode))
                    {
                        result.ErrorMessage = Resources.Lang.PDA_Common_Tips_BeginPositionCannotEmpty;
                    }
                    if (string.IsNullOrEmpty(bo.EndSiteCode))
                    {
                        result.ErrorMessage = Resources.Lang.PDA_Common_Tips_EndPositionCannotEmpty;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the procedure or the status update are logged and returned as
                // ReturnValue "1" with the exception text.
                logger.Info("安卓手动叫车异常时间:" + DateTime.Now.ToString());
                logger.Info("异常:" + ex.Message.ToString());
                result.ErrorMessage = ex.Message;
                result.ReturnValue = "1";
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }
        #region WCS任务处理情况


        /// <summary>
        /// The longer route also supplies id and code. With the shorter route these stay null and
        /// reach the view only through ViewBag.
        /// </summary>
        [Route("Task/WCSProcessList/{userId}/{fromPage}")]
        [Route("Task/WCSProcessList/{userId}/{fromPage}/{id}/{code}")]
        public ActionResult WCSProcessList(string userId, string fromPage, string id, string code)
        {
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            // Tasks are sorted by CSTATUS ascending, and within each status the newest CREATETIME
            // comes first.
            IQueryable<V_WCS_TaskProcess> query = new GenericRepository<V_WCS_TaskProcess>(db).Get().OrderBy(p => p.CSTATUS).ThenByDescending(p => p.CREATETIME).Where(p => true);
            ViewBag.CurrendIndex = 1;
            ViewBag.fromPage = fromPage;
            ViewBag.id = id;
            ViewBag.code = code;
            List<V_WCS_TaskProcess> list = GetPageSize(query, PageSize, 1).ToList();
            return View("TaskProcessList", list);
        }
        /// <summary>
        /// WCS任务处理情况搜索
        /// </summary>
        /// <param name="txtStatus"></param>
        /// <param name="txtPallecode"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        public ActionResult WCSProcessListSearch(string txtStatus, string txtPallecode, int CurrendIndex)
        {
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            IQueryable<V_WCS_TaskProcess> query = new GenericRepository<V_WCS_TaskProcess>(db).Get().OrderBy(p => p.CSTATUS).ThenByDescending(p => p.CREATETIME).Where(p => true);
            if (!string.IsNullOrEmpty(txtStatus))
            {
                // The status must match exactly. The pallet code below matches as a substring.
                query = query.Where(x => !string.IsNullOrEmpty(x.CSTATUS) && x.CSTATUS.Equals(txtStatus));
            }
            if (!string.IsNullOrEmpty(txtPallecode))
            {
                query = query.Where(x => !string.IsNullOrEmpty(x.PACKAGENO) && x.PACKAGENO.Contains(txtPallecode));
            }
            ViewBag.CurrendIndex = CurrendIndex;
            List<V_WCS_TaskProcess> list = GetPageSize(query, PageSize, CurrendIndex).ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        #endregion
        #region 快速混盘

        public ActionResult QuickMixed()
        {
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = strUserNo;


            return View();
        }
        /// <summary>
        /// 快速混盘搜索
        /// </summary>
        /// <param name="palletCode"></param>
        /// <returns></returns>
        public ActionResult QuickMixedSearch(string palletCode)
        {
            string strUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = strUserNo;
            // Unlike the other searches there is no paging: every matching row is returned. An
            // empty palletCode returns the whole view ordered by CTICKETCODE.
            IQueryable<V_QuickMIXED> query = new GenericRepository<V_QuickMIXED>(db).Get().OrderBy(p => p.CTICKETCODE).Where(p => true);
            if (!string.IsNullOrEmpty(palletCode))
            {
                // The pallet code is compared in its string form and must match exactly; partial
                // codes return nothing.
                query = query.Where(x => !string.IsNullOrEmpty(x.PALLETCODE.ToString()) && x.PALLETCODE.ToString().Equals(palletCode));
            }

     
            List<V_QuickMIXED> list = query.ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 快速混盘叫车
        /// </summary>
        /// <param name="palletCode"></param>
        /// <returns></returns>
        public ActionResult QuickMixedCallCar(string palletCode)
        {
            SPReturnBO spresult = new SPReturnBO();
            try
            {
                // palletCode is passed to the procedure unchecked, so null or empty values reach
                // it as given.
                string userNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                PROC_QuickMixedCallCar proc = new PROC_QuickMixedCallCar();
                proc.P_PalletCode = palletCode;
                proc.P_UserNo = userNo;
                proc.Execute();
                // The message is taken from P_INFOTEXT here, whereas CreateDispatch uses ErrText.
                spresult.ErrorMessage = proc.P_INFOTEXT;
                spresult.ReturnValue = proc.P_ReturnValue.ToString();
            }
            catch (Exception ex)
            {
                // Any exception, including from reading the current user, is turned into
                // ReturnValue "1" with its message.
                spresult.ErrorMessage = ex.Message;
                spresult.ReturnValue = "1";
            }
            return Json(spresult, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
