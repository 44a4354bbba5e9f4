namespace WMSPDA.PDAService {
    using System.Data;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WMSPDAWebServiceSoapClient : System.ServiceModel.ClientBase<WMSPDAWebServiceSoap>, WMSPDAWebServiceSoap {
        
        public WMSPDAWebServiceSoapClient() {
        }
        
        public WMSPDAWebServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WMSPDAWebServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WMSPDAWebServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WMSPDAWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string Login(string UserName, string Pwd) {
            return base.Channel.Login(UserName, Pwd);
        }
        
        public System.Threading.Tasks.Task<string> LoginAsync(string UserName, string Pwd) {
            return base.Channel.LoginAsync(UserName, Pwd);
        }
        
        public System.Data.DataTable ExecuteDataTable(string strSql) {
            return base.Channel.ExecuteDataTable(strSql);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> ExecuteDataTableAsync(string strSql) {
            return base.Channel.ExecuteDataTableAsync(strSql);
        }
        
        public object ExecuteScalar(string strSql) {
            return base.Channel.ExecuteScalar(strSql);
        }
        
        public System.Threading.Tasks.Task<object> ExecuteScalarAsync(string strSql) {
            return base.Channel.ExecuteScalarAsync(strSql);
        }
        
        public int ExecuteNonQuery(string strSql) {
            return base.Channel.ExecuteNonQuery(strSql);
        }
        
        public System.Threading.Tasks.Task<int> ExecuteNonQueryAsync(string strSql) {
            return base.Channel.ExecuteNonQueryAsync(strSql);
        }
        
        public string Execu_PDA_Proc_OutBillTOSTOCK_CURRENT(string inbill_id, string userNo) {
            return base.Channel.Execu_PDA_Proc_OutBillTOSTOCK_CURRENT(inbill_id, userNo);
        }
        
        public System.Threading.Tasks.Task<string> Execu_PDA_Proc_OutBillTOSTOCK_CURRENTAsync(string inbill_id, string userNo) {
            return base.Channel.Execu_PDA_Proc_OutBillTOSTOCK_CURRENTAsync(inbill_id, userNo);
        }
        
        public string GetDateCode(string CINVBARCODE) {
            return base.Channel.GetDateCode(CINVBARCODE);
        }
        
        public System.Threading.Tasks.Task<string> GetDateCodeAsync(string CINVBARCODE) {
            return base.Channel.GetDateCodeAsync(CINVBARCODE);
        }
        
        public string ExecProcedures(string proceduresName, string Paramters) {
            return base.Channel.ExecProcedures(proceduresName, Paramters);
        }
        
        public System.Threading.Tasks.Task<string> ExecProceduresAsync(string proceduresName, string Paramters) {
            return base.Channel.ExecProceduresAsync(proceduresName, Paramters);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Addup_CountResponse WMSPDAWebServiceSoap.ExecProc_Addup_Count(ExecProc_Addup_CountRequest request) {
            return base.Channel.ExecProc_Addup_Count(request);
        }
        
        public void ExecProc_Addup_Count(string P_UserNo, ref decimal P_OutasnCout, ref decimal P_InassitCout, ref decimal P_OutassitCout, ref decimal P_MergeCout, ref decimal P_InventoryCout, ref decimal P_AllocateCount, ref decimal P_MergeBillCount) {
            ExecProc_Addup_CountRequest inValue = new ExecProc_Addup_CountRequest();
            inValue.P_UserNo = P_UserNo;
            inValue.P_OutasnCout = P_OutasnCout;
            inValue.P_InassitCout = P_InassitCout;
            inValue.P_OutassitCout = P_OutassitCout;
            inValue.P_MergeCout = P_MergeCout;
            inValue.P_InventoryCout = P_InventoryCout;
            inValue.P_AllocateCount = P_AllocateCount;
            inValue.P_MergeBillCount = P_MergeBillCount;
            ExecProc_Addup_CountResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Addup_Count(inValue);
            P_OutasnCout = retVal.P_OutasnCout;
            P_InassitCout = retVal.P_InassitCout;
            P_OutassitCout = retVal.P_OutassitCout;
            P_MergeCout = retVal.P_MergeCout;
            P_InventoryCout = retVal.P_InventoryCout;
            P_AllocateCount = retVal.P_AllocateCount;
            P_MergeBillCount = retVal.P_MergeBillCount;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Addup_CountResponse> ExecProc_Addup_CountAsync(ExecProc_Addup_CountRequest request) {
            return base.Channel.ExecProc_Addup_CountAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Refresh_PDA_Pingku_CountResponse WMSPDAWebServiceSoap.ExecProc_Refresh_PDA_Pingku_Count(ExecProc_Refresh_PDA_Pingku_CountRequest request) {
            return base.Channel.ExecProc_Refresh_PDA_Pingku_Count(request);
        }
        
        public void ExecProc_Refresh_PDA_Pingku_Count(string P_UserNo, ref decimal P_InassitCout, ref decimal P_OutassitCout, ref decimal P_OutBillJF, ref decimal P_InventoryCout, ref decimal P_AllocateCount, ref decimal P_InBillDelCount, ref decimal P_OutBillDelCount, ref decimal P_MergeOutassitCount, ref decimal P_MergeOutBillJF) {
            ExecProc_Refresh_PDA_Pingku_CountRequest inValue = new ExecProc_Refresh_PDA_Pingku_CountRequest();
            inValue.P_UserNo = P_UserNo;
            inValue.P_InassitCout = P_InassitCout;
            inValue.P_OutassitCout = P_OutassitCout;
            inValue.P_OutBillJF = P_OutBillJF;
            inValue.P_InventoryCout = P_InventoryCout;
            inValue.P_AllocateCount = P_AllocateCount;
            inValue.P_InBillDelCount = P_InBillDelCount;
            inValue.P_OutBillDelCount = P_OutBillDelCount;
            inValue.P_MergeOutassitCount = P_MergeOutassitCount;
            inValue.P_MergeOutBillJF = P_MergeOutBillJF;
            ExecProc_Refresh_PDA_Pingku_CountResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Refresh_PDA_Pingku_Count(inValue);
            P_InassitCout = retVal.P_InassitCout;
            P_OutassitCout = retVal.P_OutassitCout;
            P_OutBillJF = retVal.P_OutBillJF;
            P_InventoryCout = retVal.P_InventoryCout;
            P_AllocateCount = retVal.P_AllocateCount;
            P_InBillDelCount = retVal.P_InBillDelCount;
            P_OutBillDelCount = retVal.P_OutBillDelCount;
            P_MergeOutassitCount = retVal.P_MergeOutassitCount;
            P_MergeOutBillJF = retVal.P_MergeOutBillJF;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Refresh_PDA_Pingku_CountResponse> ExecProc_Refresh_PDA_Pingku_CountAsync(ExecProc_Refresh_PDA_Pingku_CountRequest request) {
            return base.Channel.ExecProc_Refresh_PDA_Pingku_CountAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Refresh_PDA_Liku_CountResponse WMSPDAWebServiceSoap.ExecProc_Refresh_PDA_Liku_Count(ExecProc_Refresh_PDA_Liku_CountRequest request) {
            return base.Channel.ExecProc_Refresh_PDA_Liku_Count(request);
        }
        
        public void ExecProc_Refresh_PDA_Liku_Count(string P_UserNo, ref decimal P_InansCout, ref decimal P_InBoxCount, ref decimal P_OutBillJH, ref decimal P_XunHuanPD, ref decimal P_PeiLiao, ref decimal P_PeiLiaoZC, ref decimal P_PeiLiaoJF, ref decimal P_Dispatch) {
            ExecProc_Refresh_PDA_Liku_CountRequest inValue = new ExecProc_Refresh_PDA_Liku_CountRequest();
            inValue.P_UserNo = P_UserNo;
            inValue.P_InansCout = P_InansCout;
            inValue.P_InBoxCount = P_InBoxCount;
            inValue.P_OutBillJH = P_OutBillJH;
            inValue.P_XunHuanPD = P_XunHuanPD;
            inValue.P_PeiLiao = P_PeiLiao;
            inValue.P_PeiLiaoZC = P_PeiLiaoZC;
            inValue.P_PeiLiaoJF = P_PeiLiaoJF;
            inValue.P_Dispatch = P_Dispatch;
            ExecProc_Refresh_PDA_Liku_CountResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Refresh_PDA_Liku_Count(inValue);
            P_InansCout = retVal.P_InansCout;
            P_InBoxCount = retVal.P_InBoxCount;
            P_OutBillJH = retVal.P_OutBillJH;
            P_XunHuanPD = retVal.P_XunHuanPD;
            P_PeiLiao = retVal.P_PeiLiao;
            P_PeiLiaoZC = retVal.P_PeiLiaoZC;
            P_PeiLiaoJF = retVal.P_PeiLiaoJF;
            P_Dispatch = retVal.P_Dispatch;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Refresh_PDA_Liku_CountResponse> ExecProc_Refresh_PDA_Liku_CountAsync(ExecProc_Refresh_PDA_Liku_CountRequest request) {
            return base.Channel.ExecProc_Refresh_PDA_Liku_CountAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Save_CheckedBillResponse WMSPDAWebServiceSoap.ExecProc_Save_CheckedBill(ExecProc_Save_CheckedBillRequest request) {
            return base.Channel.ExecProc_Save_CheckedBill(request);
        }
        
        public void ExecProc_Save_CheckedBill(string P_Check_Code, string P_Check_IDS, string P_Status, string P_BZ, string P_Cpositon, string P_Cinvcode, decimal P_Num, string P_memo, string P_UserNo, ref string errText, ref string P_return_Value) {
            ExecProc_Save_CheckedBillRequest inValue = new ExecProc_Save_CheckedBillRequest();
            inValue.P_Check_Code = P_Check_Code;
            inValue.P_Check_IDS = P_Check_IDS;
            inValue.P_Status = P_Status;
            inValue.P_BZ = P_BZ;
            inValue.P_Cpositon = P_Cpositon;
            inValue.P_Cinvcode = P_Cinvcode;
            inValue.P_Num = P_Num;
            inValue.P_memo = P_memo;
            inValue.P_UserNo = P_UserNo;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecProc_Save_CheckedBillResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Save_CheckedBill(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Save_CheckedBillResponse> ExecProc_Save_CheckedBillAsync(ExecProc_Save_CheckedBillRequest request) {
            return base.Channel.ExecProc_Save_CheckedBillAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_RevokeTempInBillResponse WMSPDAWebServiceSoap.ExecProc_RevokeTempInBill(ExecProc_RevokeTempInBillRequest request) {
            return base.Channel.ExecProc_RevokeTempInBill(request);
        }
        
        public void ExecProc_RevokeTempInBill(string palledCode, string P_UserNo, ref string errText, ref string P_return_Value) {
            ExecProc_RevokeTempInBillRequest inValue = new ExecProc_RevokeTempInBillRequest();
            inValue.palledCode = palledCode;
            inValue.P_UserNo = P_UserNo;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecProc_RevokeTempInBillResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_RevokeTempInBill(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_RevokeTempInBillResponse> ExecProc_RevokeTempInBillAsync(ExecProc_RevokeTempInBillRequest request) {
            return base.Channel.ExecProc_RevokeTempInBillAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecPROC_QuickMixedCallCarResponse WMSPDAWebServiceSoap.ExecPROC_QuickMixedCallCar(ExecPROC_QuickMixedCallCarRequest request) {
            return base.Channel.ExecPROC_QuickMixedCallCar(request);
        }
        
        public void ExecPROC_QuickMixedCallCar(string palledCode, string P_UserNo, ref string errText, ref int P_return_Value) {
            ExecPROC_QuickMixedCallCarRequest inValue = new ExecPROC_QuickMixedCallCarRequest();
            inValue.palledCode = palledCode;
            inValue.P_UserNo = P_UserNo;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecPROC_QuickMixedCallCarResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecPROC_QuickMixedCallCar(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecPROC_QuickMixedCallCarResponse> ExecPROC_QuickMixedCallCarAsync(ExecPROC_QuickMixedCallCarRequest request) {
            return base.Channel.ExecPROC_QuickMixedCallCarAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_CreateRGVCommandManuallyResponse WMSPDAWebServiceSoap.ExecProc_CreateRGVCommandManually(ExecProc_CreateRGVCommandManuallyRequest request) {
            return base.Channel.ExecProc_CreateRGVCommandManually(request);
        }
        
        public void ExecProc_CreateRGVCommandManually(string lineID, string siteID, string height, string areaID, string palletCode, string P_UserNo, ref string P_INFOTEXT, ref int P_ReturnValue) {
            ExecProc_CreateRGVCommandManuallyRequest inValue = new ExecProc_CreateRGVCommandManuallyRequest();
            inValue.lineID = lineID;
            inValue.siteID = siteID;
            inValue.height = height;
            inValue.areaID = areaID;
            inValue.palletCode = palletCode;
            inValue.P_UserNo = P_UserNo;
            inValue.P_INFOTEXT = P_INFOTEXT;
            inValue.P_ReturnValue = P_ReturnValue;
            ExecProc_CreateRGVCommandManuallyResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_CreateRGVCommandManually(inValue);
            P_INFOTEXT = retVal.P_INFOTEXT;
            P_ReturnValue = retVal.P_ReturnValue;
        }
        
        public System.Threading.Tasks.Task<ExecProc_CreateRGVCommandManuallyResponse> ExecProc_CreateRGVCommandManuallyAsync(ExecProc_CreateRGVCommandManuallyRequest request) {
            return base.Channel.ExecProc_CreateRGVCommandManuallyAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_OutBillHandBackResponse WMSPDAWebServiceSoap.ExecProc_OutBillHandBack(ExecProc_OutBillHandBackRequest request) {
            return base.Channel.ExecProc_OutBillHandBack(request);
        }
        
        public void ExecProc_OutBillHandBack(string lineID, string siteID, string height, string areaID, string palletCode, string P_UserNo, ref string P_INFOTEXT, ref int P_ReturnValue) {
            ExecProc_OutBillHandBackRequest inValue = new ExecProc_OutBillHandBackRequest();
            inValue.lineID = lineID;
            inValue.siteID = siteID;
            inValue.height = height;
            inValue.areaID = areaID;
            inValue.palletCode = palletCode;
            inValue.P_UserNo = P_UserNo;
            inValue.P_INFOTEXT = P_INFOTEXT;
            inValue.P_ReturnValue = P_ReturnValue;
            ExecProc_OutBillHandBackResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_OutBillHandBack(inValue);
            P_INFOTEXT = retVal.P_INFOTEXT;
            P_ReturnValue = retVal.P_ReturnValue;
        }
        
        public System.Threading.Tasks.Task<ExecProc_OutBillHandBackResponse> ExecProc_OutBillHandBackAsync(ExecProc_OutBillHandBackRequest request) {
            return base.Channel.ExecProc_OutBillHandBackAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_DelInBill_DResponse WMSPDAWebServiceSoap.ExecProc_DelInBill_D(ExecProc_DelInBill_DRequest request) {
            return base.Channel.ExecProc_DelInBill_D(request);
        }
        
        public void ExecProc_DelInBill_D(string inbillID, string asnNo, string p_userNO, ref string errText, ref int P_return_Value) {
            ExecProc_DelInBill_DRequest inValue = new ExecProc_DelInBill_DRequest();
            inValue.inbillID = inbillID;
            inValue.asnNo = asnNo;
            inValue.p_userNO = p_userNO;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecProc_DelInBill_DResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_DelInBill_D(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_DelInBill_DResponse> ExecProc_DelInBill_DAsync(ExecProc_DelInBill_DRequest request) {
            return base.Channel.ExecProc_DelInBill_DAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_CreateInbillHeadResponse WMSPDAWebServiceSoap.ExecProc_CreateInbillHead(ExecProc_CreateInbillHeadRequest request) {
            return base.Channel.ExecProc_CreateInbillHead(request);
        }
        
        public void ExecProc_CreateInbillHead(string loginUser, string P_CticketCode, string P_IAsnLine, string P_Inasn_id, string P_Inassit_ids, ref string errText, ref int P_return_Value) {
            ExecProc_CreateInbillHeadRequest inValue = new ExecProc_CreateInbillHeadRequest();
            inValue.loginUser = loginUser;
            inValue.P_CticketCode = P_CticketCode;
            inValue.P_IAsnLine = P_IAsnLine;
            inValue.P_Inasn_id = P_Inasn_id;
            inValue.P_Inassit_ids = P_Inassit_ids;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecProc_CreateInbillHeadResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_CreateInbillHead(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_CreateInbillHeadResponse> ExecProc_CreateInbillHeadAsync(ExecProc_CreateInbillHeadRequest request) {
            return base.Channel.ExecProc_CreateInbillHeadAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Save_InBill_D_PiCiResponse WMSPDAWebServiceSoap.ExecProc_Save_InBill_D_PiCi(ExecProc_Save_InBill_D_PiCiRequest request) {
            return base.Channel.ExecProc_Save_InBill_D_PiCi(request);
        }
        
        public void ExecProc_Save_InBill_D_PiCi(string asncode, string assitcode, string cpositioncode, string strSN, string strDateCode, string vCinvcode, decimal vQty, decimal iASNLine, string pBZ, string pUserNo, string asn_d_ids, string pReservedFiled1, string pReservedFiled2, ref string errText, ref string Pretrun_Value) {
            ExecProc_Save_InBill_D_PiCiRequest inValue = new ExecProc_Save_InBill_D_PiCiRequest();
            inValue.asncode = asncode;
            inValue.assitcode = assitcode;
            inValue.cpositioncode = cpositioncode;
            inValue.strSN = strSN;
            inValue.strDateCode = strDateCode;
            inValue.vCinvcode = vCinvcode;
            inValue.vQty = vQty;
            inValue.iASNLine = iASNLine;
            inValue.pBZ = pBZ;
            inValue.pUserNo = pUserNo;
            inValue.asn_d_ids = asn_d_ids;
            inValue.pReservedFiled1 = pReservedFiled1;
            inValue.pReservedFiled2 = pReservedFiled2;
            inValue.errText = errText;
            inValue.Pretrun_Value = Pretrun_Value;
            ExecProc_Save_InBill_D_PiCiResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Save_InBill_D_PiCi(inValue);
            errText = retVal.errText;
            Pretrun_Value = retVal.Pretrun_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Save_InBill_D_PiCiResponse> ExecProc_Save_InBill_D_PiCiAsync(ExecProc_Save_InBill_D_PiCiRequest request) {
            return base.Channel.ExecProc_Save_InBill_D_PiCiAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Save_InBill_DResponse WMSPDAWebServiceSoap.ExecProc_Save_InBill_D(ExecProc_Save_InBill_DRequest request) {
            return base.Channel.ExecProc_Save_InBill_D(request);
        }
        
        public void ExecProc_Save_InBill_D(string asncode, string assitcode, string cpositioncode, string strSN, string strDateCode, string vCinvcode, decimal vQty, decimal iASNLine, string pBZ, string pUserNo, ref string errText, ref int Pretrun_Value) {
            ExecProc_Save_InBill_DRequest inValue = new ExecProc_Save_InBill_DRequest();
            inValue.asncode = asncode;
            inValue.assitcode = assitcode;
            inValue.cpositioncode = cpositioncode;
            inValue.strSN = strSN;
            inValue.strDateCode = strDateCode;
            inValue.vCinvcode = vCinvcode;
            inValue.vQty = vQty;
            inValue.iASNLine = iASNLine;
            inValue.pBZ = pBZ;
            inValue.pUserNo = pUserNo;
            inValue.errText = errText;
            inValue.Pretrun_Value = Pretrun_Value;
            ExecProc_Save_InBill_DResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Save_InBill_D(inValue);
            errText = retVal.errText;
            Pretrun_Value = retVal.Pretrun_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Save_InBill_DResponse> ExecProc_Save_InBill_DAsync(ExecProc_Save_InBill_DRequest request) {
            return base.Channel.ExecProc_Save_InBill_DAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecBatchProc_Save_InBill_DResponse WMSPDAWebServiceSoap.ExecBatchProc_Save_InBill_D(ExecBatchProc_Save_InBill_DRequest request) {
            return base.Channel.ExecBatchProc_Save_InBill_D(request);
        }
        
        public void ExecBatchProc_Save_InBill_D(System.Data.DataTable tb, string anscode, string assitcode, string cpositioncode, string vcinvcode, decimal iASNLine, string bz, string puser, ref string errText, ref int Pretrun_Value) {
            ExecBatchProc_Save_InBill_DRequest inValue = new ExecBatchProc_Save_InBill_DRequest();
            inValue.tb = tb;
            inValue.anscode = anscode;
            inValue.assitcode = assitcode;
            inValue.cpositioncode = cpositioncode;
            inValue.vcinvcode = vcinvcode;
            inValue.iASNLine = iASNLine;
            inValue.bz = bz;
            inValue.puser = puser;
            inValue.errText = errText;
            inValue.Pretrun_Value = Pretrun_Value;
            ExecBatchProc_Save_InBill_DResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecBatchProc_Save_InBill_D(inValue);
            errText = retVal.errText;
            Pretrun_Value = retVal.Pretrun_Value;
        }
        
        public System.Threading.Tasks.Task<ExecBatchProc_Save_InBill_DResponse> ExecBatchProc_Save_InBill_DAsync(ExecBatchProc_Save_InBill_DRequest request) {
            return base.Channel.ExecBatchProc_Save_InBill_DAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Merge_DeliveryResponse WMSPDAWebServiceSoap.ExecProc_Merge_Delivery(ExecProc_Merge_DeliveryRequest request) {
            return base.Channel.ExecProc_Merge_Delivery(request);
        }
        
        public void ExecProc_Merge_Delivery(string P_Merge_ID, string P_BZ, string P_CinvCode, decimal P_QTY, string P_UserNo, ref string errText, ref string P_return_Value) {
            ExecProc_Merge_DeliveryRequest inValue = new ExecProc_Merge_DeliveryRequest();
            inValue.P_Merge_ID = P_Merge_ID;
            inValue.P_BZ = P_BZ;
            inValue.P_CinvCode = P_CinvCode;
            inValue.P_QTY = P_QTY;
            inValue.P_UserNo = P_UserNo;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecProc_Merge_DeliveryResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Merge_Delivery(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Merge_DeliveryResponse> ExecProc_Merge_DeliveryAsync(ExecProc_Merge_DeliveryRequest request) {
            return base.Channel.ExecProc_Merge_DeliveryAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Line_UpdateResponse WMSPDAWebServiceSoap.ExecProc_Line_Update(ExecProc_Line_UpdateRequest request) {
            return base.Channel.ExecProc_Line_Update(request);
        }
        
        public void ExecProc_Line_Update(string P_Line_Qty, string P_Inasn_id, string P_OD_ID, string P_UserNo, ref string P_AllocateNo) {
            ExecProc_Line_UpdateRequest inValue = new ExecProc_Line_UpdateRequest();
            inValue.P_Line_Qty = P_Line_Qty;
            inValue.P_Inasn_id = P_Inasn_id;
            inValue.P_OD_ID = P_OD_ID;
            inValue.P_UserNo = P_UserNo;
            inValue.P_AllocateNo = P_AllocateNo;
            ExecProc_Line_UpdateResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Line_Update(inValue);
            P_AllocateNo = retVal.P_AllocateNo;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Line_UpdateResponse> ExecProc_Line_UpdateAsync(ExecProc_Line_UpdateRequest request) {
            return base.Channel.ExecProc_Line_UpdateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_oubillDeliverDebit_DResponse WMSPDAWebServiceSoap.ExecProc_oubillDeliverDebit_D(ExecProc_oubillDeliverDebit_DRequest request) {
            return base.Channel.ExecProc_oubillDeliverDebit_D(request);
        }
        
        public void ExecProc_oubillDeliverDebit_D(string P_Inasn_id, string P_UserNo, ref string P_AllocateNo) {
            ExecProc_oubillDeliverDebit_DRequest inValue = new ExecProc_oubillDeliverDebit_DRequest();
            inValue.P_Inasn_id = P_Inasn_id;
            inValue.P_UserNo = P_UserNo;
            inValue.P_AllocateNo = P_AllocateNo;
            ExecProc_oubillDeliverDebit_DResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_oubillDeliverDebit_D(inValue);
            P_AllocateNo = retVal.P_AllocateNo;
        }
        
        public System.Threading.Tasks.Task<ExecProc_oubillDeliverDebit_DResponse> ExecProc_oubillDeliverDebit_DAsync(ExecProc_oubillDeliverDebit_DRequest request) {
            return base.Channel.ExecProc_oubillDeliverDebit_DAsync(request);
        }
        
        public int GetOutASSITTastSumByOperate(string strOperateCode) {
            return base.Channel.GetOutASSITTastSumByOperate(strOperateCode);
        }
        
        public System.Threading.Tasks.Task<int> GetOutASSITTastSumByOperateAsync(string strOperateCode) {
            return base.Channel.GetOutASSITTastSumByOperateAsync(strOperateCode);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Save_OutBill_DResponse WMSPDAWebServiceSoap.ExecProc_Save_OutBill_D(ExecProc_Save_OutBill_DRequest request) {
            return base.Channel.ExecProc_Save_OutBill_D(request);
        }
        
        public void ExecProc_Save_OutBill_D(string cASNID, string iQuantity, string cInvCode, string cPositionCode, string cInPersonCode, int iASNLine, string cInvBarCode, string DateCode, string OUTASSITCTICKETCODE, string LINE_QTY, ref string ErrMsg, ref string return_Values) {
            ExecProc_Save_OutBill_DRequest inValue = new ExecProc_Save_OutBill_DRequest();
            inValue.cASNID = cASNID;
            inValue.iQuantity = iQuantity;
            inValue.cInvCode = cInvCode;
            inValue.cPositionCode = cPositionCode;
            inValue.cInPersonCode = cInPersonCode;
            inValue.iASNLine = iASNLine;
            inValue.cInvBarCode = cInvBarCode;
            inValue.DateCode = DateCode;
            inValue.OUTASSITCTICKETCODE = OUTASSITCTICKETCODE;
            inValue.LINE_QTY = LINE_QTY;
            inValue.ErrMsg = ErrMsg;
            inValue.return_Values = return_Values;
            ExecProc_Save_OutBill_DResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Save_OutBill_D(inValue);
            ErrMsg = retVal.ErrMsg;
            return_Values = retVal.return_Values;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Save_OutBill_DResponse> ExecProc_Save_OutBill_DAsync(ExecProc_Save_OutBill_DRequest request) {
            return base.Channel.ExecProc_Save_OutBill_DAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecBatchProc_Save_OutBill_DResponse WMSPDAWebServiceSoap.ExecBatchProc_Save_OutBill_D(ExecBatchProc_Save_OutBill_DRequest request) {
            return base.Channel.ExecBatchProc_Save_OutBill_D(request);
        }
        
        public void ExecBatchProc_Save_OutBill_D(System.Data.DataTable tb, string asncode, string assitcode, string cinvcode, string positioncode, string pUser, int iASNLine, ref string ErrMsg, ref string Preturn_Values) {
            ExecBatchProc_Save_OutBill_DRequest inValue = new ExecBatchProc_Save_OutBill_DRequest();
            inValue.tb = tb;
            inValue.asncode = asncode;
            inValue.assitcode = assitcode;
            inValue.cinvcode = cinvcode;
            inValue.positioncode = positioncode;
            inValue.pUser = pUser;
            inValue.iASNLine = iASNLine;
            inValue.ErrMsg = ErrMsg;
            inValue.Preturn_Values = Preturn_Values;
            ExecBatchProc_Save_OutBill_DResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecBatchProc_Save_OutBill_D(inValue);
            ErrMsg = retVal.ErrMsg;
            Preturn_Values = retVal.Preturn_Values;
        }
        
        public System.Threading.Tasks.Task<ExecBatchProc_Save_OutBill_DResponse> ExecBatchProc_Save_OutBill_DAsync(ExecBatchProc_Save_OutBill_DRequest request) {
            return base.Channel.ExecBatchProc_Save_OutBill_DAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteTemp_Outbill_DResponse WMSPDAWebServiceSoap.DeleteTemp_Outbill_D(DeleteTemp_Outbill_DRequest request) {
            return base.Channel.DeleteTemp_Outbill_D(request);
        }
        
        public void DeleteTemp_Outbill_D(string asncode, string assitcode, string ids, string user_no, ref string ErrMsg, ref string return_value) {
            DeleteTemp_Outbill_DRequest inValue = new DeleteTemp_Outbill_DRequest();
            inValue.asncode = asncode;
            inValue.assitcode = assitcode;
            inValue.ids = ids;
            inValue.user_no = user_no;
            inValue.ErrMsg = ErrMsg;
            inValue.return_value = return_value;
            DeleteTemp_Outbill_DResponse retVal = ((WMSPDAWebServiceSoap)(this)).DeleteTemp_Outbill_D(inValue);
            ErrMsg = retVal.ErrMsg;
            return_value = retVal.return_value;
        }
        
        public System.Threading.Tasks.Task<DeleteTemp_Outbill_DResponse> DeleteTemp_Outbill_DAsync(DeleteTemp_Outbill_DRequest request) {
            return base.Channel.DeleteTemp_Outbill_DAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Delete_Outbill_DResponse WMSPDAWebServiceSoap.ExecProc_Delete_Outbill_D(ExecProc_Delete_Outbill_DRequest request) {
            return base.Channel.ExecProc_Delete_Outbill_D(request);
        }
        
        public void ExecProc_Delete_Outbill_D(System.Data.DataTable tb_IDS, string AsnCode, string AssitCode, string P_UserNo, ref string errText, ref string P_return_Value) {
            ExecProc_Delete_Outbill_DRequest inValue = new ExecProc_Delete_Outbill_DRequest();
            inValue.tb_IDS = tb_IDS;
            inValue.AsnCode = AsnCode;
            inValue.AssitCode = AssitCode;
            inValue.P_UserNo = P_UserNo;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecProc_Delete_Outbill_DResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Delete_Outbill_D(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Delete_Outbill_DResponse> ExecProc_Delete_Outbill_DAsync(ExecProc_Delete_Outbill_DRequest request) {
            return base.Channel.ExecProc_Delete_Outbill_DAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_OutBill_DelResponse WMSPDAWebServiceSoap.ExecProc_OutBill_Del(ExecProc_OutBill_DelRequest request) {
            return base.Channel.ExecProc_OutBill_Del(request);
        }
        
        public void ExecProc_OutBill_Del(string outBillId, string userNo, ref string errText, ref int P_return_Value) {
            ExecProc_OutBill_DelRequest inValue = new ExecProc_OutBill_DelRequest();
            inValue.outBillId = outBillId;
            inValue.userNo = userNo;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecProc_OutBill_DelResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_OutBill_Del(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_OutBill_DelResponse> ExecProc_OutBill_DelAsync(ExecProc_OutBill_DelRequest request) {
            return base.Channel.ExecProc_OutBill_DelAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Save_Allo_SN_AddResponse WMSPDAWebServiceSoap.ExecProc_Save_Allo_SN_Add(ExecProc_Save_Allo_SN_AddRequest request) {
            return base.Channel.ExecProc_Save_Allo_SN_Add(request);
        }
        
        public void ExecProc_Save_Allo_SN_Add(string P_Guid, System.Data.DataTable tb, string puser, ref string errText, ref string Pretrun_Value) {
            ExecProc_Save_Allo_SN_AddRequest inValue = new ExecProc_Save_Allo_SN_AddRequest();
            inValue.P_Guid = P_Guid;
            inValue.tb = tb;
            inValue.puser = puser;
            inValue.errText = errText;
            inValue.Pretrun_Value = Pretrun_Value;
            ExecProc_Save_Allo_SN_AddResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Save_Allo_SN_Add(inValue);
            errText = retVal.errText;
            Pretrun_Value = retVal.Pretrun_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Save_Allo_SN_AddResponse> ExecProc_Save_Allo_SN_AddAsync(ExecProc_Save_Allo_SN_AddRequest request) {
            return base.Channel.ExecProc_Save_Allo_SN_AddAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecPRC_CreateAllocateDetails_AddResponse WMSPDAWebServiceSoap.ExecPRC_CreateAllocateDetails_Add(ExecPRC_CreateAllocateDetails_AddRequest request) {
            return base.Channel.ExecPRC_CreateAllocateDetails_Add(request);
        }
        
        public void ExecPRC_CreateAllocateDetails_Add(string positionCode, string toPositionCode, string puser, ref string INFOTEXT, ref string P_ReturnValue) {
            ExecPRC_CreateAllocateDetails_AddRequest inValue = new ExecPRC_CreateAllocateDetails_AddRequest();
            inValue.positionCode = positionCode;
            inValue.toPositionCode = toPositionCode;
            inValue.puser = puser;
            inValue.INFOTEXT = INFOTEXT;
            inValue.P_ReturnValue = P_ReturnValue;
            ExecPRC_CreateAllocateDetails_AddResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecPRC_CreateAllocateDetails_Add(inValue);
            INFOTEXT = retVal.INFOTEXT;
            P_ReturnValue = retVal.P_ReturnValue;
        }
        
        public System.Threading.Tasks.Task<ExecPRC_CreateAllocateDetails_AddResponse> ExecPRC_CreateAllocateDetails_AddAsync(ExecPRC_CreateAllocateDetails_AddRequest request) {
            return base.Channel.ExecPRC_CreateAllocateDetails_AddAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Save_Allo_SN_Add_PiCiResponse WMSPDAWebServiceSoap.ExecProc_Save_Allo_SN_Add_PiCi(ExecProc_Save_Allo_SN_Add_PiCiRequest request) {
            return base.Channel.ExecProc_Save_Allo_SN_Add_PiCi(request);
        }
        
        public void ExecProc_Save_Allo_SN_Add_PiCi(string P_Guid, System.Data.DataTable tb, string puser, string pReservedFiled1, string pReservedFiled2, ref string errText, ref string Pretrun_Value) {
            ExecProc_Save_Allo_SN_Add_PiCiRequest inValue = new ExecProc_Save_Allo_SN_Add_PiCiRequest();
            inValue.P_Guid = P_Guid;
            inValue.tb = tb;
            inValue.puser = puser;
            inValue.pReservedFiled1 = pReservedFiled1;
            inValue.pReservedFiled2 = pReservedFiled2;
            inValue.errText = errText;
            inValue.Pretrun_Value = Pretrun_Value;
            ExecProc_Save_Allo_SN_Add_PiCiResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Save_Allo_SN_Add_PiCi(inValue);
            errText = retVal.errText;
            Pretrun_Value = retVal.Pretrun_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Save_Allo_SN_Add_PiCiResponse> ExecProc_Save_Allo_SN_Add_PiCiAsync(ExecProc_Save_Allo_SN_Add_PiCiRequest request) {
            return base.Channel.ExecProc_Save_Allo_SN_Add_PiCiAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_OutBill_AllocateResponse WMSPDAWebServiceSoap.ExecProc_OutBill_Allocate(ExecProc_OutBill_AllocateRequest request) {
            return base.Channel.ExecProc_OutBill_Allocate(request);
        }
        
        public void ExecProc_OutBill_Allocate(string P_OutAsnCTICKETCODE, string P_UserNo, ref decimal P_ReturnValue, ref string P_OutBillCTCode, ref string P_AllocateCTCode, ref string P_INFOTEXT) {
            ExecProc_OutBill_AllocateRequest inValue = new ExecProc_OutBill_AllocateRequest();
            inValue.P_OutAsnCTICKETCODE = P_OutAsnCTICKETCODE;
            inValue.P_UserNo = P_UserNo;
            inValue.P_ReturnValue = P_ReturnValue;
            inValue.P_OutBillCTCode = P_OutBillCTCode;
            inValue.P_AllocateCTCode = P_AllocateCTCode;
            inValue.P_INFOTEXT = P_INFOTEXT;
            ExecProc_OutBill_AllocateResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_OutBill_Allocate(inValue);
            P_ReturnValue = retVal.P_ReturnValue;
            P_OutBillCTCode = retVal.P_OutBillCTCode;
            P_AllocateCTCode = retVal.P_AllocateCTCode;
            P_INFOTEXT = retVal.P_INFOTEXT;
        }
        
        public System.Threading.Tasks.Task<ExecProc_OutBill_AllocateResponse> ExecProc_OutBill_AllocateAsync(ExecProc_OutBill_AllocateRequest request) {
            return base.Channel.ExecProc_OutBill_AllocateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Save_Allo_StockScanResponse WMSPDAWebServiceSoap.ExecProc_Save_Allo_StockScan(ExecProc_Save_Allo_StockScanRequest request) {
            return base.Channel.ExecProc_Save_Allo_StockScan(request);
        }
        
        public void ExecProc_Save_Allo_StockScan(string P_Allo_Code, string P_Allo_D_IDS, string P_CinvCode, string P_PositionCode, string P_ToPositionCode, string P_SN, decimal P_Qty, string P_UserNo, string P_BZ, ref string errText, ref string P_return_Value) {
            ExecProc_Save_Allo_StockScanRequest inValue = new ExecProc_Save_Allo_StockScanRequest();
            inValue.P_Allo_Code = P_Allo_Code;
            inValue.P_Allo_D_IDS = P_Allo_D_IDS;
            inValue.P_CinvCode = P_CinvCode;
            inValue.P_PositionCode = P_PositionCode;
            inValue.P_ToPositionCode = P_ToPositionCode;
            inValue.P_SN = P_SN;
            inValue.P_Qty = P_Qty;
            inValue.P_UserNo = P_UserNo;
            inValue.P_BZ = P_BZ;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecProc_Save_Allo_StockScanResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Save_Allo_StockScan(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Save_Allo_StockScanResponse> ExecProc_Save_Allo_StockScanAsync(ExecProc_Save_Allo_StockScanRequest request) {
            return base.Channel.ExecProc_Save_Allo_StockScanAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Save_Allo_StockScan_PiCiResponse WMSPDAWebServiceSoap.ExecProc_Save_Allo_StockScan_PiCi(ExecProc_Save_Allo_StockScan_PiCiRequest request) {
            return base.Channel.ExecProc_Save_Allo_StockScan_PiCi(request);
        }
        
        public void ExecProc_Save_Allo_StockScan_PiCi(string P_Allo_Code, string P_Allo_D_IDS, string P_CinvCode, string P_PositionCode, string P_ToPositionCode, string P_SN, string P_DateCode, decimal P_Qty, string P_UserNo, string P_BZ, string pReservedFiled1, string pReservedFiled2, ref string errText, ref string P_return_Value) {
            ExecProc_Save_Allo_StockScan_PiCiRequest inValue = new ExecProc_Save_Allo_StockScan_PiCiRequest();
            inValue.P_Allo_Code = P_Allo_Code;
            inValue.P_Allo_D_IDS = P_Allo_D_IDS;
            inValue.P_CinvCode = P_CinvCode;
            inValue.P_PositionCode = P_PositionCode;
            inValue.P_ToPositionCode = P_ToPositionCode;
            inValue.P_SN = P_SN;
            inValue.P_DateCode = P_DateCode;
            inValue.P_Qty = P_Qty;
            inValue.P_UserNo = P_UserNo;
            inValue.P_BZ = P_BZ;
            inValue.pReservedFiled1 = pReservedFiled1;
            inValue.pReservedFiled2 = pReservedFiled2;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecProc_Save_Allo_StockScan_PiCiResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Save_Allo_StockScan_PiCi(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Save_Allo_StockScan_PiCiResponse> ExecProc_Save_Allo_StockScan_PiCiAsync(ExecProc_Save_Allo_StockScan_PiCiRequest request) {
            return base.Channel.ExecProc_Save_Allo_StockScan_PiCiAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Delete_Allo_StockScanResponse WMSPDAWebServiceSoap.ExecProc_Delete_Allo_StockScan(ExecProc_Delete_Allo_StockScanRequest request) {
            return base.Channel.ExecProc_Delete_Allo_StockScan(request);
        }
        
        public void ExecProc_Delete_Allo_StockScan(System.Data.DataTable tb_IDS, string P_UserNo, ref string errText, ref string P_return_Value) {
            ExecProc_Delete_Allo_StockScanRequest inValue = new ExecProc_Delete_Allo_StockScanRequest();
            inValue.tb_IDS = tb_IDS;
            inValue.P_UserNo = P_UserNo;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecProc_Delete_Allo_StockScanResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Delete_Allo_StockScan(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Delete_Allo_StockScanResponse> ExecProc_Delete_Allo_StockScanAsync(ExecProc_Delete_Allo_StockScanRequest request) {
            return base.Channel.ExecProc_Delete_Allo_StockScanAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecBachProc_Save_Allo_StockScanResponse WMSPDAWebServiceSoap.ExecBachProc_Save_Allo_StockScan(ExecBachProc_Save_Allo_StockScanRequest request) {
            return base.Channel.ExecBachProc_Save_Allo_StockScan(request);
        }
        
        public void ExecBachProc_Save_Allo_StockScan(string P_Allo_Code, string P_Allo_D_IDS, System.Data.DataTable tb, string P_CinvCode, string P_PositionCode, string P_ToPositionCode, string P_UserNo, string P_BZ, ref string errText, ref string P_return_Value) {
            ExecBachProc_Save_Allo_StockScanRequest inValue = new ExecBachProc_Save_Allo_StockScanRequest();
            inValue.P_Allo_Code = P_Allo_Code;
            inValue.P_Allo_D_IDS = P_Allo_D_IDS;
            inValue.tb = tb;
            inValue.P_CinvCode = P_CinvCode;
            inValue.P_PositionCode = P_PositionCode;
            inValue.P_ToPositionCode = P_ToPositionCode;
            inValue.P_UserNo = P_UserNo;
            inValue.P_BZ = P_BZ;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecBachProc_Save_Allo_StockScanResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecBachProc_Save_Allo_StockScan(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecBachProc_Save_Allo_StockScanResponse> ExecBachProc_Save_Allo_StockScanAsync(ExecBachProc_Save_Allo_StockScanRequest request) {
            return base.Channel.ExecBachProc_Save_Allo_StockScanAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecBachProc_Save_Allo_StockScan_PiCiResponse WMSPDAWebServiceSoap.ExecBachProc_Save_Allo_StockScan_PiCi(ExecBachProc_Save_Allo_StockScan_PiCiRequest request) {
            return base.Channel.ExecBachProc_Save_Allo_StockScan_PiCi(request);
        }
        
        public void ExecBachProc_Save_Allo_StockScan_PiCi(string P_Allo_Code, string P_Allo_D_IDS, System.Data.DataTable tb, string P_CinvCode, string P_PositionCode, string P_ToPositionCode, string P_UserNo, string P_BZ, string pReservedFiled1, string pReservedFiled2, ref string errText, ref string P_return_Value) {
            ExecBachProc_Save_Allo_StockScan_PiCiRequest inValue = new ExecBachProc_Save_Allo_StockScan_PiCiRequest();
            inValue.P_Allo_Code = P_Allo_Code;
            inValue.P_Allo_D_IDS = P_Allo_D_IDS;
            inValue.tb = tb;
            inValue.P_CinvCode = P_CinvCode;
            inValue.P_PositionCode = P_PositionCode;
            inValue.P_ToPositionCode = P_ToPositionCode;
            inValue.P_UserNo = P_UserNo;
            inValue.P_BZ = P_BZ;
            inValue.pReservedFiled1 = pReservedFiled1;
            inValue.pReservedFiled2 = pReservedFiled2;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecBachProc_Save_Allo_StockScan_PiCiResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecBachProc_Save_Allo_StockScan_PiCi(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecBachProc_Save_Allo_StockScan_PiCiResponse> ExecBachProc_Save_Allo_StockScan_PiCiAsync(ExecBachProc_Save_Allo_StockScan_PiCiRequest request) {
            return base.Channel.ExecBachProc_Save_Allo_StockScan_PiCiAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecASRS_Cy_ChangeStatus_NewResponse WMSPDAWebServiceSoap.ExecASRS_Cy_ChangeStatus_New(ExecASRS_Cy_ChangeStatus_NewRequest request) {
            return base.Channel.ExecASRS_Cy_ChangeStatus_New(request);
        }
        
        public void ExecASRS_Cy_ChangeStatus_New(string checkCode, string ids, ref string errText, ref string Pretrun_Value, string LineId, string StnNO) {
            ExecASRS_Cy_ChangeStatus_NewRequest inValue = new ExecASRS_Cy_ChangeStatus_NewRequest();
            inValue.checkCode = checkCode;
            inValue.ids = ids;
            inValue.errText = errText;
            inValue.Pretrun_Value = Pretrun_Value;
            inValue.LineId = LineId;
            inValue.StnNO = StnNO;
            ExecASRS_Cy_ChangeStatus_NewResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecASRS_Cy_ChangeStatus_New(inValue);
            errText = retVal.errText;
            Pretrun_Value = retVal.Pretrun_Value;
        }
        
        public System.Threading.Tasks.Task<ExecASRS_Cy_ChangeStatus_NewResponse> ExecASRS_Cy_ChangeStatus_NewAsync(ExecASRS_Cy_ChangeStatus_NewRequest request) {
            return base.Channel.ExecASRS_Cy_ChangeStatus_NewAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_SNReSet_LockorUnLockResponse WMSPDAWebServiceSoap.ExecProc_SNReSet_LockorUnLock(ExecProc_SNReSet_LockorUnLockRequest request) {
            return base.Channel.ExecProc_SNReSet_LockorUnLock(request);
        }
        
        public void ExecProc_SNReSet_LockorUnLock(string pGuid, string cPositionCode, string pCinvCode, string pBz, string pInAsnCode, string pUserNo, string pReServeField1, string pReServeField2, ref string ErrMsg, ref string return_Values) {
            ExecProc_SNReSet_LockorUnLockRequest inValue = new ExecProc_SNReSet_LockorUnLockRequest();
            inValue.pGuid = pGuid;
            inValue.cPositionCode = cPositionCode;
            inValue.pCinvCode = pCinvCode;
            inValue.pBz = pBz;
            inValue.pInAsnCode = pInAsnCode;
            inValue.pUserNo = pUserNo;
            inValue.pReServeField1 = pReServeField1;
            inValue.pReServeField2 = pReServeField2;
            inValue.ErrMsg = ErrMsg;
            inValue.return_Values = return_Values;
            ExecProc_SNReSet_LockorUnLockResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_SNReSet_LockorUnLock(inValue);
            ErrMsg = retVal.ErrMsg;
            return_Values = retVal.return_Values;
        }
        
        public System.Threading.Tasks.Task<ExecProc_SNReSet_LockorUnLockResponse> ExecProc_SNReSet_LockorUnLockAsync(ExecProc_SNReSet_LockorUnLockRequest request) {
            return base.Channel.ExecProc_SNReSet_LockorUnLockAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Inventory_TurninResponse WMSPDAWebServiceSoap.ExecProc_Inventory_Turnin(ExecProc_Inventory_TurninRequest request) {
            return base.Channel.ExecProc_Inventory_Turnin(request);
        }
        
        public void ExecProc_Inventory_Turnin(string pGuid, System.Data.DataTable tb, string cPositionCode, string pCinvCode, string IsDiff, string pUserNo, string pReServeField2, ref string ErrMsg, ref decimal return_Values) {
            ExecProc_Inventory_TurninRequest inValue = new ExecProc_Inventory_TurninRequest();
            inValue.pGuid = pGuid;
            inValue.tb = tb;
            inValue.cPositionCode = cPositionCode;
            inValue.pCinvCode = pCinvCode;
            inValue.IsDiff = IsDiff;
            inValue.pUserNo = pUserNo;
            inValue.pReServeField2 = pReServeField2;
            inValue.ErrMsg = ErrMsg;
            inValue.return_Values = return_Values;
            ExecProc_Inventory_TurninResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Inventory_Turnin(inValue);
            ErrMsg = retVal.ErrMsg;
            return_Values = retVal.return_Values;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Inventory_TurninResponse> ExecProc_Inventory_TurninAsync(ExecProc_Inventory_TurninRequest request) {
            return base.Channel.ExecProc_Inventory_TurninAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecSave_Inventory_TurninResponse WMSPDAWebServiceSoap.ExecSave_Inventory_Turnin(ExecSave_Inventory_TurninRequest request) {
            return base.Channel.ExecSave_Inventory_Turnin(request);
        }
        
        public void ExecSave_Inventory_Turnin(string pGuid, System.Data.DataTable tb, string cPositionCode, string pCinvCode, string pUserNo, ref string ErrMsg, ref decimal return_Values) {
            ExecSave_Inventory_TurninRequest inValue = new ExecSave_Inventory_TurninRequest();
            inValue.pGuid = pGuid;
            inValue.tb = tb;
            inValue.cPositionCode = cPositionCode;
            inValue.pCinvCode = pCinvCode;
            inValue.pUserNo = pUserNo;
            inValue.ErrMsg = ErrMsg;
            inValue.return_Values = return_Values;
            ExecSave_Inventory_TurninResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecSave_Inventory_Turnin(inValue);
            ErrMsg = retVal.ErrMsg;
            return_Values = retVal.return_Values;
        }
        
        public System.Threading.Tasks.Task<ExecSave_Inventory_TurninResponse> ExecSave_Inventory_TurninAsync(ExecSave_Inventory_TurninRequest request) {
            return base.Channel.ExecSave_Inventory_TurninAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_Old_Inventory_TurninResponse WMSPDAWebServiceSoap.ExecProc_Old_Inventory_Turnin(ExecProc_Old_Inventory_TurninRequest request) {
            return base.Channel.ExecProc_Old_Inventory_Turnin(request);
        }
        
        public void ExecProc_Old_Inventory_Turnin(string pGuid, System.Data.DataTable tb, string cPositionCode, string pCinvCode, string IsDiff, string pUserNo, string pReServeField2, ref string ErrMsg, ref decimal return_Values) {
            ExecProc_Old_Inventory_TurninRequest inValue = new ExecProc_Old_Inventory_TurninRequest();
            inValue.pGuid = pGuid;
            inValue.tb = tb;
            inValue.cPositionCode = cPositionCode;
            inValue.pCinvCode = pCinvCode;
            inValue.IsDiff = IsDiff;
            inValue.pUserNo = pUserNo;
            inValue.pReServeField2 = pReServeField2;
            inValue.ErrMsg = ErrMsg;
            inValue.return_Values = return_Values;
            ExecProc_Old_Inventory_TurninResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_Old_Inventory_Turnin(inValue);
            ErrMsg = retVal.ErrMsg;
            return_Values = retVal.return_Values;
        }
        
        public System.Threading.Tasks.Task<ExecProc_Old_Inventory_TurninResponse> ExecProc_Old_Inventory_TurninAsync(ExecProc_Old_Inventory_TurninRequest request) {
            return base.Channel.ExecProc_Old_Inventory_TurninAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_CreateDispatchResponse WMSPDAWebServiceSoap.ExecProc_CreateDispatch(ExecProc_CreateDispatchRequest request) {
            return base.Channel.ExecProc_CreateDispatch(request);
        }
        
        public void ExecProc_CreateDispatch(string P_UserNo, string P_TYpe, string P_BeginSiteCode, string P_EndSiteCode, string P_SourceCode, string P_PackageNO, ref string errText, ref int P_return_Value) {
            ExecProc_CreateDispatchRequest inValue = new ExecProc_CreateDispatchRequest();
            inValue.P_UserNo = P_UserNo;
            inValue.P_TYpe = P_TYpe;
            inValue.P_BeginSiteCode = P_BeginSiteCode;
            inValue.P_EndSiteCode = P_EndSiteCode;
            inValue.P_SourceCode = P_SourceCode;
            inValue.P_PackageNO = P_PackageNO;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecProc_CreateDispatchResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_CreateDispatch(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_CreateDispatchResponse> ExecProc_CreateDispatchAsync(ExecProc_CreateDispatchRequest request) {
            return base.Channel.ExecProc_CreateDispatchAsync(request);
        }
        
        public bool Login_CheckLoginExpire(string modelName) {
            return base.Channel.Login_CheckLoginExpire(modelName);
        }
        
        public System.Threading.Tasks.Task<bool> Login_CheckLoginExpireAsync(string modelName) {
            return base.Channel.Login_CheckLoginExpireAsync(modelName);
        }
        
        public string ShowExpireMSG(string modelName) {
            return base.Channel.ShowExpireMSG(modelName);
        }
        
        public System.Threading.Tasks.Task<string> ShowExpireMSGAsync(string modelName) {
            return base.Channel.ShowExpireMSGAsync(modelName);
        }
        
        public void Login_App(string UserName, string Pwd) {
            base.Channel.Login_App(UserName, Pwd);
        }
        
        public System.Threading.Tasks.Task Login_AppAsync(string UserName, string Pwd) {
            return base.Channel.Login_AppAsync(UserName, Pwd);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_SaveStorageEmtResponse WMSPDAWebServiceSoap.ExecProc_SaveStorageEmt(ExecProc_SaveStorageEmtRequest request) {
            return base.Channel.ExecProc_SaveStorageEmt(request);
        }
        
        public void ExecProc_SaveStorageEmt(string P_ErpCode, string P_CticketCode, string P_PalledCode, string P_SNCode, string P_CinvCode, decimal P_Qty, string P_UserNo, string P_Crane, string P_Site, ref decimal P_ReturnValue, ref string P_INFOTEXT) {
            ExecProc_SaveStorageEmtRequest inValue = new ExecProc_SaveStorageEmtRequest();
            inValue.P_ErpCode = P_ErpCode;
            inValue.P_CticketCode = P_CticketCode;
            inValue.P_PalledCode = P_PalledCode;
            inValue.P_SNCode = P_SNCode;
            inValue.P_CinvCode = P_CinvCode;
            inValue.P_Qty = P_Qty;
            inValue.P_UserNo = P_UserNo;
            inValue.P_Crane = P_Crane;
            inValue.P_Site = P_Site;
            inValue.P_ReturnValue = P_ReturnValue;
            inValue.P_INFOTEXT = P_INFOTEXT;
            ExecProc_SaveStorageEmtResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_SaveStorageEmt(inValue);
            P_ReturnValue = retVal.P_ReturnValue;
            P_INFOTEXT = retVal.P_INFOTEXT;
        }
        
        public System.Threading.Tasks.Task<ExecProc_SaveStorageEmtResponse> ExecProc_SaveStorageEmtAsync(ExecProc_SaveStorageEmtRequest request) {
            return base.Channel.ExecProc_SaveStorageEmtAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_DelTempInBill_DResponse WMSPDAWebServiceSoap.ExecProc_DelTempInBill_D(ExecProc_DelTempInBill_DRequest request) {
            return base.Channel.ExecProc_DelTempInBill_D(request);
        }
        
        public void ExecProc_DelTempInBill_D(System.Data.DataTable tb_IDS, string AsnCode, string P_UserNo, ref string errText, ref int P_return_Value) {
            ExecProc_DelTempInBill_DRequest inValue = new ExecProc_DelTempInBill_DRequest();
            inValue.tb_IDS = tb_IDS;
            inValue.AsnCode = AsnCode;
            inValue.P_UserNo = P_UserNo;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            ExecProc_DelTempInBill_DResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_DelTempInBill_D(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_DelTempInBill_DResponse> ExecProc_DelTempInBill_DAsync(ExecProc_DelTempInBill_DRequest request) {
            return base.Channel.ExecProc_DelTempInBill_DAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_ScanInStorageCheckResponse WMSPDAWebServiceSoap.ExecProc_ScanInStorageCheck(ExecProc_ScanInStorageCheckRequest request) {
            return base.Channel.ExecProc_ScanInStorageCheck(request);
        }
        
        public void ExecProc_ScanInStorageCheck(string P_Type, string P_CpositionCode, string P_PalletCode, string P_Site, string P_Crane, string P_Height, ref string errText, ref decimal P_return_Value, ref string P_Cposition) {
            ExecProc_ScanInStorageCheckRequest inValue = new ExecProc_ScanInStorageCheckRequest();
            inValue.P_Type = P_Type;
            inValue.P_CpositionCode = P_CpositionCode;
            inValue.P_PalletCode = P_PalletCode;
            inValue.P_Site = P_Site;
            inValue.P_Crane = P_Crane;
            inValue.P_Height = P_Height;
            inValue.errText = errText;
            inValue.P_return_Value = P_return_Value;
            inValue.P_Cposition = P_Cposition;
            ExecProc_ScanInStorageCheckResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_ScanInStorageCheck(inValue);
            errText = retVal.errText;
            P_return_Value = retVal.P_return_Value;
            P_Cposition = retVal.P_Cposition;
        }
        
        public System.Threading.Tasks.Task<ExecProc_ScanInStorageCheckResponse> ExecProc_ScanInStorageCheckAsync(ExecProc_ScanInStorageCheckRequest request) {
            return base.Channel.ExecProc_ScanInStorageCheckAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecPRC_OUTBILL_D_TEMPResponse WMSPDAWebServiceSoap.ExecPRC_OUTBILL_D_TEMP(ExecPRC_OUTBILL_D_TEMPRequest request) {
            return base.Channel.ExecPRC_OUTBILL_D_TEMP(request);
        }
        
        public void ExecPRC_OUTBILL_D_TEMP(string ERPCode, string OutBillCode, string PALLETCODE, string Cinvcode, string Bncode, decimal Qty, string UserNo, string P_Type, ref string P_ErrText, ref int P_Return_Value) {
            ExecPRC_OUTBILL_D_TEMPRequest inValue = new ExecPRC_OUTBILL_D_TEMPRequest();
            inValue.ERPCode = ERPCode;
            inValue.OutBillCode = OutBillCode;
            inValue.PALLETCODE = PALLETCODE;
            inValue.Cinvcode = Cinvcode;
            inValue.Bncode = Bncode;
            inValue.Qty = Qty;
            inValue.UserNo = UserNo;
            inValue.P_Type = P_Type;
            inValue.P_ErrText = P_ErrText;
            inValue.P_Return_Value = P_Return_Value;
            ExecPRC_OUTBILL_D_TEMPResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecPRC_OUTBILL_D_TEMP(inValue);
            P_ErrText = retVal.P_ErrText;
            P_Return_Value = retVal.P_Return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecPRC_OUTBILL_D_TEMPResponse> ExecPRC_OUTBILL_D_TEMPAsync(ExecPRC_OUTBILL_D_TEMPRequest request) {
            return base.Channel.ExecPRC_OUTBILL_D_TEMPAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_ScanInUpdateDataResponse WMSPDAWebServiceSoap.ExecProc_ScanInUpdateData(ExecProc_ScanInUpdateDataRequest request) {
            return base.Channel.ExecProc_ScanInUpdateData(request);
        }
        
        public void ExecProc_ScanInUpdateData(string P_Operation, string P_Crane, string P_Site, string P_PalletCode, string P_CpositionCode, string P_UserNo, ref decimal P_ReturnValue, ref string P_INFOTEXT) {
            ExecProc_ScanInUpdateDataRequest inValue = new ExecProc_ScanInUpdateDataRequest();
            inValue.P_Operation = P_Operation;
            inValue.P_Crane = P_Crane;
            inValue.P_Site = P_Site;
            inValue.P_PalletCode = P_PalletCode;
            inValue.P_CpositionCode = P_CpositionCode;
            inValue.P_UserNo = P_UserNo;
            inValue.P_ReturnValue = P_ReturnValue;
            inValue.P_INFOTEXT = P_INFOTEXT;
            ExecProc_ScanInUpdateDataResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_ScanInUpdateData(inValue);
            P_ReturnValue = retVal.P_ReturnValue;
            P_INFOTEXT = retVal.P_INFOTEXT;
        }
        
        public System.Threading.Tasks.Task<ExecProc_ScanInUpdateDataResponse> ExecProc_ScanInUpdateDataAsync(ExecProc_ScanInUpdateDataRequest request) {
            return base.Channel.ExecProc_ScanInUpdateDataAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_ScanCraneInStorageResponse WMSPDAWebServiceSoap.ExecProc_ScanCraneInStorage(ExecProc_ScanCraneInStorageRequest request) {
            return base.Channel.ExecProc_ScanCraneInStorage(request);
        }
        
        public void ExecProc_ScanCraneInStorage(string P_Crane, string P_Site, string P_PalletCode, string P_CpositionCode, string P_UserNo, ref decimal P_ReturnValue, ref string P_INFOTEXT) {
            ExecProc_ScanCraneInStorageRequest inValue = new ExecProc_ScanCraneInStorageRequest();
            inValue.P_Crane = P_Crane;
            inValue.P_Site = P_Site;
            inValue.P_PalletCode = P_PalletCode;
            inValue.P_CpositionCode = P_CpositionCode;
            inValue.P_UserNo = P_UserNo;
            inValue.P_ReturnValue = P_ReturnValue;
            inValue.P_INFOTEXT = P_INFOTEXT;
            ExecProc_ScanCraneInStorageResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_ScanCraneInStorage(inValue);
            P_ReturnValue = retVal.P_ReturnValue;
            P_INFOTEXT = retVal.P_INFOTEXT;
        }
        
        public System.Threading.Tasks.Task<ExecProc_ScanCraneInStorageResponse> ExecProc_ScanCraneInStorageAsync(ExecProc_ScanCraneInStorageRequest request) {
            return base.Channel.ExecProc_ScanCraneInStorageAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_CheckInBillBackResponse WMSPDAWebServiceSoap.ExecProc_CheckInBillBack(ExecProc_CheckInBillBackRequest request) {
            return base.Channel.ExecProc_CheckInBillBack(request);
        }
        
        public void ExecProc_CheckInBillBack(string P_PalletCode, string P_Crane, string P_Site, ref decimal P_ReturnValue, ref string P_INFOTEXT, ref string P_Cposition) {
            ExecProc_CheckInBillBackRequest inValue = new ExecProc_CheckInBillBackRequest();
            inValue.P_PalletCode = P_PalletCode;
            inValue.P_Crane = P_Crane;
            inValue.P_Site = P_Site;
            inValue.P_ReturnValue = P_ReturnValue;
            inValue.P_INFOTEXT = P_INFOTEXT;
            inValue.P_Cposition = P_Cposition;
            ExecProc_CheckInBillBackResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_CheckInBillBack(inValue);
            P_ReturnValue = retVal.P_ReturnValue;
            P_INFOTEXT = retVal.P_INFOTEXT;
            P_Cposition = retVal.P_Cposition;
        }
        
        public System.Threading.Tasks.Task<ExecProc_CheckInBillBackResponse> ExecProc_CheckInBillBackAsync(ExecProc_CheckInBillBackRequest request) {
            return base.Channel.ExecProc_CheckInBillBackAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_InBillBackLibraryResponse WMSPDAWebServiceSoap.ExecProc_InBillBackLibrary(ExecProc_InBillBackLibraryRequest request) {
            return base.Channel.ExecProc_InBillBackLibrary(request);
        }
        
        public void ExecProc_InBillBackLibrary(string P_PalletCode, string P_Crane, string P_Site, string P_Cposition, string P_UserNo, ref decimal P_ReturnValue, ref string P_INFOTEXT) {
            ExecProc_InBillBackLibraryRequest inValue = new ExecProc_InBillBackLibraryRequest();
            inValue.P_PalletCode = P_PalletCode;
            inValue.P_Crane = P_Crane;
            inValue.P_Site = P_Site;
            inValue.P_Cposition = P_Cposition;
            inValue.P_UserNo = P_UserNo;
            inValue.P_ReturnValue = P_ReturnValue;
            inValue.P_INFOTEXT = P_INFOTEXT;
            ExecProc_InBillBackLibraryResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_InBillBackLibrary(inValue);
            P_ReturnValue = retVal.P_ReturnValue;
            P_INFOTEXT = retVal.P_INFOTEXT;
        }
        
        public System.Threading.Tasks.Task<ExecProc_InBillBackLibraryResponse> ExecProc_InBillBackLibraryAsync(ExecProc_InBillBackLibraryRequest request) {
            return base.Channel.ExecProc_InBillBackLibraryAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_CheckInBillBackHXResponse WMSPDAWebServiceSoap.ExecProc_CheckInBillBackHX(ExecProc_CheckInBillBackHXRequest request) {
            return base.Channel.ExecProc_CheckInBillBackHX(request);
        }
        
        public void ExecProc_CheckInBillBackHX(string P_PalletCode, string P_ReplacePalletCode, string P_Crane, string P_Site, ref decimal P_ReturnValue, ref string P_INFOTEXT, ref string P_Cposition) {
            ExecProc_CheckInBillBackHXRequest inValue = new ExecProc_CheckInBillBackHXRequest();
            inValue.P_PalletCode = P_PalletCode;
            inValue.P_ReplacePalletCode = P_ReplacePalletCode;
            inValue.P_Crane = P_Crane;
            inValue.P_Site = P_Site;
            inValue.P_ReturnValue = P_ReturnValue;
            inValue.P_INFOTEXT = P_INFOTEXT;
            inValue.P_Cposition = P_Cposition;
            ExecProc_CheckInBillBackHXResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_CheckInBillBackHX(inValue);
            P_ReturnValue = retVal.P_ReturnValue;
            P_INFOTEXT = retVal.P_INFOTEXT;
            P_Cposition = retVal.P_Cposition;
        }
        
        public System.Threading.Tasks.Task<ExecProc_CheckInBillBackHXResponse> ExecProc_CheckInBillBackHXAsync(ExecProc_CheckInBillBackHXRequest request) {
            return base.Channel.ExecProc_CheckInBillBackHXAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_InBillBackLibraryHXResponse WMSPDAWebServiceSoap.ExecProc_InBillBackLibraryHX(ExecProc_InBillBackLibraryHXRequest request) {
            return base.Channel.ExecProc_InBillBackLibraryHX(request);
        }
        
        public void ExecProc_InBillBackLibraryHX(string P_PalletCode, string P_ReplacePalletCode, string P_Crane, string P_Site, string P_Cposition, string P_UserNo, ref decimal P_ReturnValue, ref string P_INFOTEXT) {
            ExecProc_InBillBackLibraryHXRequest inValue = new ExecProc_InBillBackLibraryHXRequest();
            inValue.P_PalletCode = P_PalletCode;
            inValue.P_ReplacePalletCode = P_ReplacePalletCode;
            inValue.P_Crane = P_Crane;
            inValue.P_Site = P_Site;
            inValue.P_Cposition = P_Cposition;
            inValue.P_UserNo = P_UserNo;
            inValue.P_ReturnValue = P_ReturnValue;
            inValue.P_INFOTEXT = P_INFOTEXT;
            ExecProc_InBillBackLibraryHXResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_InBillBackLibraryHX(inValue);
            P_ReturnValue = retVal.P_ReturnValue;
            P_INFOTEXT = retVal.P_INFOTEXT;
        }
        
        public System.Threading.Tasks.Task<ExecProc_InBillBackLibraryHXResponse> ExecProc_InBillBackLibraryHXAsync(ExecProc_InBillBackLibraryHXRequest request) {
            return base.Channel.ExecProc_InBillBackLibraryHXAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecPRC_OUTBILLQuickPickResponse WMSPDAWebServiceSoap.ExecPRC_OUTBILLQuickPick(ExecPRC_OUTBILLQuickPickRequest request) {
            return base.Channel.ExecPRC_OUTBILLQuickPick(request);
        }
        
        public void ExecPRC_OUTBILLQuickPick(string PALLETCODE, string UserNo, ref string P_ErrText, ref int P_Return_Value) {
            ExecPRC_OUTBILLQuickPickRequest inValue = new ExecPRC_OUTBILLQuickPickRequest();
            inValue.PALLETCODE = PALLETCODE;
            inValue.UserNo = UserNo;
            inValue.P_ErrText = P_ErrText;
            inValue.P_Return_Value = P_Return_Value;
            ExecPRC_OUTBILLQuickPickResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecPRC_OUTBILLQuickPick(inValue);
            P_ErrText = retVal.P_ErrText;
            P_Return_Value = retVal.P_Return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecPRC_OUTBILLQuickPickResponse> ExecPRC_OUTBILLQuickPickAsync(ExecPRC_OUTBILLQuickPickRequest request) {
            return base.Channel.ExecPRC_OUTBILLQuickPickAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_CheckPackageNoResponse WMSPDAWebServiceSoap.ExecProc_CheckPackageNo(ExecProc_CheckPackageNoRequest request) {
            return base.Channel.ExecProc_CheckPackageNo(request);
        }
        
        public void ExecProc_CheckPackageNo(string ErpCode, string PackageNo, ref string P_ErrText, ref int P_Return_Value) {
            ExecProc_CheckPackageNoRequest inValue = new ExecProc_CheckPackageNoRequest();
            inValue.ErpCode = ErpCode;
            inValue.PackageNo = PackageNo;
            inValue.P_ErrText = P_ErrText;
            inValue.P_Return_Value = P_Return_Value;
            ExecProc_CheckPackageNoResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_CheckPackageNo(inValue);
            P_ErrText = retVal.P_ErrText;
            P_Return_Value = retVal.P_Return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_CheckPackageNoResponse> ExecProc_CheckPackageNoAsync(ExecProc_CheckPackageNoRequest request) {
            return base.Channel.ExecProc_CheckPackageNoAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_CheckCinvCodeResponse WMSPDAWebServiceSoap.ExecProc_CheckCinvCode(ExecProc_CheckCinvCodeRequest request) {
            return base.Channel.ExecProc_CheckCinvCode(request);
        }
        
        public void ExecProc_CheckCinvCode(string P_CinvCode, string P_ErpCode, ref string P_ErrText, ref int P_Return_Value) {
            ExecProc_CheckCinvCodeRequest inValue = new ExecProc_CheckCinvCodeRequest();
            inValue.P_CinvCode = P_CinvCode;
            inValue.P_ErpCode = P_ErpCode;
            inValue.P_ErrText = P_ErrText;
            inValue.P_Return_Value = P_Return_Value;
            ExecProc_CheckCinvCodeResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_CheckCinvCode(inValue);
            P_ErrText = retVal.P_ErrText;
            P_Return_Value = retVal.P_Return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_CheckCinvCodeResponse> ExecProc_CheckCinvCodeAsync(ExecProc_CheckCinvCodeRequest request) {
            return base.Channel.ExecProc_CheckCinvCodeAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_CheckMixedQtyResponse WMSPDAWebServiceSoap.ExecProc_CheckMixedQty(ExecProc_CheckMixedQtyRequest request) {
            return base.Channel.ExecProc_CheckMixedQty(request);
        }
        
        public void ExecProc_CheckMixedQty(string P_CinvCode, string P_ErpCode, decimal P_Qty, ref string P_ErrText, ref int P_Return_Value) {
            ExecProc_CheckMixedQtyRequest inValue = new ExecProc_CheckMixedQtyRequest();
            inValue.P_CinvCode = P_CinvCode;
            inValue.P_ErpCode = P_ErpCode;
            inValue.P_Qty = P_Qty;
            inValue.P_ErrText = P_ErrText;
            inValue.P_Return_Value = P_Return_Value;
            ExecProc_CheckMixedQtyResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_CheckMixedQty(inValue);
            P_ErrText = retVal.P_ErrText;
            P_Return_Value = retVal.P_Return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_CheckMixedQtyResponse> ExecProc_CheckMixedQtyAsync(ExecProc_CheckMixedQtyRequest request) {
            return base.Channel.ExecProc_CheckMixedQtyAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_SaveMixedResponse WMSPDAWebServiceSoap.ExecProc_SaveMixed(ExecProc_SaveMixedRequest request) {
            return base.Channel.ExecProc_SaveMixed(request);
        }
        
        public void ExecProc_SaveMixed(string P_CinvCode, string P_ErpCode, string P_Otype, string P_PackageNo, decimal P_Qty, string P_UserNo, ref string P_ErrText, ref int P_Return_Value) {
            ExecProc_SaveMixedRequest inValue = new ExecProc_SaveMixedRequest();
            inValue.P_CinvCode = P_CinvCode;
            inValue.P_ErpCode = P_ErpCode;
            inValue.P_Otype = P_Otype;
            inValue.P_PackageNo = P_PackageNo;
            inValue.P_Qty = P_Qty;
            inValue.P_UserNo = P_UserNo;
            inValue.P_ErrText = P_ErrText;
            inValue.P_Return_Value = P_Return_Value;
            ExecProc_SaveMixedResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_SaveMixed(inValue);
            P_ErrText = retVal.P_ErrText;
            P_Return_Value = retVal.P_Return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_SaveMixedResponse> ExecProc_SaveMixedAsync(ExecProc_SaveMixedRequest request) {
            return base.Channel.ExecProc_SaveMixedAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecProc_MixedCompleteResponse WMSPDAWebServiceSoap.ExecProc_MixedComplete(ExecProc_MixedCompleteRequest request) {
            return base.Channel.ExecProc_MixedComplete(request);
        }
        
        public void ExecProc_MixedComplete(string P_ErpCode, string P_Otype, string P_UserNo, ref string P_ErrText, ref int P_Return_Value) {
            ExecProc_MixedCompleteRequest inValue = new ExecProc_MixedCompleteRequest();
            inValue.P_ErpCode = P_ErpCode;
            inValue.P_Otype = P_Otype;
            inValue.P_UserNo = P_UserNo;
            inValue.P_ErrText = P_ErrText;
            inValue.P_Return_Value = P_Return_Value;
            ExecProc_MixedCompleteResponse retVal = ((WMSPDAWebServiceSoap)(this)).ExecProc_MixedComplete(inValue);
            P_ErrText = retVal.P_ErrText;
            P_Return_Value = retVal.P_Return_Value;
        }
        
        public System.Threading.Tasks.Task<ExecProc_MixedCompleteResponse> ExecProc_MixedCompleteAsync(ExecProc_MixedCompleteRequest request) {
            return base.Channel.ExecProc_MixedCompleteAsync(request);
        }
    }
}
