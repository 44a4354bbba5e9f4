namespace WMSPDA.RightsWS {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RightsServiceForMultiAppSoapClient : System.ServiceModel.ClientBase<RightsServiceForMultiAppSoap>, RightsServiceForMultiAppSoap {
        
        public RightsServiceForMultiAppSoapClient() {
        }
        
        public RightsServiceForMultiAppSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RightsServiceForMultiAppSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RightsServiceForMultiAppSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RightsServiceForMultiAppSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool UpdateStyle(string userNo, string extend1, string extend2, string guid, string appNo) {
            return base.Channel.UpdateStyle(userNo, extend1, extend2, guid, appNo);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateStyleAsync(string userNo, string extend1, string extend2, string guid, string appNo) {
            return base.Channel.UpdateStyleAsync(userNo, extend1, extend2, guid, appNo);
        }
        
        public string ChangePassword(string userNo, string oldPassword, string newPassword) {
            return base.Channel.ChangePassword(userNo, oldPassword, newPassword);
        }
        
        public System.Threading.Tasks.Task<string> ChangePasswordAsync(string userNo, string oldPassword, string newPassword) {
            return base.Channel.ChangePasswordAsync(userNo, oldPassword, newPassword);
        }
        
        public System.Data.DataTable GetNavigatorMenuByApp(string userNo, string guid, string appNo) {
            return base.Channel.GetNavigatorMenuByApp(userNo, guid, appNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetNavigatorMenuByAppAsync(string userNo, string guid, string appNo) {
            return base.Channel.GetNavigatorMenuByAppAsync(userNo, guid, appNo);
        }
        
        public System.Data.DataTable GetTopLevelMenu(decimal parentID, string userNo, string guid, string appNo, string[] powerList) {
            return base.Channel.GetTopLevelMenu(parentID, userNo, guid, appNo, powerList);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTopLevelMenuAsync(decimal parentID, string userNo, string guid, string appNo, string[] powerList) {
            return base.Channel.GetTopLevelMenuAsync(parentID, userNo, guid, appNo, powerList);
        }
        
        public System.Data.DataTable GetNavigatorMenu(decimal parentID, string userNo, string guid, string appNo) {
            return base.Channel.GetNavigatorMenu(parentID, userNo, guid, appNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetNavigatorMenuAsync(decimal parentID, string userNo, string guid, string appNo) {
            return base.Channel.GetNavigatorMenuAsync(parentID, userNo, guid, appNo);
        }
        
        public bool IsLoginedToSSO(string userNo, string guid) {
            return base.Channel.IsLoginedToSSO(userNo, guid);
        }
        
        public System.Threading.Tasks.Task<bool> IsLoginedToSSOAsync(string userNo, string guid) {
            return base.Channel.IsLoginedToSSOAsync(userNo, guid);
        }
        
        public System.Data.DataTable GetFunctions(string modelNo, bool isAuthorized, string userNo, string guid, string appNo) {
            return base.Channel.GetFunctions(modelNo, isAuthorized, userNo, guid, appNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetFunctionsAsync(string modelNo, bool isAuthorized, string userNo, string guid, string appNo) {
            return base.Channel.GetFunctionsAsync(modelNo, isAuthorized, userNo, guid, appNo);
        }
        
        public System.Data.DataTable GetModule(decimal id, string guid, string appNo) {
            return base.Channel.GetModule(id, guid, appNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetModuleAsync(decimal id, string guid, string appNo) {
            return base.Channel.GetModuleAsync(id, guid, appNo);
        }
        
        public System.Data.DataTable GetAppList(string guid, string userNo) {
            return base.Channel.GetAppList(guid, userNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetAppListAsync(string guid, string userNo) {
            return base.Channel.GetAppListAsync(guid, userNo);
        }
        
        public System.Data.DataTable LoginToApp(string userNo, string password, string appNo) {
            return base.Channel.LoginToApp(userNo, password, appNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> LoginToAppAsync(string userNo, string password, string appNo) {
            return base.Channel.LoginToAppAsync(userNo, password, appNo);
        }
        
        public string[] GetUserFunList(string userNo, string guid, string appNo) {
            return base.Channel.GetUserFunList(userNo, guid, appNo);
        }
        
        public System.Threading.Tasks.Task<string[]> GetUserFunListAsync(string userNo, string guid, string appNo) {
            return base.Channel.GetUserFunListAsync(userNo, guid, appNo);
        }
        
        public System.Data.DataTable GetUserListByRole(string userNo, string guid, string appNo, string roleNo) {
            return base.Channel.GetUserListByRole(userNo, guid, appNo, roleNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetUserListByRoleAsync(string userNo, string guid, string appNo, string roleNo) {
            return base.Channel.GetUserListByRoleAsync(userNo, guid, appNo, roleNo);
        }
        
        public System.Data.DataTable GetOtherUserInfo(string userNo, string guid, string appNo, string otherUserNo) {
            return base.Channel.GetOtherUserInfo(userNo, guid, appNo, otherUserNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetOtherUserInfoAsync(string userNo, string guid, string appNo, string otherUserNo) {
            return base.Channel.GetOtherUserInfoAsync(userNo, guid, appNo, otherUserNo);
        }
        
        public string[] GetRoleList(string userNo, string guid, string appNo) {
            return base.Channel.GetRoleList(userNo, guid, appNo);
        }
        
        public System.Threading.Tasks.Task<string[]> GetRoleListAsync(string userNo, string guid, string appNo) {
            return base.Channel.GetRoleListAsync(userNo, guid, appNo);
        }
        
        public string[] GetBeProxyUsers(string userNo, string guid, string appNo) {
            return base.Channel.GetBeProxyUsers(userNo, guid, appNo);
        }
        
        public System.Threading.Tasks.Task<string[]> GetBeProxyUsersAsync(string userNo, string guid, string appNo) {
            return base.Channel.GetBeProxyUsersAsync(userNo, guid, appNo);
        }
        
        public string[] GetBeProxyRoles(string userNo, string guid, string appNo) {
            return base.Channel.GetBeProxyRoles(userNo, guid, appNo);
        }
        
        public System.Threading.Tasks.Task<string[]> GetBeProxyRolesAsync(string userNo, string guid, string appNo) {
            return base.Channel.GetBeProxyRolesAsync(userNo, guid, appNo);
        }
        
        public string[] GetBeProxyFuncs(string userNo, string guid, string appNo) {
            return base.Channel.GetBeProxyFuncs(userNo, guid, appNo);
        }
        
        public System.Threading.Tasks.Task<string[]> GetBeProxyFuncsAsync(string userNo, string guid, string appNo) {
            return base.Channel.GetBeProxyFuncsAsync(userNo, guid, appNo);
        }
        
        public System.Data.DataTable GetChildDeptList(string guid, string appNo, string deptNo) {
            return base.Channel.GetChildDeptList(guid, appNo, deptNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetChildDeptListAsync(string guid, string appNo, string deptNo) {
            return base.Channel.GetChildDeptListAsync(guid, appNo, deptNo);
        }
        
        public System.Data.DataTable GetUserListByRole_Old(string guid, string appNo, string roleNo) {
            return base.Channel.GetUserListByRole_Old(guid, appNo, roleNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetUserListByRole_OldAsync(string guid, string appNo, string roleNo) {
            return base.Channel.GetUserListByRole_OldAsync(guid, appNo, roleNo);
        }
        
        public System.Data.DataTable GetDeptInfo(string userNo, string guid, string appNo) {
            return base.Channel.GetDeptInfo(userNo, guid, appNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetDeptInfoAsync(string userNo, string guid, string appNo) {
            return base.Channel.GetDeptInfoAsync(userNo, guid, appNo);
        }
        
        public System.Data.DataTable GetUserInfo(string userNo, string guid, string appNo) {
            return base.Channel.GetUserInfo(userNo, guid, appNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetUserInfoAsync(string userNo, string guid, string appNo) {
            return base.Channel.GetUserInfoAsync(userNo, guid, appNo);
        }
        
        public System.Data.DataTable GetUserList(string guid, string appNo) {
            return base.Channel.GetUserList(guid, appNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetUserListAsync(string guid, string appNo) {
            return base.Channel.GetUserListAsync(guid, appNo);
        }
        
        public System.Data.DataTable GetUserListByDept(string guid, string appNo, string deptNo) {
            return base.Channel.GetUserListByDept(guid, appNo, deptNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetUserListByDeptAsync(string guid, string appNo, string deptNo) {
            return base.Channel.GetUserListByDeptAsync(guid, appNo, deptNo);
        }
        
        public System.Data.DataTable GetPowerMenuByUser(string userNo, string guid, string appNo, bool needProxyMenu) {
            return base.Channel.GetPowerMenuByUser(userNo, guid, appNo, needProxyMenu);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetPowerMenuByUserAsync(string userNo, string guid, string appNo, bool needProxyMenu) {
            return base.Channel.GetPowerMenuByUserAsync(userNo, guid, appNo, needProxyMenu);
        }
        
        public System.Data.DataTable GetPowerSubFunByUser(string userNo, string guid, string appNo, bool needProxySubFun) {
            return base.Channel.GetPowerSubFunByUser(userNo, guid, appNo, needProxySubFun);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetPowerSubFunByUserAsync(string userNo, string guid, string appNo, bool needProxySubFun) {
            return base.Channel.GetPowerSubFunByUserAsync(userNo, guid, appNo, needProxySubFun);
        }
        
        public System.Data.DataTable GetABooksByAppNo(string appNo, string userNo) {
            return base.Channel.GetABooksByAppNo(appNo, userNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetABooksByAppNoAsync(string appNo, string userNo) {
            return base.Channel.GetABooksByAppNoAsync(appNo, userNo);
        }
        
        public string GetUserDataAuthScript(string userNo, string guid, string appNo, string functionNo) {
            return base.Channel.GetUserDataAuthScript(userNo, guid, appNo, functionNo);
        }
        
        public System.Threading.Tasks.Task<string> GetUserDataAuthScriptAsync(string userNo, string guid, string appNo, string functionNo) {
            return base.Channel.GetUserDataAuthScriptAsync(userNo, guid, appNo, functionNo);
        }
        
        public System.Data.DataTable GetUserDataAuthLists(string userNo, string appNo, string functionNo) {
            return base.Channel.GetUserDataAuthLists(userNo, appNo, functionNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetUserDataAuthListsAsync(string userNo, string appNo, string functionNo) {
            return base.Channel.GetUserDataAuthListsAsync(userNo, appNo, functionNo);
        }
        
        public System.Data.DataTable GetUserDataAuthListsByHierNo(string userNo, string appNo, string functionNo, string hierNo) {
            return base.Channel.GetUserDataAuthListsByHierNo(userNo, appNo, functionNo, hierNo);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetUserDataAuthListsByHierNoAsync(string userNo, string appNo, string functionNo, string hierNo) {
            return base.Channel.GetUserDataAuthListsByHierNoAsync(userNo, appNo, functionNo, hierNo);
        }
        
        public string GetPFunNoByMenu(decimal MenuId, string guid, string appNo) {
            return base.Channel.GetPFunNoByMenu(MenuId, guid, appNo);
        }
        
        public System.Threading.Tasks.Task<string> GetPFunNoByMenuAsync(decimal MenuId, string guid, string appNo) {
            return base.Channel.GetPFunNoByMenuAsync(MenuId, guid, appNo);
        }
    }
}
