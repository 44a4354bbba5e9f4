/*
 * Serves the handheld pages and JSON endpoints for outbound mixing orders (配料) and material
 * calling (叫料). Read actions build LINQ queries over V_PDA_OutMixedList header rows and
 * V_PDA_OutMixed_DList detail rows. Detail rows are keyed by the header ID plus their own IDS.
 * Each read applies filters, takes one page through GetPageSize with PageSize, and returns a view
 * or JSON. Write actions either run a stored-procedure wrapper and copy its ErrorMessage and
 * ReturnValue into an SPReturnInfo, or, on completion, update detail and header status in one
 * transaction on the shared db context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WMSPDA.App_Start;
using WMSPDA.Business;
using WMSPDA.Business.SP.ProcedureModel;
using WMSPDA.Common;
using WMSPDA.Model;
using WMSPDA.Repositories;
using System.Data.SqlClient;
using WMSPDA.Models;
using System.Web.UI.WebControls;
using System.IO;
using System.Data;

namespace WMSPDA.Controllers
{
    /// <summary>
    /// 配料单
    /// </summary>
    public class OutMixedController : WMSPDA.App_Start.ControllerBasePDA
    {
        /// <summary>
        /// 模块首页
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            return View();
        }

        #region  配料管理

        /// <summary>
        /// 出库配料管理
        /// </summary>
        /// <param name="UserNo"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult OutMixedList(string UserNo)
        {
            // ViewBag.UserNo and _UserNo both come from the logged-in session user through
            // WmsWebUserInfo, not from the UserNo argument.
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            //查询出所有出入库配料列表
            IGenericRepository<V_PDA_OutMixedList> MixedGenericRepository = new GenericRepository<V_PDA_OutMixedList>(db);
            // Rows are listed newest first by CREATERTIME, and only those whose flag_id is the
            // string "0" or "1" are kept. The filter is part of the query, so paging counts only
            // matching rows.
            var queryOutMixedList = MixedGenericRepository.Get().OrderByDescending(p => p.CREATERTIME).Where(p => p.flag_id.Equals("0") || p.flag_id.Equals("1"));           
            // The first load always renders page 1, and ViewBag.CurrendIndex records that page
            // number for the view.
            ViewBag.CurrendIndex = 1;
            List<V_PDA_OutMixedList> Result = GetPageSize(queryOutMixedList, PageSize, 1).ToList();
            return View("OutMixedList", Result);
        }

        /// <summary>
        /// 出库配料扫描管理
        /// </summary>
        /// <param name="UserNo"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult OutMixedScan(string UserNo)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            //查询出所有出入库配料列表
            IGenericRepository<V_PDA_OutMixedList> MixedGenericRepository = new GenericRepository<V_PDA_OutMixedList>(db);
            // Ordering by flag_id descending is a string ordering, so "1" rows come before "0"
            // rows. The status filter is the same as in OutMixedList.
            var queryOutMixedList = MixedGenericRepository.Get().OrderByDescending(p => p.flag_id).Where(p => p.flag_id.Equals("0") || p.flag_id.Equals("1"));

            //分页
            ViewBag.CurrendIndex = 1;
            List<V_PDA_OutMixedList> Result = GetPageSize(queryOutMixedList, PageSize, 1).ToList();
            return View("OutMixedScan", null);
        }
        /// <summary>
        /// 出库配料搜索
        /// </summary>
        /// <param name="txtType"></param>
        /// <param name="txtCode"></param>
        /// <param name="txtOutMixedCode"></param>
        /// <param name="txtCinvCode"></param>
        /// <param name="txtWO"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult OutMixedListSearch(string txtType, string txtCode, string txtOutMixedCode, string txtCinvCode, string txtWO, int CurrendIndex)
        {
            string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            //查询出所有出入库配料列表
            IGenericRepository<V_PDA_OutMixedList> MixedGenericRepository = new GenericRepository<V_PDA_OutMixedList>(db);
            // Where(p => true) changes the variable's type from an ordered query to a plain
            // filtered query. Without it, the conditional Where results below could not be
            // assigned back. No status filter is set here, so every flag_id is returned when
            // txtType is empty.
            var queryOutMixedList = MixedGenericRepository.Get().OrderByDescending(p => p.CREATERTIME).Where(p => true);
            if (!string.IsNullOrEmpty(txtType))
            {
                // Matches flag_id exactly against the dropdown value, for example "1". The "全部"
                // entry from GetAllCstatus sends an empty value, which skips this filter.
                queryOutMixedList = queryOutMixedList.Where(x => x.flag_id.ToString().Equals(txtType));
            }
            if (!string.IsNullOrEmpty(txtCode))
            {
                // The filters combine with AND, and each is a substring match. For example,
                // txtCode "123" matches ERPCODE "PO1234". Rows with a null or empty ERPCODE are
                // excluded once this filter is given.
                queryOutMixedList = queryOutMixedList.Where(x => !string.IsNullOrEmpty(x.ERPCODE) && x.ERPCODE.Contains(txtCode));
            }
            if (!string.IsNullOrEmpty(txtOutMixedCode))
            {
                // Same substring rule as above, applied to MIXEDCODE.
                queryOutMixedList = queryOutMixedList.Where(x => !string.IsNullOrEmpty(x.MIXEDCODE) && x.MIXEDCODE.Contains(txtOutMixedCode)); ;
            }
            if (!string.IsNullOrEmpty(txtCinvCode))
            {
                // Same substring rule, applied to the finished-goods code column fg_cinvcode.
                queryOutMixedList = queryOutMixedList.Where(x => !string.IsNullOrEmpty(x.fg_cinvcode) && x.fg_cinvcode.Contains(txtCinvCode)); ;
            }
            if (!string.IsNullOrEmpty(txtWO))
            {
                // Same substring rule, applied to the work-order column wo.
                queryOutMixedList = queryOutMixedList.Where(x => !string.IsNullOrEmpty(x.wo) && x.wo.Contains(txtWO)); ;
            }
            //分页
            ViewBag.CurrendIndex = CurrendIndex;
            // CurrendIndex is a non-nullable int, so MVC binding rejects a request that omits it
            // before this body runs. The requested page is taken from the filtered and ordered
            // query.
            List<V_PDA_OutMixedList> Result = GetPageSize(queryOutMixedList, PageSize, CurrendIndex).ToList();

            // AllowGet lets the page fetch this JSON with a plain GET request.
            return Json(Result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 查询所有出入库配料单状态
        /// </summary>
        /// <param name="flagType"></param>
        /// <returns></returns>
        public ActionResult GetAllCstatus(string flagType)
        {
            // Reads the status names for one flag_type from SYS_PARAMETER, sorted by flag_id, and
            // projects them to id/name pairs.
            IGenericRepository<SYS_PARAMETER> BaseGenericRep = new GenericRepository<SYS_PARAMETER>(db);
            var queryResults1 = (from p in BaseGenericRep.Get().Where(p => p.flag_type.Equals(flagType)).OrderBy(p => p.flag_id)
                                 select new { flagID = p.flag_id, flagName = p.flag_name });
            List<DropDownBO> dropDowns = new List<DropDownBO>();
            // The first entry has an empty value, so choosing it in the search forms means "no
            // status filter."
            dropDowns.Add(new DropDownBO()
            {
                text = "全部",
                value = ""
            });
            if (queryResults1 != null && queryResults1.Count() > 0)
            {
                foreach (var x in queryResults1)
                {
                    // Skips any flagID already in the list, keeping the first name seen for it.
                    // This also drops a parameter whose id is empty, because that id equals the
                    // "全部" entry's value.
                    if (!dropDowns.Exists(_ => _.value == x.flagID))
                    {
                        DropDownBO dropDownBO = new DropDownBO();
                        dropDownBO.text = x.flagName;
                        dropDownBO.value = x.flagID;
                        dropDowns.Add(dropDownBO);
                    }
                }
            }
            return Json(dropDowns, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 查询所有对应配料区域终点
        /// </summary>
        /// <param name="flagType"></param>
        /// <returns></returns>
        public ActionResult GetAllEndSite(string flagType)
        {
            // End sites are crane-config detail rows whose AGVSITETYPE is "1" or "2", ordered by
            // SITEID. The flagType argument does not affect the result.
            IGenericRepository<V_PDA_BASE_CRANECONFIG_DETIALList> PackRegionRep = new GenericRepository<V_PDA_BASE_CRANECONFIG_DETIALList>(db);
            var queryResults1 = (from p in PackRegionRep.Get().Where(p => p.AGVSITETYPE == "1" || p.AGVSITETYPE == "2").OrderBy(p => p.SITEID)
                                 select new { flagID = p.SITEID, flagName = p.SITENAME });
            List<DropDownBO> dropDowns = new List<DropDownBO>();
            // The placeholder entry has an empty value, so a site counts as selected only when a
            // non-empty SITEID is sent.
            dropDowns.Add(new DropDownBO()
            {
                text = "请选择终点",
                value = ""
            });
            if (queryResults1 != null && queryResults1.Count() > 0)
            {
                foreach (var x in queryResults1)
                {
                    // Duplicate SITEIDs are collapsed to the first SITENAME seen.
                    if (!dropDowns.Exists(_ => _.value == x.flagID))
                    {
                        DropDownBO dropDownBO = new DropDownBO();
                        dropDownBO.text = x.flagName;
                        dropDownBO.value = x.flagID;
                        dropDowns.Add(dropDownBO);
                    }
                }
            }
            return Json(dropDowns, JsonRequestBehavior.AllowGet);
        }
        //对应配料线终点
        public ActionResult GetAllEndLineSite(string flagType)
        {
            // Same dropdown as GetAllEndSite, but only sites whose AGVSITETYPE is "4" are offered.
            IGenericRepository<V_PDA_BASE_CRANECONFIG_DETIALList> PackRegionRep = new GenericRepository<V_PDA_BASE_CRANECONFIG_DETIALList>(db);
            var queryResults1 = (from p in PackRegionRep.Get().Where(p => p.AGVSITETYPE == "4").OrderBy(p => p.SITEID)
                                 select new { flagID = p.SITEID, flagName = p.SITENAME });
            List<DropDownBO> dropDowns = new List<DropDownBO>();
            dropDowns.Add(new DropDownBO()
            {
                text = "请选择终点",
                value = ""
            });
            if (queryResults1 != null && queryResults1.Count() > 0)
            {
                foreach (var x in queryResults1)
                {
                    if (!dropDowns.Exists(_ => _.value == x.flagID))
                    {
                        DropDownBO dropDownBO = new DropDownBO();
                        dropDownBO.text = x.flagName;
                        dropDownBO.value = x.flagID;
                        dropDowns.Add(dropDownBO);
                    }
                }
            }
            return Json(dropDowns, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 出库配料单编辑
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult OutMixedEdit(string id)
        {
            string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = _UserNo;
            IGenericRepository<V_PDA_OutMixedList> MixedGenericRepository = new GenericRepository<V_PDA_OutMixedList>(db);
            // Looks up the single header for this ID. If there is none, FirstOrDefault returns
            // null.
            var mixeds = MixedGenericRepository.Get().OrderByDescending(p => p.flag_id).FirstOrDefault(p => p.ID.Equals(id));
            var mixedList = new List<V_PDA_OutMixedList>();
            // The header is wrapped in a one-item list for the view model. When the ID is not
            // found, that list holds a single null entry.
            mixedList.Add(mixeds);
            ViewBag.ID = id;
            IGenericRepository<V_PDA_OutMixed_DList> Mixed_DGenericRepository = new GenericRepository<V_PDA_OutMixed_DList>(db);
            // The first page of this order's details, newest first, is paired with the header in a
            // Tuple for the OutMixedEdit view.
            var queryOutMixedDList = Mixed_DGenericRepository.Get().OrderByDescending(p => p.CREATERTIME).Where(p => p.ID.Equals(id));
            ViewBag.CurrendIndex = 1;
            var resultOut = GetPageSize(queryOutMixedDList, PageSize, 1);
            return View("OutMixedEdit", Tuple.Create(mixedList, resultOut.ToList()));
        }
        /// <summary>
        /// 配料单编辑搜索
        /// </summary>
        /// <param name="mixedID"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult OutMixedEditSearch(string mixedID, int CurrendIndex)
        {
            string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.ID = mixedID;
            //查询出所有出入库配料列表
            IGenericRepository<V_PDA_OutMixed_DList> Mixed_DGenericRepository = new GenericRepository<V_PDA_OutMixed_DList>(db);
            // Gives later pages of the same detail list that OutMixedEdit shows first, with the
            // same CREATERTIME ordering.
            var queryOutMixedList = Mixed_DGenericRepository.Get().OrderByDescending(p => p.CREATERTIME).Where(p => p.ID == mixedID);
            //分页
            ViewBag.CurrendIndex = CurrendIndex;
            List<V_PDA_OutMixed_DList> Result = GetPageSize(queryOutMixedList, PageSize, CurrendIndex).ToList();

            return Json(Result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 配料单编辑刷新
        /// </summary>
        /// <param name="mixedID"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult OutMixedEditTopRefresh(string mixedID, int CurrendIndex)
        {
            string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.ID = mixedID;
            //查询出所有出入库配料列表
            IGenericRepository<V_PDA_OutMixedList> MixedGenericRepository = new GenericRepository<V_PDA_OutMixedList>(db);
            // Returns the header row or rows for this ID, not the details, as a JSON list. This
            // lets the top section of the edit page be reloaded.
            var queryOutMixedList = MixedGenericRepository.Get().OrderByDescending(p => p.MIXEDCODE).Where(p => p.ID == mixedID);
            //分页
            ViewBag.CurrendIndex = CurrendIndex;
            List<V_PDA_OutMixedList> Result = GetPageSize(queryOutMixedList, PageSize, CurrendIndex).ToList();
            return Json(Result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 配料单移料刷新
        /// </summary>
        /// <param name="mixedID"></param>
        /// <param name="ids"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult OutMixedMoveTopRefresh(string mixedID,string ids, int CurrendIndex)
        {
            string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.ID = mixedID;
            //查询出所有出入库配料列表
            IGenericRepository<V_PDA_OutMixed_DList> Mixed_DGenericRepository = new GenericRepository<V_PDA_OutMixed_DList>(db);
            // Returns only the one detail row matching both the header ID and the detail IDS, as a
            // JSON list.
            var queryOutMixedList = Mixed_DGenericRepository.Get().OrderByDescending(p => p.MIXEDCODE).Where(p => p.ID == mixedID && p.IDS == ids);
            //分页
            ViewBag.CurrendIndex = CurrendIndex;
            List<V_PDA_OutMixed_DList> Result = GetPageSize(queryOutMixedList, PageSize, CurrendIndex).ToList();
            return Json(Result, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 检查配料单编号是否存在
        /// </summary>
        /// <param name="erpCode"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult CheckErpCode(string erpCode)
        {
            // All three fields start empty so the JSON always carries strings. ID stays empty when
            // the procedure throws.
            SPReturnInfo spReturnInfo = new SPReturnInfo();
            spReturnInfo.Info = string.Empty;
            spReturnInfo.Status = string.Empty;
            spReturnInfo.ID = string.Empty;
            try
            {
                // A fresh GUID is made for every call and passed to the procedure as P_GUID. On
                // success it is also returned to the caller in ID.
                string _QueryGUID = Guid.NewGuid().ToString();

                string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;

                //检查配料单并保存数据
                Proc_CheckErpCodeAndSaveOutMix proc = new Proc_CheckErpCodeAndSaveOutMix();
                proc.P_ErpCode = erpCode;
                proc.P_GUID = _QueryGUID;
                proc.P_UserNo = _UserNo;
                // The output fields are set to empty strings before Execute runs.
                proc.P_ReturnValue = "";
                //输出消息
                proc.INFOTEXT = "";

                //执行保存过程
                proc.Execute();
                // Info is copied from ErrorMessage even when the call succeeds. Status is the
                // procedure's ReturnValue as text.
                spReturnInfo.Info = proc.ErrorMessage;
                spReturnInfo.Status = proc.ReturnValue.ToString();
                spReturnInfo.ID = _QueryGUID;
            }
            catch (Exception e)
            {
                // Any exception becomes Status "1" with the exception message, so the client
                // always gets JSON back.
                spReturnInfo.Info = "保存发生异常!异常信息为：" + e.Message;
                spReturnInfo.Status = "1";
            }

            return Json(spReturnInfo, JsonRequestBehavior.AllowGet);
        }



        /// <summary>
        /// 配料单编辑完成
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult OutMixedSubmit(string id)
        {
            SPReturnInfo spReturnInfo = new SPReturnInfo();
            spReturnInfo.Info = string.Empty;
            spReturnInfo.Status = string.Empty;
            try
            {
                IGenericRepository<OUTMIXED> MixedGenericRepository = new GenericRepository<OUTMIXED>(db);
                // Looks for the header with this ID whose CSTATUS is already "2". Finding one
                // means the order is already complete and is rejected.
                var queryOutMixedList = MixedGenericRepository.Get().Where(x => x.ID == id && x.CSTATUS == "2").FirstOrDefault();

                if (queryOutMixedList == null)
                {
                    string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                    IGenericRepository<OUTMIXED_D> OutMixed_DGenericRepository = new GenericRepository<OUTMIXED_D>(db);
                    // The order must have at least one OUTMIXED_D row, or completion is refused.
                    if (OutMixed_DGenericRepository.Get().Where(x => x.ID == id).FirstOrDefault() != null)
                    {
                        // If any detail row has CSTATUS "5", the whole completion is refused and
                        // nothing is updated.
                        if (OutMixed_DGenericRepository.Get().Where(x => x.ID == id && x.CSTATUS == "5").FirstOrDefault() != null)
                        {
                            spReturnInfo.Info = "此配料单含有正在移料的明细，无法配料完成！保存失败！";
                            spReturnInfo.Status = "1";
                        }
                        else
                        {
                            // Both updates run in one transaction, so details and header change
                            // together. If an exception happens before Commit, disposing the
                            // transaction rolls back the detail update. For example, details "1"
                            // and "3" with header "1" all become "2" only if both statements
                            // succeed.
                            using (var tran = db.Database.BeginTransaction())
                            {
                                // The ID is passed as a SqlParameter rather than joined into the
                                // SQL text. Details are updated before the header.
                                db.Database.ExecuteSqlCommand("UPDATE OUTMIXED_D SET cstatus = '2' where ID = @ID;", new SqlParameter("@ID", id));
                                db.SaveChanges();

                                db.Database.ExecuteSqlCommand("UPDATE OUTMIXED SET cstatus = '2' where ID = @ID;", new SqlParameter("@ID", id));
                                db.SaveChanges();
                                tran.Commit();
                            }

                            // Status "0" is the success code the client sees. Every failure path
                            // here uses "1".
                            spReturnInfo.Info = "完成成功";
                            spReturnInfo.Status = "0";
                        }

                    }

                    else
                    {
                        spReturnInfo.Info = "此配料单无配料明细！保存失败！";
                        spReturnInfo.Status = "1";
                    }
                }
                else
                {
                    spReturnInfo.Info = "此配料单状态已为配料完成！保存失败！";
                    spReturnInfo.Status = "1";
                }
            }
            catch (Exception e)
            {
                spReturnInfo.Info = "保存发生异常!异常信息为：" + e.Message;
                spReturnInfo.Status = "1";
            }
            return Json(spReturnInfo, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 删除出库配料明细
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public ActionResult DeleteOutMixed_D(string ids)
        {
            // mesg stays empty unless something fails. The client reads an empty text reply as a
            // successful delete.
            string mesg = "";
            SPReturnInfo spReturnInfo = new SPReturnInfo();
            spReturnInfo.Info = string.Empty;
            spReturnInfo.Status = string.Empty;
            try
            {
                string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                // The delete runs in the PRC_OutMixed_D_Delete procedure, given the detail IDS and
                // the session user.
                PRC_OutMixed_D_Delete proc = new PRC_OutMixed_D_Delete();
                proc.P_OutMixed_IDS = ids;
                proc.P_UserNo = _UserNo;
                proc.Execute();
                spReturnInfo.Info = proc.ErrorMessage;
                spReturnInfo.Status = proc.ReturnValue.ToString();
                // Only ReturnValue "1" is turned into an error text. Any other return value
                // produces an empty reply.
                if (spReturnInfo.Status == "1")
                {
                    mesg = spReturnInfo.Info;
                }

            }
            catch (Exception e)
            {
                // Exceptions are reported as plain text with the "删除失败:" prefix, not as
                // SPReturnInfo JSON.
                mesg = "删除失败:" + e.Message;
            }

            // Returns plain text rather than JSON, unlike the other write actions.
            return Content(mesg);
        }

        /// <summary>
        /// 出库配料明细扫描
        /// </summary>
        /// <param name="userNo"></param>
        /// <param name="id"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [Authentication]
        [Route("OutMixed/OutMixedMoveTheCinvcode/{userNo}/{id}/{ids}")]
        public ActionResult OutMixedMoveTheCinvcode(string userNo,string id, string ids)
        {
            // id is the header ID and ids the detail IDS, both taken from the route path.
            // ViewBag.UserNo here comes from the route's userNo, not from the session.
            ViewBag.ID = id;  //mixedID
            ViewBag.IDS = ids;
            ViewBag.UserNo = userNo;
            //查询出所有出入库配料列表
            IGenericRepository<V_PDA_OutMixed_DList> Mixed_DGenericRepository = new GenericRepository<V_PDA_OutMixed_DList>(db);
            // Filters to one detail row and orders ascending by CREATERTIME, then takes page 1.
            var queryOutMixedList = Mixed_DGenericRepository.Get().Where(p => p.ID.Equals(id) && p.IDS == ids).OrderBy(p => p.CREATERTIME);
            //分页
            ViewBag.CurrendIndex = 1;
            List<V_PDA_OutMixed_DList> Result = GetPageSize(queryOutMixedList, PageSize, 1).ToList();
            // The model is a one-element Tuple around the list, matching what the
            // OutMixedMoveTheCinvcode view receives.
            return View("OutMixedMoveTheCinvcode", Tuple.Create(Result));
        }
        /// <summary>
        /// Saves one detail line by passing the pallet code, AGV site, order ID and session user to
        /// PRC_OutMixed_D_Save. Its result is relayed as SPReturnInfo.
        /// </summary>
        [HttpGet]
        public ActionResult OutMixedDetailSave(string palletCode, string agvSite, string mixedID)
        {
            SPReturnInfo spReturnInfo = new SPReturnInfo();
            spReturnInfo.Info = string.Empty;
            spReturnInfo.Status = string.Empty;
            try
            {
                string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                //保存出库配料单明细
                PRC_OutMixed_D_Save proc = new PRC_OutMixed_D_Save();
                proc.P_OutMixedID = mixedID;
                proc.P_PalletCode = palletCode;
                proc.P_AgvSite = agvSite;
                proc.P_UserNo = _UserNo;
                proc.Execute();
                spReturnInfo.Info = proc.ErrorMessage;
                // Status is the procedure's ReturnValue as text, and Info its ErrorMessage.
                spReturnInfo.Status = proc.ReturnValue.ToString();
            }
            catch (Exception e)
            {
                // An exception gives Status "1" with the exception text.
                spReturnInfo.Info = "保存发生异常!异常信息为：" + e.Message;
                spReturnInfo.Status = "1";
            }
            return Json(spReturnInfo, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Moves stock for one detail line (id plus ids) to the chosen endSite through
        /// PRC_OutMixed_MoveCinvcodeToDestination. pVal is passed unchanged as P_Value. Because
        /// pVal is a non-nullable int, a request without it fails binding before the try block
        /// runs.
        /// </summary>
        [HttpGet]
        public ActionResult MoveCinvcodeToDestination(string id,string ids,string endSite,int pVal)
        {
            SPReturnInfo spReturnInfo = new SPReturnInfo();
            spReturnInfo.Info = string.Empty;
            spReturnInfo.Status = string.Empty;
            try
            {
                string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                //移动库存到移送口
                PRC_OutMixed_MoveCinvcodeToDestination proc = new PRC_OutMixed_MoveCinvcodeToDestination();
                proc.P_OUTMixed_ID = id;
                proc.P_OUTMixed_IDS = ids;
                // endSite is the SITEID picked from GetAllEndSite or GetAllEndLineSite. The empty
                // placeholder value is passed on as is.
                proc.P_EndSite = endSite;
                proc.P_UserNo = _UserNo;
                proc.P_Value = pVal;
                proc.Execute();
                spReturnInfo.Info = proc.ErrorMessage;
                // The procedure's ReturnValue and ErrorMessage are relayed as Status and Info
                // without being checked here.
                spReturnInfo.Status = proc.ReturnValue.ToString();
            }
            catch (Exception e)
            {
                // Same exception handling as the other procedure calls: Status "1" with the
                // exception message.
                spReturnInfo.Info = "保存发生异常!异常信息为：" + e.Message;
                spReturnInfo.Status = "1";
            }
            return Json(spReturnInfo, JsonRequestBehavior.AllowGet);
        }

        #endregion 出库配料管理

        #region  叫料管理

        /// <summary>
        /// 叫料管理
        /// </summary>
        /// <param name="UserNo"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult CalledMaterialList(string UserNo)
        {
            // ViewBag.UserNo and _UserNo are set from the session user, as in OutMixedList.
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            //查询出所有出入库配料列表
            IGenericRepository<V_PDA_OutMixedList> MixedGenericRepository = new GenericRepository<V_PDA_OutMixedList>(db);
            // The calling list shows statuses "1", "2" and "3", ordered by flag_id descending, so
            // "3" rows come first. Page 1 is taken.
            var queryOutMixedList = MixedGenericRepository.Get().OrderByDescending(p => p.flag_id).Where(p => p.flag_id.Equals("1") || p.flag_id.Equals("2") || p.flag_id.Equals("3"));
            ViewBag.CurrendIndex = 1;
            List<V_PDA_OutMixedList> Result = GetPageSize(queryOutMixedList, PageSize, 1).ToList();
            return View("CalledMaterialList", Result);
        }

        /// <summary>
        /// 叫料管理搜索
        /// </summary>
        /// <param name="txtType"></param>
        /// <param name="txtCode"></param>
        /// <param name="txtOutMixedCode"></param>
        /// <param name="txtCinvCode"></param>
        /// <param name="txtWO"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        public ActionResult CalledMaterialListSearch(string txtType, string txtCode, string txtOutMixedCode, string txtCinvCode, string txtWO, int CurrendIndex)
        {
            string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            //查询出所有出入库配料列表
            IGenericRepository<V_PDA_OutMixedList> MixedGenericRepository = new GenericRepository<V_PDA_OutMixedList>(db);
            // Same filter chain as OutMixedListSearch, but ordered by flag_id. With no txtType,
            // rows of every status are returned, not just "1" to "3".
            var queryOutMixedList = MixedGenericRepository.Get().OrderByDescending(p => p.flag_id).Where(p => true);
            if (!string.IsNullOrEmpty(txtType))
            {
                // Exact flag_id match. An empty dropdown value skips this filter.
                queryOutMixedList = queryOutMixedList.Where(x => x.flag_id.ToString().Equals(txtType));
            }
            if (!string.IsNullOrEmpty(txtCode))
            {
                // Substring filters on ERPCODE, MIXEDCODE, fg_cinvcode and wo combine with AND.
                // Each one drops rows whose field is null or empty.
                queryOutMixedList = queryOutMixedList.Where(x => !string.IsNullOrEmpty(x.ERPCODE) && x.ERPCODE.Contains(txtCode));
            }
            if (!string.IsNullOrEmpty(txtOutMixedCode))
            {
                queryOutMixedList = queryOutMixedList.Where(x => !string.IsNullOrEmpty(x.MIXEDCODE) && x.MIXEDCODE.Contains(txtOutMixedCode)); ;
            }
            if (!string.IsNullOrEmpty(txtCinvCode))
            {
                queryOutMixedList = queryOutMixedList.Where(x => !string.IsNullOrEmpty(x.fg_cinvcode) && x.fg_cinvcode.Contains(txtCinvCode)); ;
            }
            if (!string.IsNullOrEmpty(txtWO))
            {
                queryOutMixedList = queryOutMixedList.Where(x => !string.IsNullOrEmpty(x.wo) && x.wo.Contains(txtWO)); ;
            }
            //分页
            ViewBag.CurrendIndex = CurrendIndex;
            // Returns the requested page of the filtered calling list as JSON.
            List<V_PDA_OutMixedList> Result = GetPageSize(queryOutMixedList, PageSize, CurrendIndex).ToList();

            return Json(Result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 叫料编辑
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [Authentication]
        [Route("OutMixed/CalledMaterial_DList/{id}")]
        public ActionResult CalledMaterial_DList(string id)
        {
            string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = _UserNo;
            IGenericRepository<V_PDA_OutMixedList> MixedGenericRepository = new GenericRepository<V_PDA_OutMixedList>(db);
            // Loads the header by ID. A missing ID leaves a null entry in the one-item list handed
            // to the view.
            var mixeds = MixedGenericRepository.Get().OrderByDescending(p => p.flag_id).FirstOrDefault(p => p.ID.Equals(id));
            var mixedList = new List<V_PDA_OutMixedList>();
            mixedList.Add(mixeds);
            ViewBag.ID = id;
            IGenericRepository<V_PDA_OutMixed_DList> Mixed_DGenericRepository = new GenericRepository<V_PDA_OutMixed_DList>(db);
            // Details here are ordered by flag_id descending, not by CREATERTIME as in
            // OutMixedEdit.
            var queryOutMixedDList = Mixed_DGenericRepository.Get().OrderByDescending(p => p.flag_id).Where(p => p.ID.Equals(id));
            ViewBag.CurrendIndex = 1;
            var resultOut = GetPageSize(queryOutMixedDList, PageSize, 1);
            // The model is a Tuple of the header list and the first detail page.
            return View("CalledMaterial_DList", Tuple.Create(mixedList, resultOut.ToList()));
        }

        /// <summary>
        /// 出库配料明细扫描
        /// </summary>
        /// <param name="UserNo"></param>
        /// <param name="id"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [Authentication]
        [Route("OutMixed/CalledMaterialEdit/{userNo}/{id}/{ids}")]
        public ActionResult CalledMaterialEdit(string UserNo,string id, string ids)
        {
            // The route carries userNo, but ViewBag.UserNo is set from the session user.
            string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.UserNo = _UserNo;
            ViewBag.ID = id;
            ViewBag.IDS = ids;
            //查询出所有出入库配料列表
            IGenericRepository<V_PDA_OutMixed_DList> Mixed_DGenericRepository = new GenericRepository<V_PDA_OutMixed_DList>(db);
            // Selects the single detail row for the header ID and detail IDS, ordered by flag_id.
            var queryOutMixedList = Mixed_DGenericRepository.Get().OrderByDescending(p => p.flag_id).Where(p => p.ID.Equals(id) && p.IDS == ids);
            //分页
            ViewBag.CurrendIndex = 1;
            List<V_PDA_OutMixed_DList> Result = GetPageSize(queryOutMixedList, PageSize, 1).ToList();
            // The model is a one-element Tuple around the list, matching what the
            // CalledMaterialEdit view receives.
            return View("CalledMaterialEdit", Tuple.Create(Result));
        }

        /// <summary>
        /// 叫料编辑搜索
        /// </summary>
        /// <param name="mixedID"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult CalledMaterialEditSearch(string mixedID, int CurrendIndex)
        {
            string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.ID = mixedID;
            //查询出所有出入库配料列表
            IGenericRepository<V_PDA_OutMixed_DList> Mixed_DGenericRepository = new GenericRepository<V_PDA_OutMixed_DList>(db);
            // Gives any page of the header's details, newest first by CREATERTIME.
            var queryOutMixedList = Mixed_DGenericRepository.Get().OrderByDescending(p => p.CREATERTIME).Where(p => p.ID == mixedID);
            //分页
            ViewBag.CurrendIndex = CurrendIndex;
            List<V_PDA_OutMixed_DList> Result = GetPageSize(queryOutMixedList, PageSize, CurrendIndex).ToList();

            return Json(Result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 叫料编辑刷新
        /// </summary>
        /// <param name="mixedID"></param>
        /// <param name="CurrendIndex"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult CalledMaterialEditTopRefresh(string mixedID, int CurrendIndex)
        {
            string _UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.ID = mixedID;
            //查询出所有出入库配料列表
            IGenericRepository<V_PDA_OutMixed_DList> Mixed_DGenericRepository = new GenericRepository<V_PDA_OutMixed_DList>(db);
            // Unlike OutMixedEditTopRefresh, this returns detail rows for the header ID, not the
            // header itself, ordered by MIXEDCODE.
            var queryOutMixedList = Mixed_DGenericRepository.Get().OrderByDescending(p => p.MIXEDCODE).Where(p => p.ID == mixedID);
            //分页
            ViewBag.CurrendIndex = CurrendIndex;
            // Returns the requested page of those detail rows as JSON.
            List<V_PDA_OutMixed_DList> Result = GetPageSize(queryOutMixedList, PageSize, CurrendIndex).ToList();
            return Json(Result, JsonRequestBehavior.AllowGet);
        }

        #endregion 叫料管理


    }
}
