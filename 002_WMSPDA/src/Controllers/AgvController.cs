/*
 * Receives AGV status callbacks over HTTP POST and records each one before updating the matching
 * task. agvCallback_old reads each field from the raw request, while agvCallback binds them into a
 * RequsetParam. Each action follows the same path. It logs the input, inserts a row into
 * WCSAGVCallBackNotice with a fresh Guid id and GETDATE() as createtime, and uses the lower-cased
 * method value as the new status for CMD_AgvTask. When that status is "end", it runs
 * Proc_CompleteTaskProcess. The response is a back object whose code and reqCode stay empty and
 * whose message reports whether the task update matched any row.
 */
using System.Web.Mvc;
using System;
using Newtonsoft.Json;
using WMSPDA.Business;
using WMSPDA.Models;
using log4net;
namespace WMSPDA.Controllers
{
    public class AgvController : Controller
    {
        //修改任务状态
        #region 修改任务状态
        ILog logger = LogManager.GetLogger("INFO");
        public ActionResult Index()
        {
            return View();
        }
        [HttpPost]
        public ActionResult agvCallback_old()
        {
            logger.Info("agvCallback开始");
            string reqCode = Request["reqCode"];
            string reqtime = Request["reqtime"];
            string clientcode = Request["clientcode"];
            string tokencode = Request["tokencode"];
            string interfacename = Request["interfacename"];
            string method = Request["method"];
            string taskcode = Request["taskcode"];
            string wbcode = Request["wbcode"];
            string podcode = Request["podcode"];
            string areacode = Request["areacode"];
            string materiallot = Request["materiallot"];
            string currentpositioncode = Request["currentpositioncode"];
            string data = Request["data"];
            // Puts the literal "***" in place of the tokencode value, so the token itself never
            // reaches the log, while every other field is logged as received.
            string info = "reqCode="+reqCode+"reqtime="+reqtime+ "clientcode=" + clientcode+ "tokencode=***" + "interfacename=" + interfacename + "method=" + method + "taskcode=" + taskcode + "wbcode=" + wbcode + "podcode=" + podcode + "areacode=" + areacode + "materiallot=" + materiallot + "currentpositioncode=" + currentpositioncode+"data="+data;
            logger.Info("接受Request请求参数如下：");
            logger.Info(info);
            // message stays unset here and is filled in by whichever branch runs below, so every
            // return path carries either the success or the failure text.
            back bk = new back { code = "", reqCode = "" };
            try
            {
                // The notice row is written before anything else; if a later step throws, the
                // notice stays in the table even though the task update did not happen. Style 20
                // in convert(datetime, ..., 20) expects reqtime in the yyyy-mm-dd hh:mi:ss form.
                SqlDBHelp.ExecuteSql(@"INSERT INTO [dbo].[WCSAGVCallBackNotice]([id]
                       ,[reqcode]
                       ,[reqtime]
                       ,[clientcode]
                       ,[tokencode]
                       ,[interfacename]
                       ,[method]
                       ,[taskcode]
                       ,[wbcode]
                       ,[podcode]
                       ,[areacode]
                       ,[materiallot]
                       ,[currentpositioncode]
                       ,[data]
                       ,[createtime])
                       VALUES     ('"+Guid.NewGuid().ToString()+"','"+EscapeSql(reqCode)+"',convert(datetime,'"+EscapeSql(reqtime)+"', 20), '"+EscapeSql(clientcode)+"','"+EscapeSql(tokencode)+"','" +EscapeSql(interfacename)+"','" +EscapeSql(method)+"','" +EscapeSql(taskcode)+"','" +EscapeSql(wbcode)+"','" +EscapeSql(podcode)+"','" +EscapeSql(areacode)+"','" +EscapeSql(materiallot)+"','" +EscapeSql(currentpositioncode)+"','" +EscapeSql(data)+"', GETDATE());");
                // If method is null, ToLower throws after the insert and the catch block reports
                // failure without touching CMD_AgvTask.
                string status = method.ToLower(); 
                logger.Info("INSERT INTO WCSAGVCallBackNotice 成功 ");
                //更新进度
                if (SqlDBHelp.ExecuteSql( string.Format(@"update [dbo].[CMD_AgvTask]  set status='{0}' where reqcode='{1}' and status!='end' ", EscapeSql(status), EscapeSql(reqCode))) <= 0)
                {
                    // A zero row count means that no task with this reqcode exists or that the
                    // task is already at 'end'. Because of the status!='end' filter, a task that
                    // has ended is never moved back to another status.
                    bk.message = Resources.Lang.PDA_Common_Tips_CallFailed;
                    logger.Info("UPDATE CMD_AgvTask ，无更新记录 ");
                }
                else
                { 
                    bk.message = Resources.Lang.PDA_Common_Tips_CallSuccess;
                    logger.Info("UPDATE CMD_AgvTask ，更新成功 ");
                }
              //完成整个流程
                if (status=="end")
                {
                    // Runs on every "end" callback, whether or not the update above changed a row,
                    // so a repeated "end" callback calls the procedure again.
                    SqlDBHelp.ExecuteSql(string.Format(@" EXEC [dbo].[Proc_CompleteTaskProcess] '{0}' ", EscapeSql(reqCode)));
                }
                logger.Info("全部成功");
            }
            catch (Exception ex)
            {
                // Any failure from the SQL calls lands here, and the response still returns
                // normally with the failure message instead of an error status.
                bk.message = Resources.Lang.PDA_Common_Tips_CallFailed;
                logger.Info("异常信息： " + ex.Message);
            }
            logger.Info("agvCallback结束");
            return Json(bk, JsonRequestBehavior.AllowGet);


        }

