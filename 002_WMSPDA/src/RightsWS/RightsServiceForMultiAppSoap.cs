namespace WMSPDA.RightsWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RightsWS.RightsServiceForMultiAppSoap")]
    public interface RightsServiceForMultiAppSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateStyle", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool UpdateStyle(string userNo, string extend1, string extend2, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateStyle", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> UpdateStyleAsync(string userNo, string extend1, string extend2, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangePassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ChangePassword(string userNo, string oldPassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangePassword", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ChangePasswordAsync(string userNo, string oldPassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNavigatorMenuByApp", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetNavigatorMenuByApp(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNavigatorMenuByApp", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetNavigatorMenuByAppAsync(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTopLevelMenu", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetTopLevelMenu(decimal parentID, string userNo, string guid, string appNo, string[] powerList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTopLevelMenu", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTopLevelMenuAsync(decimal parentID, string userNo, string guid, string appNo, string[] powerList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNavigatorMenu", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetNavigatorMenu(decimal parentID, string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNavigatorMenu", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetNavigatorMenuAsync(decimal parentID, string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsLoginedToSSO", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsLoginedToSSO(string userNo, string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsLoginedToSSO", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> IsLoginedToSSOAsync(string userNo, string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFunctions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetFunctions(string modelNo, bool isAuthorized, string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFunctions", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetFunctionsAsync(string modelNo, bool isAuthorized, string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetModule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetModule(decimal id, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetModule", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetModuleAsync(decimal id, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAppList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetAppList(string guid, string userNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAppList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetAppListAsync(string guid, string userNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LoginToApp", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable LoginToApp(string userNo, string password, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LoginToApp", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> LoginToAppAsync(string userNo, string password, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserFunList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetUserFunList(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserFunList", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetUserFunListAsync(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserListByRole", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetUserListByRole(string userNo, string guid, string appNo, string roleNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserListByRole", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetUserListByRoleAsync(string userNo, string guid, string appNo, string roleNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetOtherUserInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetOtherUserInfo(string userNo, string guid, string appNo, string otherUserNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetOtherUserInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetOtherUserInfoAsync(string userNo, string guid, string appNo, string otherUserNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRoleList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetRoleList(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRoleList", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetRoleListAsync(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBeProxyUsers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetBeProxyUsers(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBeProxyUsers", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetBeProxyUsersAsync(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBeProxyRoles", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetBeProxyRoles(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBeProxyRoles", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetBeProxyRolesAsync(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBeProxyFuncs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetBeProxyFuncs(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBeProxyFuncs", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetBeProxyFuncsAsync(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetChildDeptList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetChildDeptList(string guid, string appNo, string deptNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetChildDeptList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetChildDeptListAsync(string guid, string appNo, string deptNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserListByRole_Old", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetUserListByRole_Old(string guid, string appNo, string roleNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserListByRole_Old", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetUserListByRole_OldAsync(string guid, string appNo, string roleNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDeptInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetDeptInfo(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDeptInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetDeptInfoAsync(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetUserInfo(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetUserInfoAsync(string userNo, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetUserList(string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetUserListAsync(string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserListByDept", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetUserListByDept(string guid, string appNo, string deptNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserListByDept", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetUserListByDeptAsync(string guid, string appNo, string deptNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPowerMenuByUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetPowerMenuByUser(string userNo, string guid, string appNo, bool needProxyMenu);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPowerMenuByUser", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetPowerMenuByUserAsync(string userNo, string guid, string appNo, bool needProxyMenu);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPowerSubFunByUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetPowerSubFunByUser(string userNo, string guid, string appNo, bool needProxySubFun);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPowerSubFunByUser", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetPowerSubFunByUserAsync(string userNo, string guid, string appNo, bool needProxySubFun);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetABooksByAppNo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetABooksByAppNo(string appNo, string userNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetABooksByAppNo", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetABooksByAppNoAsync(string appNo, string userNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserDataAuthScript", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetUserDataAuthScript(string userNo, string guid, string appNo, string functionNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserDataAuthScript", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetUserDataAuthScriptAsync(string userNo, string guid, string appNo, string functionNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserDataAuthLists", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetUserDataAuthLists(string userNo, string appNo, string functionNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserDataAuthLists", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetUserDataAuthListsAsync(string userNo, string appNo, string functionNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserDataAuthListsByHierNo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetUserDataAuthListsByHierNo(string userNo, string appNo, string functionNo, string hierNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserDataAuthListsByHierNo", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetUserDataAuthListsByHierNoAsync(string userNo, string appNo, string functionNo, string hierNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPFunNoByMenu", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetPFunNoByMenu(decimal MenuId, string guid, string appNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPFunNoByMenu", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetPFunNoByMenuAsync(decimal MenuId, string guid, string appNo);
    }
}
