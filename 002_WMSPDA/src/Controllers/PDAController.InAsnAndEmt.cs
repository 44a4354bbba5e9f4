/*
 * Serves the PDA lists of inbound notices and EMT inbound tickets from database views, using the
 * controller's shared db context and its GetPageSize and PageSize paging. InAsnAndEMT loads the
 * first page of both lists in descending ticket order and renders one of two views.
 * InASNEmtListSearch narrows a combined view with optional filters and returns one page as JSON.
 * InBILLEmtList shows the signed-in user's detail lines for one ticket.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WMSPDA.App_Start;
using WMSPDA.Business;
using WMSPDA.Business.Base;
using WMSPDA.Model;
using WMSPDA.Repositories;

namespace WMSPDA.Controllers
{
    public partial class PDAController
    {
        [Authentication]
        public ActionResult InAsnAndEMT(string UserNo)
        {
            // The view receives the user number of the signed-in user; the UserNo argument is not
            // read.
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            var result = new GenericRepository<V_EMT_INASNList>(db).Get().OrderByDescending(p => p.CTICKETCODE);
            var resultemt = new GenericRepository<V_EMT_INEMTList>(db).Get().OrderByDescending(p => p.CTICKETCODE);
            ViewBag.CurrendIndex = 1;
            List<V_EMT_INASNList> getInASNStore = GetPageSize(result, PageSize, 1).ToList();
            List<V_EMT_INEMTList> getInEMTStore = GetPageSize(resultemt, PageSize, 1).ToList();
            ViewBag.UnitConfigName = new BaseQuery().GetConfigSNName();
            // Only a SYS_CONFIG row with code "120003" and value "1" selects the InAsnAndEMTBOX
            // view; a missing row or any other value falls back to InAsnAndEMT, and both views get
            // the same tuple of lists.
            var enablebox= db.SYS_CONFIG.Where(x => x.code == "120003").FirstOrDefault();
            if (enablebox!=null)
            {
                if (enablebox.config_value == "1")
                {
                    return View("IN/InAsnAndEMTBOX",  Tuple.Create(getInASNStore.ToList(), getInEMTStore.ToList()));
                }
            }
            return View("IN/InAsnAndEMT", Tuple.Create(getInASNStore.ToList(), getInEMTStore.ToList()));
        }

        //入库通知单、应发入库单列表
        public ActionResult InASNEmtListSearch(string txtType, string txtErpCode, string txtCticketCode, int CurrendIndex)
        {
            string UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;

            // The always-true Where turns the ordered query into a plain one, so the conditional
            // Where reassignments below type-check while the ordering is kept.
            var result = new GenericRepository<V_PDA_InAsnEmtList>(db).Get().OrderByDescending(p => p.CTICKETCODE).Where(p=>(true));
          
            // A null or empty filter is skipped, and each filter that is given adds an exact-match
            // condition; for example, with txtErpCode and txtType both set, a row must match both.
            if (!string.IsNullOrEmpty(txtErpCode))
            {
                result = result.Where(x => x.ERPCODE.Equals(txtErpCode));
            }
            if (!string.IsNullOrEmpty(txtCticketCode))
            {
                result = result.Where(x => x.CTICKETCODE.Equals(txtCticketCode));
            }
            if (!string.IsNullOrEmpty(txtType))
            {
                result = result.Where(x => x.itype.Equals(txtType));
            }
            ViewBag.CurrendIndex = CurrendIndex;
            List<V_PDA_InAsnEmtList> getInASNStore = GetPageSize(result, PageSize, CurrendIndex).ToList();

            return Json(getInASNStore, JsonRequestBehavior.AllowGet);
        }

        //应发入库单中的明细
        public ActionResult InBILLEmtList(string cAsnTicket)
        {
            string UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            // Rows are limited to the current user's EMTUSERNO and the exact ticket, ordered by
            // cstatus within the ticket, and only the first page is shown.
            var result = new GenericRepository<V_PDA_INEmtQueryList>(db).Get().OrderByDescending(p => p.CTICKETCODE).ThenBy(p => p.cstatus).Where(p => p.EMTUSERNO == UserNo && p.CTICKETCODE==cAsnTicket);
            ViewBag.CurrendIndex = 1;
            List<V_PDA_INEmtQueryList> getInASNStore = GetPageSize(result, PageSize, 1).ToList();
            return View("IN/INBillPick", getInASNStore);

        }
    }
}
