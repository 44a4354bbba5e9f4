/*
 * Gives the PDA pages lightweight GET checks for carriers, SN codes, part numbers, scan counts and
 * date codes. Most actions pass their arguments straight to a new BaseQuery or Dapper query object
 * and return its string as plain content, with "OK" often meaning the check passed. The SN actions
 * instead fill a ReturnInfoBySN from the first row of the Fun_GetInfoFromBarCode table function
 * and return it as JSON, defaulting an empty date code to today's date. Two checks read switches
 * from SYS_CONFIG through the inherited db: CheckAssitCode uses code 500002 and
 * CheckDateCodeFormat uses code 100100.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WMSPDA.Business.Base;
using WMSPDA.Business.Base.Models;
using WMSPDA.Model;
using WMSPDA.App_Start;
using System.Data;
using WMSPDA.Business;
using WMSPDA.Repositories;

namespace WMSPDA.Controllers
{
   /// <summary>
   /// Inherits from ControllerBasePDA, which supplies the db context used for SYS_CONFIG and
   /// BASE_PART lookups.
   /// </summary>
   public class CheckDataController : ControllerBasePDA
    {
       //
       // GET: /CheckData/
        #region 页面

         public ActionResult Index()
        {
            return View();
        }
       #endregion

        #region 检查载具是否存在
        /// <summary>
        /// 检查载具是否存在
        /// </summary>
        /// <param name="positionCode"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckPositionCode(string positionCode)
        {
            string result = "OK";
            // The initial "OK" is always replaced by whatever BaseQuery returns.
            result = new BaseQuery().CheckPositionCode(positionCode);
            return Content(result);
        }
        #endregion

        #region 辅到货上架退单-检查载具是否跟上架信息相同
        /// <summary>
        /// 辅到货上架退单-检查载具是否跟上架信息相同
        /// </summary>
        /// <param name="ids">id串</param>
        /// <param name="positionCode">载具code</param>
        /// <returns>OK:相同,其他：不相同</returns>
        [HttpGet]
        public ActionResult INAssitCheckPositionDiff(string ids,string positionCode)
        {
            string result = string.Empty;
            // Passes the raw ids string through unchanged; splitting it and comparing against the
            // putaway records happens inside BaseQuery.
            result = new BaseQuery().INAssitCheckPositionDiff(ids, positionCode);
            return Content(result);
        }
        #endregion

        #region 通过载具获得载具名称
        /// <summary>
        /// 通过载具获得载具名称
        /// </summary>
        /// <param name="positionCode"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult GetPositionName(string positionCode)
        {
            string result = string.Empty;
            result = new BaseQuery().GetPositionName(positionCode);
            return Content(result);
        }
        #endregion

        #region 检查SN码状态是否有ok
        /// <summary>
        /// 检查SN码
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="CaseTypeName">业务类型名称</param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckSN20(string sn, string CaseTypeName, string ids)
        {
            string result = string.Empty;
            // The number in CheckSN20, CheckSN50 and CheckSN75 selects which BaseQuery SN rule
            // runs; each of these actions returns that query's text verbatim.
            result = new BaseQuery().CheckSN20(sn, CaseTypeName, ids);
            return Content(result);
        }

        /// <summary>
        /// 检查辅到货SN码状态
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="CaseTypeName">业务类型名称</param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckSN50(string sn, string CaseTypeName, string ids)
        {
            string result = string.Empty;
            result = new BaseQuery().CheckSN50(sn, CaseTypeName, ids);
            return Content(result);
        }

        /// <summary>
        /// 辅上架检查SN码（检查SN码状态是否有分配数量）
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="CaseTypeName"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckSN75(string sn, string CaseTypeName, string ids)
        {
            string result = string.Empty;
            result = new BaseQuery().CheckSN75(sn, CaseTypeName, ids);
            return Content(result);
        }

        /// <summary>
        /// 判断SN码是否已经在sn扫描表存在
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckExistsSN(string sn)
        {
            string result = string.Empty;
            // Checks only for presence in the SN scan table; unlike the CheckSN actions, it takes
            // no business type or ids.
            result = new BaseQuery().CheckExistsSN(sn);
            return Content(result);
        }
        #endregion

        #region 检查辅到货明细与扫描的料号是否一致
        /// <summary>
        /// 检查辅到货明细与扫描的料号是否一致
        /// </summary>
        /// <param name="ids">ids</param>
        /// <param name="cinvcode">扫描的料号</param>
        /// <returns>OK:一致;其他：不一致</returns>
        [HttpGet]
        public ActionResult CheckPartNumberWithINAssit(string ids, string cinvcode)
        {
            string result = string.Empty;
            result = new BaseQuery().CheckPartNumberWithINAssit(ids, cinvcode);
            return Content(result);
        }
        #endregion

        #region 通过SN解析DateCode
        /// <summary>
        /// 通过SN解析DateCode
        /// </summary>
        /// <param name="sn">SN</param>
        /// <returns>DateCode</returns>
        [HttpGet]
        public ActionResult GetDateCode(string sn)
        {
            string result = string.Empty;
            // DateCode parsing is done entirely by BaseQuery; this action just relays the result
            // as text.
            result = new BaseQuery().GetDateCode(sn);
            return Content(result);
        }
        #endregion

        #region 辅助验证料号
        /// <summary>
        /// 辅助验证料号
        /// </summary>
        /// <param name="cinvcode">料号</param>
        /// <returns>OK:一致;其他：不一致</returns>
        [HttpGet]
        public ActionResult CheckCinvCode(string erpCode, string idcode, string cinvcode, string bz)
        {
            string result = string.Empty;
            // Four keys are forwarded together; how bz changes the check is decided inside
            // BaseQuery.
            result = new BaseQuery().CheckCinvCode(erpCode, idcode, cinvcode, bz);
            return Content(result);
        }
        #endregion

        #region 获得扫描量（PDA_V_AssistScan）
        /// <summary>
        /// 获得扫描量（PDA_V_AssistScan）
        /// </summary>
        /// <param name="cticketcode">辅助生产单号</param>
        /// <param name="cinvcode">料号</param>
        /// <returns>OK:一致;其他：不一致</returns>
        [HttpGet]
        public ActionResult GetAssitCount(string cticketcode, string cinvcode)
        {
            string result = string.Empty;
            // GetAssitCount, GetAllocateCount, GetINAssitCount and GetINAllocateCount share one
            // shape: the order number and part number go to BaseQuery, which reads the view named
            // in the region title, and the count comes back as text.
            result = new BaseQuery().GetAssitCount(cticketcode, cinvcode);
            return Content(result);
        }
        #endregion

        #region 获得扫描量（PDA_V_AllocateScan）
        /// <summary>
        /// 获得扫描量（PDA_V_AllocateScan）
        /// </summary>
        /// <param name="cticketcode">辅助生产单号</param>
        /// <param name="cinvcode">料号</param>
        /// <returns>OK:一致;其他：不一致</returns>
        [HttpGet]
        public ActionResult GetAllocateCount(string cticketcode, string cinvcode)
        {
            string result = string.Empty;
            result = new BaseQuery().GetAllocateCount(cticketcode, cinvcode);
            return Content(result);
        }
        #endregion

        #region 获得实采数量（PDA_V_ASNInAssit）
        /// <summary>
        /// 获得实采数量（PDA_V_ASNInAssit）
        /// </summary>
        /// <param name="cticketcode">辅助生产单号</param>
        /// <param name="cinvcode">料号</param>
        /// <returns>OK:一致;其他：不一致</returns>
        [HttpGet]
        public ActionResult GetINAssitCount(string cticketcode, string cinvcode)
        {
            string result = string.Empty;
            result = new BaseQuery().GetINAssitCount(cticketcode, cinvcode);
            return Content(result);
        }
        #endregion

        #region 获得实采数量（PDA_V_ASNInAllocate）
        /// <summary>
        /// 获得实采数量（PDA_V_ASNInAllocate）
        /// </summary>
        /// <param name="cticketcode">辅助生产单号</param>
        /// <param name="cinvcode">料号</param>
        /// <returns>OK:一致;其他：不一致</returns>
        [HttpGet]
        public ActionResult GetINAllocateCount(string cticketcode, string cinvcode)
        {
            string result = string.Empty;
            result = new BaseQuery().GetINAllocateCount(cticketcode, cinvcode);
            return Content(result);
        }
        #endregion

        #region 通过料号加载页面信息
        /// <summary>
        ///  通过料号加载页面信息
        /// </summary>
        /// <param name="cinvcode"></param>
        /// <param name="cpositioncode"></param>
        /// <param name="acticketcode"></param>
        /// <param name="iacticketcode"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult LoadInfoByCinvcode(string cinvcode, string cpositioncode, string acticketcode,string iacticketcode,string ids)
        {
            // Builds a filter object from the four keys and returns only the first matching
            // scan-detail row. When nothing matches, FirstOrDefault yields null and that null is
            // what gets serialized.
            DapperBaseQuery dapperQuery = new DapperBaseQuery();
            Dapper_PDA_V_InAssitScan whereModel = new Dapper_PDA_V_InAssitScan();
            whereModel.acticketcode = acticketcode;
            whereModel.asncticketcode = iacticketcode;
            whereModel.cinvcode = cinvcode;
            whereModel.ids = ids;
            Dapper_PDA_V_InAssitScan model = dapperQuery.GetInAssitScanDetails(whereModel).FirstOrDefault();

            return Json(model, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 获取贴标SN码信息
        /// <summary>
        /// 获取贴标SN码信息
        /// </summary>
        /// <param name="sncode">SN码</param>
        /// <returns></returns>
        public DataTable GetBarCodeInfoBySn(string sncode)
        {
            // Doubles single quotes so the SN stays inside the quoted argument to
            // Fun_GetInfoFromBarCode. The other SN actions read ReturnValue, ErrorMsg, RuleCode,
            // CinvCode, DateCode and Quantity from the first row of the result.
            return SqlDBHelp.ExecuteToDataTable(string.Format("SELECT * FROM Fun_GetInfoFromBarCode('{0}')", sncode == null ? null : sncode.Replace("'", "''")));
        }
        #endregion

        #region 检查SN码与验证SN是否包含中文等
        /// <summary>
        /// 检查SN码与验证SN是否包含中文等
        /// </summary>
        /// <param name="sn">SN</param>
        /// <returns>回传Json值</returns>
        public ActionResult CheckSNAndGetInfo(string sn)
        {
            ReturnInfoBySN model = new ReturnInfoBySN();
            // An empty SN does not query the database at all; the result carries only today's date
            // as a six-digit yyMMdd string, and every other field is left at its default.
            if (string.IsNullOrEmpty(sn)) { model.datecode = DateTime.Now.Date.ToString("yyMMdd"); }
            else
            {
                // Only row 0 is used. A DBNull Quantity becomes 0, and after the checks below an
                // empty DateCode is replaced with today's yyMMdd.
                DataTable dt = GetBarCodeInfoBySn(sn);
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    model.ReturnValue = row["ReturnValue"].ToString();
                    model.ErrorMsg = row["ErrorMsg"].ToString();
                    model.rulecode = row["RuleCode"].ToString();
                    model.cinvcode = row["CinvCode"].ToString();
                    model.datecode = row["DateCode"].ToString();
                    model.Quantity = row["Quantity"] != DBNull.Value ? Convert.ToDecimal(row["Quantity"]) : 0M;

                    //检查料号是否包含中文
                    if (System.Text.RegularExpressions.Regex.IsMatch(model.cinvcode, @"[\u4e00-\u9fa5]")
                        && model.ReturnValue == "0")
                    {
                        model.ErrorMsg = "料号" + model.cinvcode + "包含中文字符";
                        model.ReturnValue = "1";
                        model.rulecode = "";
                        model.cinvcode = "";
                        model.datecode = "";
                        model.Quantity = 0M;
                    }

                    //生产日期如果为空赋值为当前时间
                    if (model.datecode == "") { model.datecode = DateTime.Now.Date.ToString("yyMMdd"); }
                }
            }
            return Json(model, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 检查创建收货码/调整分配时，辅到货单是否合法
        /// <summary>
        ///  检查创建收货码/调整分配时，辅到货单是否合法
        /// </summary>
        /// <param name="asncticketcode"></param>
        /// <param name="acticketcode"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckAssitCode(string asncticketcode, string acticketcode)
        {
            string result = "OK";

            // The SYS_CONFIG row with code 500002 selects between two rules: with config_value "1"
            // the ASN order is checked through BaseQuery, and otherwise only the presence of
            // acticketcode matters.
            SYS_CONFIG sc = db.SYS_CONFIG.Where(x => x.code == "500002").FirstOrDefault();
            if (sc != null && sc.config_value == "1")
            {
                // Outcomes: a non-blank, non-OK result with blank acticketcode becomes "0"; "OK"
                // with a non-blank acticketcode becomes "1"; any other combination returns the
                // query's text unchanged.
                result = new BaseQuery().CheckInASNAssit(asncticketcode);
                if (!string.IsNullOrEmpty(result.Trim()) && result != "OK" && string.IsNullOrWhiteSpace(acticketcode))
                { result = "0"; }
                else if (result == "OK" && !string.IsNullOrWhiteSpace(acticketcode))
                { result = "1"; }
            }
            else if (string.IsNullOrEmpty(acticketcode))
            { result = "0"; }
            // On the non-config path, "0" means acticketcode was empty and "OK" means it was
            // given.
            return Content(result);
        }
        #endregion

        #region 
        /// <summary>
        ///  检查库区
        /// </summary>
        /// <param name="positioncode"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckCpositionCode(string positioncode)
        {
            string result = string.Empty;

            // The existence check is done by BaseQuery, and its text is returned unchanged.
            result = new BaseQuery().CheckCpositionExists(positioncode);

            return Content(result);
        }

        #endregion

        #region
        /// <summary>
        /// 检查料品仓容尺寸表的物料
        /// </summary>
        /// <param name="cinvcode"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckCinvCode1(string cinvcode)
        {
            string result = string.Empty;

            // Compares the part number with the input after trimming both sides, and accepts only
            // records whose cstatus is "0". Records with an empty id count as not found.
            BASE_PART cinvInfo = new GenericRepository<BASE_PART>(db).Get().Where(p => p.cpartnumber.Trim() == cinvcode.Trim() && p.cstatus.Equals("0")).ToList().FirstOrDefault();

            if (cinvInfo != null && !string.IsNullOrEmpty(cinvInfo.id))
            {
                result = "OK";
            }
            else
            {
                // The failure value is the literal "Falie", and any caller comparing against it
                // must use that exact spelling.
                result = "Falie";
            }

            return Content(result);
        }

        #endregion

        #region 检查空托SN码
        /// <summary>
        ///  检查空托SN码
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="cinvcode"></param>
        /// <param name="strLX"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckPanSN(string sn, string cinvcode, string strLX)
        {
            ReturnInfoBySN model = new ReturnInfoBySN();
            string Message = string.Empty;
            // returnvalue starts at -1, so only an explicit 0 written back through the ref
            // parameter by Run_Fun_SNReSet_CheckSN lets the barcode lookup run.
            int returnvalue = -1;

            new BaseQuery().Run_Fun_SNReSet_CheckSN(sn, cinvcode, "", 0, ref returnvalue, ref Message);
            if (returnvalue == 0)
            {
                // Fills the model the same way CheckSNAndGetInfo does, but without the
                // Chinese-character check on the part number.
                DataTable dt = GetBarCodeInfoBySn(sn);
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    model.ReturnValue = row["ReturnValue"].ToString();
                    model.ErrorMsg = row["ErrorMsg"].ToString();
                    model.rulecode = row["RuleCode"].ToString();
                    model.cinvcode = row["CinvCode"].ToString();
                    model.datecode = row["DateCode"].ToString();
                    model.Quantity = row["Quantity"] != DBNull.Value ? Convert.ToDecimal(row["Quantity"]) : 0M;
                }

                // Unlike CheckSNAndGetInfo, this default also applies when the barcode function
                // returned no row, because datecode is then still null.
                if (string.IsNullOrEmpty(model.datecode)) { model.datecode = DateTime.Now.Date.ToString("yyMMdd"); }
            }
            else
            {
                // On a failed reset check, only ReturnValue and ErrorMsg are set, with the message
                // that Run_Fun_SNReSet_CheckSN produced.
                model.ReturnValue = "1";
                model.ErrorMsg = Message;
            }

            return Json(model, JsonRequestBehavior.AllowGet);
        }
        #endregion 

        #region 检查料号生产库余料入库TAB2
        /// <summary>
        ///  检查料号生产库余料入库料号
        /// </summary>
        /// <param name="cinvcode"></param>
        /// <param name="sn"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckCinvCodeRemnant(string cinvcode, string sn)
        {
            DapperCommonQuery commonQuery = new DapperCommonQuery();
            // The fixed "0" is passed as the third argument to CinvcodeAnalyzingExp, and the
            // resulting analysis object is returned as JSON unchanged.
            DapperCinvcodeAnalyzing model = commonQuery.CinvcodeAnalyzingExp(cinvcode, sn, "0");
            return Json(model, JsonRequestBehavior.AllowGet); ;
        }

        #endregion

        /// <summary>
        /// 检查DataCode格式
        /// </summary>
        /// <param name="datecode"></param>
        /// <returns></returns>
        public ActionResult CheckDateCodeFormat(string datecode)
        {
            // An empty string returned from this action means the date code parsed and is not
            // later than now; any other text is the error to show.
            string result = string.Empty;

            if (!string.IsNullOrEmpty(datecode))
            {
                // The SYS_CONFIG row with code 100100 holds the exact DateTime format string that
                // the date code must match.
                SYS_CONFIG config = db.SYS_CONFIG.Where(x => x.code == "100100").FirstOrDefault();
                if (config != null && !string.IsNullOrEmpty(config.config_value))
                {
                    string format = config.config_value;
                    try
                    {
                        // A null provider makes ParseExact use the current culture, and the text
                        // must match the whole format. A yyMMdd format, for example, rejects a
                        // seven-character value.
                        DateTime dt = DateTime.ParseExact(datecode, format, null);
                        // Compares against the full current time, so a date code for today, which
                        // parses to midnight, passes.
                        if (dt.CompareTo(DateTime.Now) > 0)
                        {
                            result = Resources.Lang.FrmINASN_DEdit_CanNotExceedCurrent;
                        }
                    }
                    catch
                    {
                        // Any parse failure lands here, and the message includes the expected
                        // format in brackets so the operator can see it.
                        result = Resources.Lang.Common_DateCodeFormatCheck + " [" + format + "]";
                    }
                }
                else
                {
                    // A missing config row, or one with an empty value, is reported as a
                    // configuration problem instead of as a bad date code.
                    result = Resources.Lang.Common_DateCodeFormatEmpty;
                }
            }
            else
            {
                // An empty date code is rejected before SYS_CONFIG is read.
                result = Resources.Lang.PDA_InBillPickBox_DateCodeChcek;
            }

            return Content(result);
        }
    }

    /// <summary>
    /// JSON shape returned by CheckSNAndGetInfo and CheckPanSN. ReturnValue "0" means success; when
    /// a check fails, the other fields are cleared or left at their defaults.
    /// </summary>
    public class ReturnInfoBySN
    {
        /// <summary>
        /// 料号
        /// </summary>
        public string cinvcode;
        /// <summary>
        /// 料号名称
        /// </summary>
        public string cinvname;
        /// <summary>
        /// 生产批号
        /// </summary>
        public string datecode;
        /// <summary>
        /// 规则code
        /// </summary>
        public string rulecode;
        /// <summary>
        /// 过账返回结果标示返回 0成功 1 失败 
        /// </summary>
        public string ReturnValue;
        /// <summary>
        /// 返回错误信息
        /// </summary>
        public string ErrorMsg;
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Quantity;
    }
}
