/*
 * Serves the PDA client's lookup requests as JSON or plain text. The dropdown lists and trees come
 * from generic repositories, BaseQuery data tables, SYS_CONFIG switches and scalar SQL functions.
 * Login checks credentials through ExecuteGetUrl against the rights API and, on success, stores a
 * WmsWebUserInfo in Session["CurrentUser"]. GetAccess reads that session entry back, so it expects
 * a successful Login earlier in the same session. Several lists begin with a "whole" entry whose
 * value is empty, so the client can pick no filter. Scalar SQL is built with string.Format after
 * each argument passes through EscapeSql.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Net;
using System.IO;
using System.Configuration;
using System.Text.RegularExpressions;
using System.ServiceModel;
using WMSPDA.App_Start;
using System.Collections.Generic;
using WMSPDA.PDAService;
using WMSPDA.Models;
using WMSPDA.Model;
using WMSPDA.Repositories;

namespace WMSPDA.Controllers
{
    /// <summary>
    /// The db context and PageSize used below are not declared in this class, so they come from
    /// ControllerBasePDA or one of its ancestors.
    /// </summary>
    public class GetJsonController : ControllerBasePDA
    {
        //
        // GET: /GetJson/

        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// One query helper per controller instance; only GetAssitCode uses it.
        /// </summary>
        private WMSPDA.Business.Base.DapperBaseQuery dapperquery = new WMSPDA.Business.Base.DapperBaseQuery();

        /// <summary>
        /// 得到当前用户的所有单据类型
        /// </summary>
        /// <param name="userNo"></param>
        /// <param name="isQuery"></param>
        /// <returns></returns>
        public ActionResult GetINTypeList(string userNo,bool isQuery,string modNo)
        {
            // Both repositories share the inherited db context, so the join below is composed over
            // the same source.
            IGenericRepository<INTYPE> intyperepository = new GenericRepository<INTYPE>(db);
            IGenericRepository<UserFunction> userfunctionrepository = new GenericRepository<UserFunction>(db);
            var dbintype = intyperepository.Get();
            var dbuserfunction = userfunctionrepository.Get();
            // Joins document types to the user's function rows on cerpcode = extend1, keeping rows
            // for this user and module. A type linked to several function rows appears once per
            // row, which is why the loop below checks for duplicates before adding.
            var tbresult = dbintype.Join(dbuserfunction, p => p.cerpcode, f => f.extend1, (p, f) => new { p, f })
                .Where(h => h.f.userno == userNo && h.f.modno == modNo)
                .Select(h => new { cerpcode = h.p.cerpcode, typename = h.p.typename, IsQuery = h.p.Is_Query });
            List<DropDownBO> colsource = new List<DropDownBO>();
            // The leading "whole" entry has value "", so a type whose cerpcode is also "" is
            // treated as already present and is never added.
            colsource.Add(new DropDownBO() { text = Resources.Lang.PDA_Common_Element_Whole, value = "" });
            if (tbresult != null && tbresult.Count() > 0)
            {
                foreach (var intype in tbresult)
                {
                    // In query mode every joined type is listed. Otherwise only types whose
                    // Is_Query has a value other than 1 are listed, so a null Is_Query is left out
                    // as well as 1.
                    if (isQuery == true)
                    {
                        if (!colsource.Exists(x => x.value == intype.cerpcode))
                        {
                            DropDownBO newintype = new DropDownBO();
                            newintype.text = intype.typename;
                            newintype.value = intype.cerpcode;
                            colsource.Add(newintype);
                        }
                    }
                    else
                    {
                        if (intype.IsQuery.HasValue)
                        {
                            if (intype.IsQuery.Value != 1)
                            {
                                if (!colsource.Exists(x => x.value == intype.cerpcode))
                                {
                                    DropDownBO newintype = new DropDownBO();
                                    newintype.text = intype.typename;
                                    newintype.value = intype.cerpcode;
                                    colsource.Add(newintype);
                                }
                            }
                        }
                    }
                }
            }
            return Json(colsource, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 得到当前用户的所有单据类型
        /// </summary>
        /// <param name="userNo"></param>
        /// <returns></returns>
        public ActionResult GetOutTypeList(string userNo, bool isQuery)
        {
            IGenericRepository<OUTTYPE> intyperepository = new GenericRepository<OUTTYPE>(db);
            IGenericRepository<UserFunction> userfunctionrepository = new GenericRepository<UserFunction>(db);
            var dbintype = intyperepository.Get();
            var dbuserfunction = userfunctionrepository.Get();
            // Same join as GetINTypeList, but the module number is fixed to "I" rather than passed
            // in.
            var tbresult = dbintype.Join(dbuserfunction, p => p.cerpcode, f => f.extend1, (p, f) => new { p, f })
                .Where(h => h.f.userno == userNo && h.f.modno == "I")
                .Select(h => new { cerpcode = h.p.cerpcode, typename = h.p.typename, IsQuery = h.p.Is_Query });
            List<DropDownBO> colsource = new List<DropDownBO>();
            colsource.Add(new DropDownBO() { text = Resources.Lang.PDA_Common_Element_Whole, value = "" });
            if (tbresult != null && tbresult.Count() > 0)
            {
                foreach (var outtype in tbresult)
                {
                    // isQuery true lists every distinct type. False keeps only types with a
                    // non-null Is_Query that is not 1.
                    if (isQuery == true)
                    {
                        if (!colsource.Exists(x=>x.value == outtype.cerpcode))
                        {
                            DropDownBO newouttype = new DropDownBO();
                            newouttype.text = outtype.typename;
                            newouttype.value = outtype.cerpcode;
                            colsource.Add(newouttype);
                        }
                    }
                    else
                    {
                        if (outtype.IsQuery.HasValue)
                        {
                            if (outtype.IsQuery.Value != 1)
                            {
                                if (!colsource.Exists(x => x.value == outtype.cerpcode))
                                {
                                    DropDownBO newouttype = new DropDownBO();
                                    newouttype.text = outtype.typename;
                                    newouttype.value = outtype.cerpcode;
                                    colsource.Add(newouttype);
                                }
                            }
                        }
                    }
                }
            }
            return Json(colsource, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="UserNo"></param>
        /// <param name="Pwd"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Login(string UserNo, string Pwd, string Lang)
        {
            string result = string.Empty;
            WMSPDA.Business.Base.Models.Base_UserEntity userInfo =null;
            WMSPDA.PDAService.WMSPDAWebServiceSoapClient client = new WMSPDA.PDAService.WMSPDAWebServiceSoapClient();
            string AppNo = ConfigurationManager.AppSettings["AppNo"];
            // SessionTimeOut must be an integer setting; it is applied to Session.Timeout, which
            // ASP.NET counts in minutes.
            int timeOut = int.Parse(ConfigurationManager.AppSettings["SessionTimeOut"].ToString());
            string PlatUrl =ConfigurationManager.AppSettings["RightUrl"]+"RightsAPI/CheckUserLoginJson";
            string CompayNO = ConfigurationManager.AppSettings["CompayNO"];
            string ProjectNO = ConfigurationManager.AppSettings["ProjectNO"];
            // Only the user number and password are URL-encoded; the company, project and language
            // values are inserted as they are.
            string url = string.Format("{0}?userno={1}&password={2}&companyno={3}&projectno={4}&language={5}", PlatUrl, HttpUtility.UrlEncode(UserNo), HttpUtility.UrlEncode(Pwd), CompayNO, ProjectNO,Lang);
            WMSPDA.Business.Base.Models.LoginResult loginObject = null;
            try
            {
                // ExecuteGetUrl URL-decodes the whole reply before it reaches the JSON
                // deserializer. The user data is kept separately so the success check can also
                // test it for null.
                loginObject = Newtonsoft.Json.JsonConvert.DeserializeObject<WMSPDA.Business.Base.Models.LoginResult>(ExecuteGetUrl(url));
                userInfo = loginObject.data;
            }
            catch (WebException ex1)
            {
                // Matches 404 only when a non-digit stands on each side. For example, "error:
                // (404) Not Found." matches, but "14041" does not, so only a real 404 gets the
                // rights-API prefix.
                Regex r404 = new Regex("[^0-9]404[^0-9]", RegexOptions.Multiline);
                Match m = r404.Match(ex1.Message);
                if (m != null && m.Success)
                {
                    result = "权限API:\r\n" + ex1.Message;
                }
                else
                {
                    result = ex1.Message;
                }
                return Content(result);
            }

            WmsWebUserInfo userinfo = new WmsWebUserInfo();
            // Login succeeds only when the reply's state equals the name of ResultType.success and
            // it carries user data; anything else falls through to the generic bad-credentials
            // message.
            if (loginObject.state == WMSPDA.Business.Base.Models.ResultType.success.ToString() && userInfo != null)
            {
                    // A fresh GUID is generated for each successful login and stored with the
                    // session user.
                    string Guid = System.Guid.NewGuid().ToString();//获取Guid
                    userinfo.UserName = userInfo.F_UserName;
                    userinfo.UserNo = userInfo.F_UserId;
                    userinfo.GUID = Guid;
                    userinfo.AppNo = AppNo;
                    userinfo.Password = Pwd;
                    userinfo.CompID = CompayNO;
                    userinfo.CompType = EnumCompType.Manufacturing;
                    userinfo.CSS_Name = "LG";
                    userinfo.CSS_DIR = "LayOut/CSS/LG";
                    userinfo.PowerList = null;
                    userinfo.Language = Lang;
                    this.Session.Timeout = timeOut;
                    // This session entry is what GetAccess later casts back to WmsWebUserInfo to
                    // read the language.
                    this.Session["CurrentUser"] = userinfo;
                    //设置多语言选项
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Lang);
                    System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Lang);
                    //写语言
                    HttpCookie cookie = new HttpCookie("language", Lang);
                    Response.Cookies.Add(cookie);
                    result = "OK";
            }
            else
                result = "用户名或密码不正确!";
            return Content(result);
        }

        /// <summary>
        /// Sends a GET and returns the whole response body, URL-decoded. A '+' or %xx sequence in
        /// the body is therefore decoded before callers parse it. Any non-success status surfaces
        /// as a WebException thrown from GetResponse, which both callers catch.
        /// </summary>
        public static string ExecuteGetUrl(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "application/x-www-form-urlencoded";
            request.Method = "get";
            using (System.Net.HttpWebResponse response = request.GetResponse() as System.Net.HttpWebResponse)
            {
                StreamReader read = new StreamReader(response.GetResponseStream());
                string tbResult = System.Web.HttpUtility.UrlDecode(read.ReadToEnd());
                Console.WriteLine(tbResult);
                return tbResult;
            }
        }


        /// <summary>
        /// app过期提示
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult ShowExpireMsg()
        {
            // Returns a fixed message string as plain text.
            string expiremsg = "台惟案!";
            return Content(expiremsg);
        }

        /// <summary>
        /// 获取楼层，库存，储位类型树
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult GetDropDownBO3()
        {
            WMSPDA.Business.Base.BaseQuery basequery = new WMSPDA.Business.Base.BaseQuery();
            System.Data.DataTable dtStoray = basequery.GetSTOREY();
            System.Data.DataTable dtSiteInfo = basequery.GetSiteInfo();
            System.Data.DataTable dtType = basequery.GetSiteType();
            List<DropDownBO3> dropbo3list = new List<DropDownBO3>();
            // Each storey in dtStoray becomes a root node, whether or not it has sites.
            for (int i = 0; i < dtStoray.Rows.Count; i++)
            {
                DropDownBO3 storayBo3 = new DropDownBO3();
                storayBo3.text = dtStoray.Rows[i]["STOREY"].ToString();
                storayBo3.value = dtStoray.Rows[i]["STOREY"].ToString();
                List<Children1> datelist2 = new List<Children1>();
                for (int k = 0; k < dtType.Rows.Count; k++)
                {
                    string siteType = dtType.Rows[k]["flag_id"].ToString();
                    // A type node is created under a storey only if at least one site has both
                    // that type and that storey, so empty types are dropped. For example, if
                    // storey "1" holds only sites of type A, its node gets A as its one child.
                    var result = dtSiteInfo.AsEnumerable().Where(x => x.Field<string>("SITETYPE").Equals(siteType) && x.Field<string>("STOREY").Equals(storayBo3.value));
                    if (result != null && result.Count() > 0)
                    {
                        Children1 typeNode = new Children1();
                        typeNode.text = dtType.Rows[k]["flag_name"].ToString();
                        typeNode.value = dtType.Rows[k]["flag_id"].ToString();
                        List<DropDownBO> datelist3 = new List<DropDownBO>();
                        // Second pass over all sites, collecting those matching both the current
                        // type and the current storey as leaves with SITENAME as text and SITEID
                        // as value.
                        for (int j = 0; j < dtSiteInfo.Rows.Count; j++)
                        {
                            if (dtSiteInfo.Rows[j]["SITETYPE"].ToString().Equals(typeNode.value) && dtSiteInfo.Rows[j]["STOREY"].ToString().Equals(storayBo3.value))
                            {
                                DropDownBO dataBO = new DropDownBO();
                                dataBO.text = dtSiteInfo.Rows[j]["SITENAME"].ToString();
                                dataBO.value = dtSiteInfo.Rows[j]["SITEID"].ToString();
                                datelist3.Add(dataBO);
                            }
                        }
                        typeNode.children = datelist3;
                        datelist2.Add(typeNode);
                    }
                }
                storayBo3.children = datelist2;
                dropbo3list.Add(storayBo3);
            }

            return Json(dropbo3list, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 获取储位类型
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult GetDropDownBO1()
        {
            WMSPDA.Business.Base.BaseQuery basequery = new WMSPDA.Business.Base.BaseQuery();
            // A flat list of the sites GetAGVDefaultINSite returns, with SITENAME as text and
            // SITEID as value.
            System.Data.DataTable dt = basequery.GetAGVDefaultINSite();
             List<DropDownBO> datelist = new List<DropDownBO>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DropDownBO dataBO = new DropDownBO();
                dataBO.text = dt.Rows[i]["SITENAME"].ToString();
                dataBO.value = dt.Rows[i]["SITEID"].ToString();
                datelist.Add(dataBO);
            }
            return Json(datelist, JsonRequestBehavior.AllowGet);
        }



        /// <summary>
        /// 根据类型获取系统参数
        /// </summary>
        /// <param name="flagType"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Get_SYS_PARAMETER_Json(string flagType)
        {
            IGenericRepository<SYS_PARAMETER> parameterrepository = new GenericRepository<SYS_PARAMETER>(db);
            // Case-insensitive match on flag_type, because both sides are upper-cased. flagType
            // must not be null, since ToUpper is called on it.
            var sysParams = parameterrepository.Get().Where(p => p.flag_type.ToUpper() == flagType.ToUpper()).ToList();
            List<DropDownBO> datelist = new List<DropDownBO>();

            // Same leading "whole" entry with an empty value as the type lists, placed before the
            // parameters.
            DropDownBO newsysParam = new DropDownBO();
            newsysParam.text = Resources.Lang.PDA_Common_Element_Whole;
            newsysParam.value = "";
            datelist.Add(newsysParam);
            foreach (SYS_PARAMETER sysParam in sysParams)
            {
                DropDownBO modelbo = new DropDownBO();
                modelbo.text = sysParam.flag_name;
                modelbo.value = sysParam.flag_id;
                datelist.Add(modelbo);
            }

            return Json(datelist, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 判断是否组托
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckIsPallet(string IASNTickCode, string PalletCode)
        {
            // The message is whatever dbo.Get_InAsnCode returns for this ASN ticket and pallet.
            string ReturnMsg = WMSPDA.Business.SqlDBHelp.ExecuteScalar(string.Format("select dbo.Get_InAsnCode('{0}','{1}')", EscapeSql(IASNTickCode), EscapeSql(PalletCode)));
            // Counts open rows (CSTATUS '0') in the pallet merge table for this ticket and pallet
            // code.
            string IsExist = WMSPDA.Business.SqlDBHelp.ExecuteScalar(string.Format("SELECT COUNT(1) FROM dbo.IN_MERGE_PALLETE m WITH(NOLOCK) WHERE m.INASNCODE_PALLET= '{0}' AND m.PALLETCODE = '{1}' AND m.CSTATUS='0' ", EscapeSql(IASNTickCode), EscapeSql(PalletCode)));
            UnionPalletInfo returnobject = new UnionPalletInfo();
            returnobject.Message = ReturnMsg;
            // Only the exact text "1" sets IsOldPallte to true; any other result, including "0",
            // leaves it false.
            returnobject.IsOldPallte = IsExist == "1" ? true : false;
            return Json(returnobject, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 检查移库
        /// </summary>
        /// <param name="OriPositionCode"></param>
        /// <param name="ToPositionCode"></param>
        /// <param name="WorkType"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckAlloPosition(string OriPositionCode, string ToPositionCode, string WorkType, string Flag)
        {
            // The scalar function's text is returned as it stands, as plain content, so the client
            // interprets it.
            string ReturnMsg = WMSPDA.Business.SqlDBHelp.ExecuteScalar(string.Format("select dbo.Fun_PDACheckPostionCode('{0}','{1}','{2}','{3}')", EscapeSql(OriPositionCode), EscapeSql(ToPositionCode), EscapeSql(WorkType), EscapeSql(Flag)));
            return Content(ReturnMsg);
        }

        /// <summary>
        /// PK移库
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
        public ActionResult CheckAlloPositionPK(string OriPositionCode, string ToPositionCode, string WorkType, string Flag, string SN, string CinvCode, string Qty)
        {
            string userNo = WMSPDA.App_Start.WmsWebUserInfo.GetCurrentUser().UserNo;
            // Same check as CheckAlloPosition with SN, inventory code, quantity and the current
            // user number added. Qty is passed as text and also goes through EscapeSql.
            string ReturnMsg = WMSPDA.Business.SqlDBHelp.ExecuteScalar(string.Format("select dbo.Fun_PDACheckPostionCodePK('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')", EscapeSql(OriPositionCode), EscapeSql(ToPositionCode), EscapeSql(WorkType), EscapeSql(Flag), EscapeSql(SN), EscapeSql(CinvCode), EscapeSql(Qty), EscapeSql(userNo)));
            return Content(ReturnMsg);
        }

        /// <summary>
        /// 检查SN是否分配并且返回存货和存货数量
        /// </summary>
        /// <param name="SN"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckSNAllocatePK(string SN)
        {
            string userNo = WMSPDA.App_Start.WmsWebUserInfo.GetCurrentUser().UserNo;
            // The function's reply is expected as three '+'-separated parts: a quantity, an
            // inventory code and a position code.
            string ReturnMsg = WMSPDA.Business.SqlDBHelp.ExecuteScalar(string.Format("select dbo.Fun_GetInfo_FromSN('{0}','2')", EscapeSql(SN)));
            string Status = "0";
            decimal Qty = 0;
            SNInfo snInfo = new SNInfo();
            if (!string.IsNullOrEmpty(ReturnMsg))
            {
                // If the reply does not split into exactly three parts, Status stays "0" and the
                // failure branch runs. Because of this, collection[1] and collection[2] are read
                // only when three parts exist.
                string[] collection = ReturnMsg.Split('+');
                if (collection != null && collection.Count() == 3)
                {
                    Status = collection[0].ToString();
                    // The first part is both the status and the quantity. A value that is not
                    // numeric leaves Qty at 0 but still counts as success unless it is exactly
                    // "0". For example, "5+A01+P02" gives CinvCode "A01", CpositionCode "P02" and
                    // Qty "5.00".
                    decimal.TryParse(Status, out Qty);
                }
                if (Status == "0")
                {
                    // Note the inversion: the function's "0" means no allocation, and the client
                    // receives Status "1" together with the localized message.
                    snInfo.Status = "1";
                    snInfo.CinvCode = "";
                    snInfo.CpositionCode = "";
                    snInfo.Qty = "";
                    snInfo.Message = Resources.Lang.PDA_GetJson_CheckSNAllocatePK_ReturnMsg;
                }
                else
                {
                    snInfo.Status = "0";
                    snInfo.CinvCode = collection[1].ToString();
                    snInfo.CpositionCode = collection[2].ToString();
                    snInfo.Qty = Qty.ToString("f2");
                    snInfo.Message = "";
                }
            }
            else
            {
                // An empty or null reply gets the same failure payload as a zero quantity.
                snInfo.Status = "1";
                snInfo.CinvCode = "";
                snInfo.CpositionCode = "";
                snInfo.Qty = "";
                snInfo.Message = Resources.Lang.PDA_GetJson_CheckSNAllocatePK_ReturnMsg;
            }
            return Json(snInfo, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 根据用户获取权限
        /// </summary>
        /// <param name="UserNo"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult GetAccess(string UserNo)
        {
            // Relies on Login having stored CurrentUser in this session; without it, reading
            // userinfo.Language below throws.
            WmsWebUserInfo userinfo = (WmsWebUserInfo)this.Session["CurrentUser"];

            string PlatUrl = ConfigurationManager.AppSettings["RightUrl"] + "RightsAPI/GetBtnListByUserJson";
            string CompayNO = ConfigurationManager.AppSettings["CompayNO"];
            string ProjectNO = ConfigurationManager.AppSettings["ProjectNO"];
            // Unlike Login, the user number is inserted without URL encoding.
            string url = string.Format("{0}?userno={1}&companyno={2}&projectno={3}&language={4}", PlatUrl, UserNo, CompayNO, ProjectNO,userinfo.Language);
            try
            {
                var JsonObject = ExecuteGetUrl(url);
                // The reply text is passed to Json as a string, so the client receives it as a
                // JSON string value and must parse it again.
                return Json(JsonObject, JsonRequestBehavior.AllowGet);
            }
            catch (WebException ex1)
            {
                Regex r404 = new Regex("[^0-9]404[^0-9]", RegexOptions.Multiline);
                Match m = r404.Match(ex1.Message);
                
                // Any WebException, including a 404, yields the same error object with state set
                // to the name of ResultType.error.
                return Json(new { state = WMSPDA.Business.Base.Models.ResultType.error.ToString(), message = "获取模块失败。" }, JsonRequestBehavior.AllowGet);
            }

        }

        /// <summary>
        /// 根基编码获取配置
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult GetSysConfigByCode(string code, string cinvcide, string cticketode, string dtype)
        {
            SerialNO serialNo = new SerialNO();
            // Defaults: Flag "0" and Quantity "0.00" are returned unless the checks below succeed.
            serialNo.Flag = "0";
            serialNo.Quantity = "0.00";
            // A code missing from SYS_CONFIG gives null, which is not "1", so the default payload
            // is returned.
            if (db.SYS_CONFIG.Where(x => x.code == code).Select(x => x.config_value).FirstOrDefault() == "1")
            {
                WMSPDA.Business.Base.BaseQuery basequery = new WMSPDA.Business.Base.BaseQuery();
                DataTable dt = new DataTable();
                // Third argument "0" is passed here and "1" in GetNeedSerialNoCinvcodes; the two
                // calls share the ticket and type arguments.
                dt = basequery.GetNeedSerialNoCinvs(cticketode, dtype, "0");
                // Flag becomes "1" only when the first returned row has a non-empty cinvcode.
                if (dt != null && dt.Rows.Count > 0 && !string.IsNullOrEmpty(dt.Rows[0]["cinvcode"].ToString()))
                {
                    serialNo.Flag = "1";
                }
            }

            return Json(serialNo, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 获取箱唛序列号物料
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult GetNeedSerialNoCinvcodes(string code, string cinvcide, string cticketode, string dtype)
        {
            List<DropDownBO> datelist = new List<DropDownBO>();
            // Same SYS_CONFIG gate as GetSysConfigByCode; when it is off, an empty list is
            // returned.
            if (db.SYS_CONFIG.Where(x => x.code == code).Select(x => x.config_value).FirstOrDefault() == "1")
            {
                WMSPDA.Business.Base.BaseQuery basequery = new WMSPDA.Business.Base.BaseQuery();
                DataTable dt = new DataTable();
                dt = basequery.GetNeedSerialNoCinvs(cticketode, dtype, "1");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DropDownBO dataBO = new DropDownBO();
                    dataBO.text = dt.Rows[i]["cinvcode"].ToString();
                    // The quantity is parsed as a decimal and formatted with no decimals, for
                    // example "12.40" becomes "12". Text that is not numeric throws here.
                    dataBO.value = Convert.ToDecimal(dt.Rows[i]["quantity"].ToString()).ToString("f0");
                    datelist.Add(dataBO);
                }
            }

            return Json(datelist, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 获取AGV地码树
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult GetDropDownBO2()
        {
            WMSPDA.Business.Base.BaseQuery basequery = new WMSPDA.Business.Base.BaseQuery();
            string devicetype = string.Empty;
            // Picks the device type from two SYS_CONFIG switches. The RGV switch is checked first
            // and wins when both are "1"; if neither is "1", "LK" is used.
            SYS_CONFIG sysconfig_RGV = db.SYS_CONFIG.Where(x => x.code == "140111").FirstOrDefault();
            SYS_CONFIG sysconfig_CAR = db.SYS_CONFIG.Where(x => x.code == "140112").FirstOrDefault();
            if (sysconfig_RGV != null && sysconfig_RGV.config_value == "1")
            {
                devicetype = "RGV";
            }
            else if (sysconfig_CAR != null && sysconfig_CAR.config_value == "1")
            {
                devicetype = "CAR";
            }
            else
            {
                devicetype = "LK";
            }
            // Cranes and sites are both fetched for the same device type.
            System.Data.DataTable dtDevice = basequery.GetCrane(devicetype);
            System.Data.DataTable dtSiteInfo = basequery.GetSite(devicetype);

            List<Children1> craneNodes = new List<Children1>();
            // Builds a two-level tree: each crane becomes a node whose children are its sites.
            for (int i = 0; i < dtDevice.Rows.Count; i++)
            {
                Children1 craneNode = new Children1();
                craneNode.text = dtDevice.Rows[i]["cranename"].ToString();
                craneNode.value = dtDevice.Rows[i]["CRANEID"].ToString();
                List<DropDownBO> datelist = new List<DropDownBO>();

                for (int j = 0; j < dtSiteInfo.Rows.Count; j++)
                {
                    string CRANEID = dtSiteInfo.Rows[j]["CRANEID"].ToString();
                    // The query over dtDevice only confirms that the site's CRANEID equals the
                    // current crane's id. A site is therefore attached only to the crane whose id
                    // matches, and a site with no matching crane appears nowhere.
                    var result = dtDevice.AsEnumerable().Where(x => x.Field<string>("CRANEID").Equals(CRANEID) && x.Field<string>("CRANEID").Equals(craneNode.value));
                    if (result != null && result.Count() > 0 && dtSiteInfo.Rows[j]["CRANEID"].ToString().Equals(craneNode.value))
                    {
                        DropDownBO modelbo = new DropDownBO();
                        modelbo.text = dtSiteInfo.Rows[j]["SITENAME"].ToString();
                        modelbo.value = dtSiteInfo.Rows[j]["SITEID"].ToString();
                        datelist.Add(modelbo);
                    }
                }
                craneNode.children = datelist;
                craneNodes.Add(craneNode);
            }

            return Json(craneNodes, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 获取储位高度
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult GetDropDownBO1Height()
        {
            WMSPDA.Business.Base.BaseQuery basequery = new WMSPDA.Business.Base.BaseQuery();
            // A flat list of cargo-space types, with flag_name as text and flag_id as value.
            DataTable dt = basequery.GetCargospaceType();
            List<DropDownBO> datelist = new List<DropDownBO>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DropDownBO dataBO = new DropDownBO();
                dataBO.text = dt.Rows[i]["flag_name"].ToString();
                dataBO.value = dt.Rows[i]["flag_id"].ToString();
                datelist.Add(dataBO);
            }
            return Json(datelist, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 获取辅助码
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult GetAssitCode(string iacticketcode)
        {
            string userNo = WMSPDA.App_Start.WmsWebUserInfo.GetCurrentUser().UserNo;
            int DataCount = 0;
            // When SYS_CONFIG code "500002" is "1", a blank entry whose text and value are a
            // single space is listed first.
            SYS_CONFIG sysconfig = db.SYS_CONFIG.Where(x => x.code == "500002").FirstOrDefault();
            var dbdapper = new WMSPDA.Business.Base.Models.Dapper_PDA_V_InAssitDetails();
            dbdapper.asncticketcode = iacticketcode;
            dbdapper.cstatus = "2";
            // Reads only the first page, of PageSize rows, of details with status "2" for this ASN
            // ticket, then keeps distinct ticket codes. Rows past that page do not contribute
            // codes.
            var catecodelist = dapperquery.GetInAssitDetails(dbdapper, PageSize, 1, userNo, out DataCount).Select(x => x.cticketcode).Distinct().ToList();
            List<DropDownBO> datelist = new List<DropDownBO>();
            if (sysconfig != null && sysconfig.config_value == "1")
            {
                DropDownBO modelbo = new DropDownBO();
                modelbo.text = " ";
                modelbo.value = " ";
                datelist.Add(modelbo);
            }
            // Each distinct ticket code becomes an entry whose text and value are both the code.
            for (int i = 0; i < catecodelist.Count; i++)
            {
                DropDownBO modelbo = new DropDownBO();
                modelbo.text = catecodelist[i];
                modelbo.value = catecodelist[i];
                datelist.Add(modelbo);
            }
            return Json(datelist, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; for
            // example O'Neil becomes O''Neil. Null stays null, and string.Format then writes it as
            // an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