        /// <summary>
        /// Same flow as agvCallback_old, except that MVC model binding fills a RequsetParam and the
        /// task is matched on taskcode instead of reqcode.
        /// </summary>
        [HttpPost]
        public ActionResult agvCallback(RequsetParam rp)
        {
            logger.Info("agvCallback开始");
            // The whole bound object is written to the log as JSON; if binding produced null,
            // SerializeObject returns an empty string and the log line is blank.
            string info=SerializeObject(rp);
            logger.Info("接受Request请求参数如下：");
            logger.Info(info);
            back bk = new back { code = "", reqCode = "" };
            try
            {
                SqlDBHelp.ExecuteSql(@"INSERT INTO [dbo].[WCSAGVCallBackNotice]([id]
                       ,[reqcode]
                       ,[reqtime]
                       ,[clientcode]
                       ,[tokencode]
                       ,[interfacename]
                       ,[method]
                       ,[taskcode]
                       ,[wbcode]
                       ,[podcode]
                       ,[areacode]
                       ,[materiallot]
                       ,[currentpositioncode]
                       ,[data]
                       ,[createtime])
                       VALUES     ('"+ Guid.NewGuid().ToString() + "','" + EscapeSql(rp.reqCode) + "',convert(datetime,'" + EscapeSql(rp.reqTime) + "', 20), '" + EscapeSql(rp.clientCode) + "','" + EscapeSql(rp.taskCode) + "','" + EscapeSql(rp.interfaceName)+ "','" + EscapeSql(rp.method) + "','" + EscapeSql(rp.taskCode) + "','" + EscapeSql(rp.wbCode) + "','" + EscapeSql(rp.podCode) + "','" + EscapeSql(rp.areaCode) + "','" + EscapeSql(rp.materialLot) + "','" + EscapeSql(rp.currentPositionCode) + "','" + EscapeSql(rp.data) + "', GETDATE());");
                // A null rp.method throws here, after the notice insert, which sends control to
                // the catch block.
                string status = rp.method.ToLower(); 
                logger.Info("INSERT INTO WCSAGVCallBackNotice 成功 ");
                //更新进度
                if (SqlDBHelp.ExecuteSql(string.Format(@"update [dbo].[CMD_AgvTask]  set status='{0}' where taskcode='{1}' and status!='end' ", EscapeSql(status), EscapeSql(rp.taskCode) )) <= 0)
                {
                    bk.message = Resources.Lang.PDA_Common_Tips_CallFailed;
                    logger.Info("UPDATE CMD_AgvTask ，无更新记录 ");
                }
                else
                {
                    bk.message = Resources.Lang.PDA_Common_Tips_CallSuccess;
                    logger.Info("UPDATE CMD_AgvTask ，更新成功 ");
                }
                //完成整个流程
                if (status=="end")
                {
                    // The completion procedure receives the task code here, while agvCallback_old
                    // passes reqCode to it.
                    SqlDBHelp.ExecuteSql(string.Format(@" EXEC [dbo].[Proc_CompleteTaskProcess] '{0}' ", EscapeSql(rp.taskCode)));
                }
                logger.Info("全部成功");
            }
            catch (Exception ex)
            {
                bk.message = Resources.Lang.PDA_Common_Tips_CallFailed;
                logger.Info("异常信息： " + ex.Message);
            }
            logger.Info("agvCallback结束");
            return Json(bk, JsonRequestBehavior.AllowGet);
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles every single quote so that the value stays inside the '...' literal it is
            // concatenated into. For example, O'Neil becomes O''Neil. Null is returned unchanged,
            // and concatenation then renders it as nothing between the quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 将指定的对象实体序列化为json字符串
        /// </summary>
        /// <param name="obj">实体对象</param>
        /// <returns></returns>
        public static string SerializeObject(object obj)
        {
            string json = string.Empty;

            // A null object gives an empty string instead of the text "null".
            if (obj != null)
            {
                json = JsonConvert.SerializeObject(obj);
            }

            return json;
        }


        /// <summary>
        /// 把json字符串转换为指定实体对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T DeserializeObject<T>(string json)
        {
            // Thin wrapper over Json.NET with its default settings.
            return JsonConvert.DeserializeObject<T>(json);
        }
      
    }

}
