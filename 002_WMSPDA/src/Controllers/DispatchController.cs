/*
 * Serves a handheld call-car screen. It has one page action, two JSON lookups that build
 * line-to-site trees for picking a source and a destination, and one action that sends a pallet
 * move to a stored procedure. Both lookups read two SYS_CONFIG flags to choose a device type, then
 * pass it to DapperBaseQuery to load lines and sites for that type. The destination lookup takes
 * the id of the chosen source site, so the client calls GetFromStations first. The create action
 * returns an SPReturnBO holding the procedure's return value and message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using WMSPDA.App_Start;
using WMSPDA.Business.Base;
using WMSPDA.Business.Base.Models;
using WMSPDA.Business.SP.ProcedureModel;
using WMSPDA.Model;
using WMSPDA.Models;

namespace WMSPDA.Controllers
{
    /// <summary>
    /// 调度管理
    /// </summary>
    public class DispatchController : ControllerBasePDA
    {
       [Authentication]
       public ActionResult NewCallCar()
       {
           // The page reads the logged-in user's number from ViewBag.UserNo.
           ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
           return View();
       }


       [HttpGet]
       public ActionResult GetFromStations()
       {
           BaseQuery baseQuery = new BaseQuery();


           string deviceType = string.Empty;

           //读取配置
           SYS_CONFIG rgvConfig = db.SYS_CONFIG.Where(x => x.code == "140111").FirstOrDefault();
           SYS_CONFIG carConfig = db.SYS_CONFIG.Where(x => x.code == "140112").FirstOrDefault();

           // The RGV flag is checked first, so if both codes hold "1" the type is "RGV". If
           // neither does, deviceType stays empty and the queries still run with that empty
           // string.
           if (rgvConfig != null && rgvConfig.config_value == "1")
           {
               deviceType = "RGV";
           }
           else if (carConfig != null && carConfig.config_value == "1")
           {
               deviceType = "CAR";
           }

           List<Base_Craneconfig> lines = new DapperBaseQuery().GetLinesByType(deviceType);
           List<Base_Craneconfig_Detail> sites = new DapperBaseQuery().GetSitesByType(deviceType);

           List<Children1> lineNodes = new List<Children1>();

           foreach (var line in lines)
           {
               Children1 lineNode = new Children1();
               lineNode.text = line.CRANENAME;
               lineNode.value = line.CRANEID;
               // Source sites must belong to this line, have SITETYPE "1" or "3" and have an empty
               // RELATIONSITE. For example, a site with SITETYPE "2" on this line is left out.
               List<DropDownBO> siteItems = new List<DropDownBO>();

               //0输送线，1储位，2提升机，3堆垛机   判断fromsite   out
               List<Base_Craneconfig_Detail> child = sites.Where(x => x.CRANEID == line.CRANEID && (x.SITETYPE == "1" || x.SITETYPE == "3") && string.IsNullOrEmpty(x.RELATIONSITE)).ToList();
               // A line is added only if it has at least one qualifying site, so the client never
               // gets a line with no children.
               if (child != null && child.Any())
               {
                   foreach (Base_Craneconfig_Detail item in child)
                   {
                       DropDownBO siteItem = new DropDownBO();
                       siteItem.text = item.SITENAME;
                       // The site ID becomes the option value, and the client sends it back as
                       // siteid to GetToStations.
                       siteItem.value = item.ID;
                       siteItems.Add(siteItem);   
                   }

                   lineNode.children = siteItems;
                   lineNodes.Add(lineNode);
               }
           }

           return Json(lineNodes, JsonRequestBehavior.AllowGet);
       }

       [HttpGet]
       public ActionResult GetToStations(string siteid)
       {
           List<Children1> lineNodes = new List<Children1>();

           // If no site matches siteid, the model is null, no queries run and an empty list is
           // returned.
           Base_Craneconfig_Detail model = new DapperBaseQuery().GetSiteById(siteid);

           if (model != null)
           {
               string deviceType = string.Empty;
               //读取配置
               SYS_CONFIG rgvConfig = db.SYS_CONFIG.Where(x => x.code == "140111").FirstOrDefault();
               SYS_CONFIG carConfig = db.SYS_CONFIG.Where(x => x.code == "140112").FirstOrDefault();

               if (rgvConfig != null && rgvConfig.config_value == "1")
               {
                   deviceType = "RGV";
               }
               else if (carConfig != null && carConfig.config_value == "1")
               {
                   deviceType = "CAR";
               }
               //当前楼层
               string currentLouCen = model.STOREY;

               List<Base_Craneconfig> lines = new DapperBaseQuery().GetLinesByType(deviceType);
               List<Base_Craneconfig_Detail> sites = new DapperBaseQuery().GetSitesByType(deviceType);


               foreach (var line in lines)
               {
                   Children1 lineNode = new Children1();
                   lineNode.text = line.CRANENAME;
                   lineNode.value = line.CRANEID;
                   // Destination sites must have SITETYPE "2" or "3", an empty RELATIONSITE and a
                   // storey other than the source's. For example, with a source on storey "3",
                   // every storey-"3" site is left out.
                   List<DropDownBO> siteItems = new List<DropDownBO>();

                   //0输送线，1储位，2提升机，3堆垛机   判断tosite
                   List<Base_Craneconfig_Detail> child = sites.Where(x => x.CRANEID == line.CRANEID && (x.SITETYPE == "2" || x.SITETYPE == "3") && string.IsNullOrEmpty(x.RELATIONSITE) && x.STOREY != currentLouCen).ToList();
                   if (child != null && child.Any())
                   {
                       foreach (Base_Craneconfig_Detail item in child)
                       {
                           DropDownBO siteItem = new DropDownBO();
                           siteItem.text = item.SITENAME;
                           siteItem.value = item.ID;
                           siteItems.Add(siteItem);
                       }

                       lineNode.children = siteItems;
                       lineNodes.Add(lineNode);
                   }
               }
           }

           return Json(lineNodes, JsonRequestBehavior.AllowGet);
       }


       [HttpGet]
       public ActionResult CreateCallCar(string palletcode, string fromsite, string tosite)
       {
           SPReturnBO model = new SPReturnBO();

           // All three arguments must be non-empty. If any is missing, the procedure is skipped
           // and ReturnValue "1" is sent back with an error message.
           if (!string.IsNullOrEmpty(palletcode) && !string.IsNullOrEmpty(fromsite) && !string.IsNullOrEmpty(tosite))
           {
               PROC_CreateSiteToSite itemProc = new PROC_CreateSiteToSite();
               itemProc.P_PalletCode = palletcode;
               itemProc.P_FromSite = fromsite;
               itemProc.P_ToSite = tosite;
               // The login user comes from the current session, not from the request.
               itemProc.P_LoginUser = WmsWebUserInfo.GetCurrentUser().UserNo;

               itemProc.Execute();

               // The output fields are read only after Execute has filled them.
               model.ErrorMessage = itemProc.P_ReturnMsg;
               // The numeric return value is sent back as a string.
               model.ReturnValue = itemProc.P_ReturnValue.ToString();
           }
           else
           {
               model.ReturnValue = "1";
               model.ErrorMessage = "参数异常";
           }
           return Json(model, JsonRequestBehavior.AllowGet);
       }
    }
}
