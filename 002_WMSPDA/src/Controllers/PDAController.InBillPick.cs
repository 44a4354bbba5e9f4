/*
 * Serves the handheld inbound picking screens for the signed-in user. INBillPick renders a list
 * view of pick records for a receipt ticket, INBillLPickSearch and INEmtListSearch return further
 * pages of records as JSON, and INPickSave posts one scan through a stored-procedure wrapper. The
 * SYS_CONFIG row "120003" picks the path in both INBillPick and INPickSave: "1" selects the box
 * view and Proc_SaveStorageEmt, and anything else selects the ticket view and
 * Proc_SaveStorageEmtPallet. All actions share the controller's db context, and the list actions
 * use PageSize and GetPageSize.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WMSPDA.App_Start;
using WMSPDA.Model;
using WMSPDA.Business;
using WMSPDA.Business.Base;
using WMSPDA.Repositories;
using WMSPDA.Business.SP.ProcedureModel;
using System.IO;
using WMSPDA.Models;
using System.ServiceModel;
namespace WMSPDA.Controllers
{
    public partial class PDAController : ControllerBasePDA
    {


        /// <summary>
        /// Fills ViewBag with the ticket, ERP code, item code, user number and config flags, then
        /// chooses which view and record set to render.
        /// </summary>
        [Authentication]
        public ActionResult INBillPick(string cticket,string cerpcode,string cinvcode)
        {
            ViewBag.cticketCode = cticket;
            var strUserCode = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = strUserCode;
            ViewBag.erpcode = cerpcode;
            ViewBag.cinvcode = cinvcode;
            ViewBag.UnitConfigName = new BaseQuery().GetConfigSNName();
            // isremnant falls back to "0" when config row "145001" is missing or its value is
            // empty, so the view always gets a value.
            var remnantConfig = db.SYS_CONFIG.Where(x => x.code == "145001")
                .FirstOrDefault();
            if (remnantConfig != null && !string.IsNullOrEmpty(remnantConfig.config_value))
            {
                ViewBag.isremnant = remnantConfig.config_value;
            }else
            {
                ViewBag.isremnant = "0";
            }
            IGenericRepository<V_PDA_INEmtQueryList> repositorEMT = new GenericRepository<V_PDA_INEmtQueryList>(db);
            var Message=string.Empty;


            var isMultiOP = db.SYS_CONFIG.Where(x => x.code == "120003")
               .FirstOrDefault();
            // In multi-operation mode the box view lists records whose ticket, ERP code and user
            // match exactly, newest first, and the ASN lookup below is skipped.
            if (isMultiOP!=null && isMultiOP.config_value == "1")
            {
            return View("IN/INBillPickBOX", repositorEMT.Get().OrderByDescending(p => p.EMTTIME).Where(p => p.CTICKETCODE.Equals(cticket) && p.ERPCODE.Equals(cerpcode) && p.EMTUSERNO.Equals(strUserCode)));
            }
            // Single quotes are doubled so the ticket can sit inside the SQL string literal, and a
            // null ticket becomes an empty string; the pallet argument is empty here.
            string sqlstr = string.Format("select dbo.Get_InAsnCode('{0}','{1}')", (cticket ?? "").Replace("'", "''"), "");
            Message = SqlDBHelp.ExecuteScalar(sqlstr);
            // When the function returns text starting with "InAsn", records whose ticket contains
            // either the requested ticket or that returned code are listed. Contains is a
            // substring match, so ticket "A1" also matches "A12".
            if(Message.Trim().StartsWith("InAsn"))
            {
               return View("IN/INBillPick", repositorEMT.Get().OrderBy(p => p.EMTTIME).Where(p =>(p.CTICKETCODE.Contains(cticket)|| p.CTICKETCODE.Contains(Message)) && p.EMTUSERNO.Equals(strUserCode)));
            }
            else
            {
                return View("IN/INBillPick", repositorEMT.Get().OrderBy(p => p.EMTTIME).Where(p => p.CTICKETCODE.Contains(cticket) && p.EMTUSERNO.Equals(strUserCode)));
            }
           

        }
        /// <summary>
        /// 明细清单
        /// </summary>
        [Route("PDA/INEmtList/{cticket}/{cerpcode}")]
        public ActionResult INEmtList(string cticket, string cerpcode)
        {
         
            var strUserCode = WmsWebUserInfo.GetCurrentUser().UserNo;

            ViewBag.cticketCode = cticket;
            ViewBag.UserNo = strUserCode;
            ViewBag.erpcode = cerpcode;
            var repositorPickDetail = new GenericRepository<V_PDA_InEmtList>(db);
            // Both filters are substring matches and apply only when their argument is non-empty;
            // with both empty every row of the view is listed.
            var query = repositorPickDetail.Get().Select(p => p);
            if (!String.IsNullOrEmpty(cticket))
            {
                query = query.Where(x => !string.IsNullOrEmpty(x.cticketcode) && x.cticketcode.Contains(cticket));
            }
            if (!String.IsNullOrEmpty(cerpcode))
            {
                query = query.Where(x => !string.IsNullOrEmpty(x.cerpcode) && x.cerpcode.Contains(cerpcode));
            }
            // The first render always shows page 1, ordered by item code, wrapped in a one-item
            // Tuple as the view model.
            var MO = GetPageSize(query.OrderBy(p => p.cinvcode), PageSize, 1).ToList();



            return View("IN/INEmtList", Tuple.Create(MO.ToList()));
        }
        /// <summary>
        /// 明细清单查询
        /// </summary>
        public ActionResult INEmtListSearch(string txtType, string txtErpCode, string txtCticketCode,int CurrendIndex)
        {
            var strUserCode = WmsWebUserInfo.GetCurrentUser().UserNo;
            var repositorPickDetail = new GenericRepository<V_PDA_InEmtList>(db);
            // Where(p => true) turns the ordered query into a plain IQueryable so the conditional
            // Where calls below can be assigned back to it. Unlike INEmtList, these filters use
            // exact equality.
            var query = repositorPickDetail.Get().OrderBy(p => p.cinvcode).Where(p => true);
            if (!string.IsNullOrEmpty(txtErpCode))
            {
                query = query.Where(x => x.cerpcode.Equals(txtErpCode));
            }
            if (!string.IsNullOrEmpty(txtCticketCode))
            {
                query = query.Where(x => x.cticketcode.Equals(txtCticketCode));
            }
            ViewBag.CurrendIndex = CurrendIndex;
            // CurrendIndex is the page number handed to GetPageSize, and the page comes back as
            // JSON for the client to append.
            var MO = GetPageSize(query, PageSize, CurrendIndex).ToList();
            return Json(MO, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 查询入库通知单
        /// </summary>
        public ActionResult INBillLPickSearch(string id, int CurrendIndex,string cticketcode,string palltecode)
        {
            var strUserCode = WmsWebUserInfo.GetCurrentUser().UserNo;
           
            IGenericRepository<V_PDA_INEmtQueryList> repositorEMT = new GenericRepository<V_PDA_INEmtQueryList>(db);
            string Message = "";
            // Both the ticket and the pallet code are escaped and passed, so the returned code can
            // depend on the scanned pallet.
            string sqlstr = string.Format("select dbo.Get_InAsnCode('{0}','{1}')", (cticketcode ?? "").Replace("'", "''"), (palltecode ?? "").Replace("'", "''"));
            Message = SqlDBHelp.ExecuteScalar(sqlstr);
            IQueryable<V_PDA_INEmtQueryList> v_Query = null;
            // Uses the same "InAsn" branching as INBillPick, but orders by ticket and then time so
            // paging stays stable across tickets. The id argument, not cticketcode, is the text
            // that the records' tickets are matched against.
            if (Message.Trim().StartsWith("InAsn"))
            {
                v_Query = repositorEMT.Get().OrderBy(p => p.CTICKETCODE).ThenBy(p => p.EMTTIME).Where(p => (p.CTICKETCODE.Contains(id) || p.CTICKETCODE.Contains(Message))  && p.EMTUSERNO.Equals(strUserCode));
            }
            else
            {
                v_Query = repositorEMT.Get().OrderBy(p => p.CTICKETCODE).ThenBy(p => p.EMTTIME).Where(p => p.CTICKETCODE.Contains(id) && p.EMTUSERNO.Equals(strUserCode));
            }

            List<V_PDA_INEmtQueryList> MO = GetPageSize(v_Query, PageSize, CurrendIndex).ToList();
            ViewBag.CurrendIndex = CurrendIndex;
            return Json(MO, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Returns an SPReturnInfo as JSON with Info and Status; Status "1" is set for a missing
        /// ticket or an exception, and otherwise Status is the procedure's return value.
        /// </summary>
        [HttpGet]
        public ActionResult INPickSave(string id, string strSN, string vCinvcode, string vQty, string vPalledCode,string DateCode="")
        {
            SPReturnInfo m = new SPReturnInfo();
            m.Info = string.Empty;
            m.Status = string.Empty;

            try
            {
                var U = WmsWebUserInfo.GetCurrentUser();
                string strUserCode = U.UserNo;
                IGenericRepository<INASN> repository = new GenericRepository<INASN>(db);
                // The receipt header is looked up by exact ticket code; its ERP code and ticket,
                // not the client's, are passed to the procedure.
                var inasn = repository.Get().Where(x => x.cticketcode == id).FirstOrDefault();
                if (inasn != null)
                {
                    //是否多工序入库
                    bool muitIn =false;
                  
                  var isMultiOP = db.SYS_CONFIG.Where(x => x.code == "120003")
                .FirstOrDefault();
                    if (isMultiOP != null && isMultiOP.config_value == "1")
                    {
                        muitIn = true;
                    }
                    
                    if (muitIn)
                    {
                        // In multi-operation mode the scanned strSN is sent as the pallet code,
                        // vPalledCode is not used, and DateCode is passed through. vQty is
                        // converted directly, so an empty or non-numeric value throws and is
                        // reported by the catch below.
                        Proc_SaveStorageEmt proc_Restock = new Proc_SaveStorageEmt();
                        proc_Restock.P_ErpCode = inasn.cerpcode;
                        proc_Restock.P_CticketCode = inasn.cticketcode;
                        proc_Restock.P_PalledCode = strSN;
                        proc_Restock.P_CinvCode = vCinvcode.Trim();
                        proc_Restock.P_Qty = Convert.ToDecimal(vQty);
                        proc_Restock.P_UserNo = strUserCode;
                        proc_Restock.P_Crane = "";
                        proc_Restock.P_Site = "";
                        proc_Restock.P_DateCode = DateCode;
                        proc_Restock.Execute();
                        m.Info = proc_Restock.P_INFOTEXT;
                        m.Status = proc_Restock.P_ReturnValue.ToString();
                    }
                    else
                    {
                        // Here strSN is sent as the SN code and vPalledCode as the pallet. An
                        // empty vQty becomes 0, and DateCode is not sent.
                        Proc_SaveStorageEmtPallet proc_Restock = new Proc_SaveStorageEmtPallet();
                        proc_Restock.P_ErpCode = inasn.cerpcode;
                        proc_Restock.P_CticketCode = inasn.cticketcode;
                        proc_Restock.P_SNCode = strSN;
                        proc_Restock.P_PalledCode = vPalledCode;
                        proc_Restock.P_CinvCode = vCinvcode.Trim();
                        proc_Restock.P_Qty = vQty == "" ? Convert.ToDecimal("0.00") : Convert.ToDecimal(vQty);
                        proc_Restock.P_UserNo = strUserCode;
                        proc_Restock.P_Crane = "";
                        proc_Restock.P_Site = "";
                        proc_Restock.Execute();
                        m.Info = proc_Restock.P_INFOTEXT;
                        // The procedure's message and return value are passed to the client as
                        // they are; the controller does not read the status itself.
                        m.Status = proc_Restock.P_ReturnValue.ToString();
                    }


                }
                else
                {
                    m.Info = Resources.Lang.PDA_Common_Tips_DataExceptionSaveFailed;
                    m.Status = "1";
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed quantity conversion or a procedure error, is
                // turned into Status "1" with the exception message appended to the localized
                // prefix.
                m.Info = Resources.Lang.PDA_Common_Tips_SaveExceptionMsg + ex.Message;
                m.Status = "1";
            }

            return Json(m, JsonRequestBehavior.AllowGet);
        }
        
    }
}
