#pragma warning disable 1591

namespace WMSPDA.PDAService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Old_Inventory_Turnin", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_Old_Inventory_TurninRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string pGuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Data.DataTable tb;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string cPositionCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string pCinvCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string IsDiff;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string pUserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string pReServeField2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string ErrMsg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public decimal return_Values;
        
        public ExecProc_Old_Inventory_TurninRequest() {
        }
        
        public ExecProc_Old_Inventory_TurninRequest(string pGuid, System.Data.DataTable tb, string cPositionCode, string pCinvCode, string IsDiff, string pUserNo, string pReServeField2, string ErrMsg, decimal return_Values) {
            this.pGuid = pGuid;
            this.tb = tb;
            this.cPositionCode = cPositionCode;
            this.pCinvCode = pCinvCode;
            this.IsDiff = IsDiff;
            this.pUserNo = pUserNo;
            this.pReServeField2 = pReServeField2;
            this.ErrMsg = ErrMsg;
            this.return_Values = return_Values;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Old_Inventory_TurninResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_Old_Inventory_TurninResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ErrMsg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public decimal return_Values;
        
        public ExecProc_Old_Inventory_TurninResponse() {
        }
        
        public ExecProc_Old_Inventory_TurninResponse(string ErrMsg, decimal return_Values) {
            this.ErrMsg = ErrMsg;
            this.return_Values = return_Values;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CreateDispatch", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_CreateDispatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_TYpe;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_BeginSiteCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_EndSiteCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_SourceCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_PackageNO;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public int P_return_Value;
        
        public ExecProc_CreateDispatchRequest() {
        }
        
        public ExecProc_CreateDispatchRequest(string P_UserNo, string P_TYpe, string P_BeginSiteCode, string P_EndSiteCode, string P_SourceCode, string P_PackageNO, string errText, int P_return_Value) {
            this.P_UserNo = P_UserNo;
            this.P_TYpe = P_TYpe;
            this.P_BeginSiteCode = P_BeginSiteCode;
            this.P_EndSiteCode = P_EndSiteCode;
            this.P_SourceCode = P_SourceCode;
            this.P_PackageNO = P_PackageNO;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CreateDispatchResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_CreateDispatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_return_Value;
        
        public ExecProc_CreateDispatchResponse() {
        }
        
        public ExecProc_CreateDispatchResponse(string errText, int P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_SaveStorageEmt", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_SaveStorageEmtRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_ErpCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_CticketCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_PalledCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_SNCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_CinvCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public decimal P_Qty;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string P_Crane;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string P_Site;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public string P_INFOTEXT;
        
        public ExecProc_SaveStorageEmtRequest() {
        }
        
        public ExecProc_SaveStorageEmtRequest(string P_ErpCode, string P_CticketCode, string P_PalledCode, string P_SNCode, string P_CinvCode, decimal P_Qty, string P_UserNo, string P_Crane, string P_Site, decimal P_ReturnValue, string P_INFOTEXT) {
            this.P_ErpCode = P_ErpCode;
            this.P_CticketCode = P_CticketCode;
            this.P_PalledCode = P_PalledCode;
            this.P_SNCode = P_SNCode;
            this.P_CinvCode = P_CinvCode;
            this.P_Qty = P_Qty;
            this.P_UserNo = P_UserNo;
            this.P_Crane = P_Crane;
            this.P_Site = P_Site;
            this.P_ReturnValue = P_ReturnValue;
            this.P_INFOTEXT = P_INFOTEXT;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_SaveStorageEmtResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_SaveStorageEmtResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_INFOTEXT;
        
        public ExecProc_SaveStorageEmtResponse() {
        }
        
        public ExecProc_SaveStorageEmtResponse(decimal P_ReturnValue, string P_INFOTEXT) {
            this.P_ReturnValue = P_ReturnValue;
            this.P_INFOTEXT = P_INFOTEXT;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_DelTempInBill_D", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_DelTempInBill_DRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataTable tb_IDS;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string AsnCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int P_return_Value;
        
        public ExecProc_DelTempInBill_DRequest() {
        }
        
        public ExecProc_DelTempInBill_DRequest(System.Data.DataTable tb_IDS, string AsnCode, string P_UserNo, string errText, int P_return_Value) {
            this.tb_IDS = tb_IDS;
            this.AsnCode = AsnCode;
            this.P_UserNo = P_UserNo;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_DelTempInBill_DResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_DelTempInBill_DResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_return_Value;
        
        public ExecProc_DelTempInBill_DResponse() {
        }
        
        public ExecProc_DelTempInBill_DResponse(string errText, int P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_ScanInStorageCheck", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_ScanInStorageCheckRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_Type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_CpositionCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_PalletCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_Site;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_Crane;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_Height;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public decimal P_return_Value;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string P_Cposition;
        
        public ExecProc_ScanInStorageCheckRequest() {
        }
        
        public ExecProc_ScanInStorageCheckRequest(string P_Type, string P_CpositionCode, string P_PalletCode, string P_Site, string P_Crane, string P_Height, string errText, decimal P_return_Value, string P_Cposition) {
            this.P_Type = P_Type;
            this.P_CpositionCode = P_CpositionCode;
            this.P_PalletCode = P_PalletCode;
            this.P_Site = P_Site;
            this.P_Crane = P_Crane;
            this.P_Height = P_Height;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
            this.P_Cposition = P_Cposition;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_ScanInStorageCheckResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_ScanInStorageCheckResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public decimal P_return_Value;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_Cposition;
        
        public ExecProc_ScanInStorageCheckResponse() {
        }
        
        public ExecProc_ScanInStorageCheckResponse(string errText, decimal P_return_Value, string P_Cposition) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
            this.P_Cposition = P_Cposition;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecPRC_OUTBILL_D_TEMP", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecPRC_OUTBILL_D_TEMPRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ERPCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string OutBillCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string PALLETCODE;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string Cinvcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string Bncode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public decimal Qty;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string P_Type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string P_ErrText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public int P_Return_Value;
        
        public ExecPRC_OUTBILL_D_TEMPRequest() {
        }
        
        public ExecPRC_OUTBILL_D_TEMPRequest(string ERPCode, string OutBillCode, string PALLETCODE, string Cinvcode, string Bncode, decimal Qty, string UserNo, string P_Type, string P_ErrText, int P_Return_Value) {
            this.ERPCode = ERPCode;
            this.OutBillCode = OutBillCode;
            this.PALLETCODE = PALLETCODE;
            this.Cinvcode = Cinvcode;
            this.Bncode = Bncode;
            this.Qty = Qty;
            this.UserNo = UserNo;
            this.P_Type = P_Type;
            this.P_ErrText = P_ErrText;
            this.P_Return_Value = P_Return_Value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecPRC_OUTBILL_D_TEMPResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecPRC_OUTBILL_D_TEMPResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_ErrText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_Return_Value;
        
        public ExecPRC_OUTBILL_D_TEMPResponse() {
        }
        
        public ExecPRC_OUTBILL_D_TEMPResponse(string P_ErrText, int P_Return_Value) {
            this.P_ErrText = P_ErrText;
            this.P_Return_Value = P_Return_Value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_ScanInUpdateData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_ScanInUpdateDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_Operation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_Crane;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_Site;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_PalletCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_CpositionCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string P_INFOTEXT;
        
        public ExecProc_ScanInUpdateDataRequest() {
        }
        
        public ExecProc_ScanInUpdateDataRequest(string P_Operation, string P_Crane, string P_Site, string P_PalletCode, string P_CpositionCode, string P_UserNo, decimal P_ReturnValue, string P_INFOTEXT) {
            this.P_Operation = P_Operation;
            this.P_Crane = P_Crane;
            this.P_Site = P_Site;
            this.P_PalletCode = P_PalletCode;
            this.P_CpositionCode = P_CpositionCode;
            this.P_UserNo = P_UserNo;
            this.P_ReturnValue = P_ReturnValue;
            this.P_INFOTEXT = P_INFOTEXT;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_ScanInUpdateDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_ScanInUpdateDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_INFOTEXT;
        
        public ExecProc_ScanInUpdateDataResponse() {
        }
        
        public ExecProc_ScanInUpdateDataResponse(decimal P_ReturnValue, string P_INFOTEXT) {
            this.P_ReturnValue = P_ReturnValue;
            this.P_INFOTEXT = P_INFOTEXT;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_ScanCraneInStorage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_ScanCraneInStorageRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_Crane;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_Site;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_PalletCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_CpositionCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string P_INFOTEXT;
        
        public ExecProc_ScanCraneInStorageRequest() {
        }
        
        public ExecProc_ScanCraneInStorageRequest(string P_Crane, string P_Site, string P_PalletCode, string P_CpositionCode, string P_UserNo, decimal P_ReturnValue, string P_INFOTEXT) {
            this.P_Crane = P_Crane;
            this.P_Site = P_Site;
            this.P_PalletCode = P_PalletCode;
            this.P_CpositionCode = P_CpositionCode;
            this.P_UserNo = P_UserNo;
            this.P_ReturnValue = P_ReturnValue;
            this.P_INFOTEXT = P_INFOTEXT;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_ScanCraneInStorageResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_ScanCraneInStorageResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_INFOTEXT;
        
        public ExecProc_ScanCraneInStorageResponse() {
        }
        
        public ExecProc_ScanCraneInStorageResponse(decimal P_ReturnValue, string P_INFOTEXT) {
            this.P_ReturnValue = P_ReturnValue;
            this.P_INFOTEXT = P_INFOTEXT;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CheckInBillBack", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_CheckInBillBackRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_PalletCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_Crane;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_Site;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_INFOTEXT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_Cposition;
        
        public ExecProc_CheckInBillBackRequest() {
        }
        
        public ExecProc_CheckInBillBackRequest(string P_PalletCode, string P_Crane, string P_Site, decimal P_ReturnValue, string P_INFOTEXT, string P_Cposition) {
            this.P_PalletCode = P_PalletCode;
            this.P_Crane = P_Crane;
            this.P_Site = P_Site;
            this.P_ReturnValue = P_ReturnValue;
            this.P_INFOTEXT = P_INFOTEXT;
            this.P_Cposition = P_Cposition;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CheckInBillBackResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_CheckInBillBackResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_INFOTEXT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_Cposition;
        
        public ExecProc_CheckInBillBackResponse() {
        }
        
        public ExecProc_CheckInBillBackResponse(decimal P_ReturnValue, string P_INFOTEXT, string P_Cposition) {
            this.P_ReturnValue = P_ReturnValue;
            this.P_INFOTEXT = P_INFOTEXT;
            this.P_Cposition = P_Cposition;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_InBillBackLibrary", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_InBillBackLibraryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_PalletCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_Crane;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_Site;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_Cposition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string P_INFOTEXT;
        
        public ExecProc_InBillBackLibraryRequest() {
        }
        
        public ExecProc_InBillBackLibraryRequest(string P_PalletCode, string P_Crane, string P_Site, string P_Cposition, string P_UserNo, decimal P_ReturnValue, string P_INFOTEXT) {
            this.P_PalletCode = P_PalletCode;
            this.P_Crane = P_Crane;
            this.P_Site = P_Site;
            this.P_Cposition = P_Cposition;
            this.P_UserNo = P_UserNo;
            this.P_ReturnValue = P_ReturnValue;
            this.P_INFOTEXT = P_INFOTEXT;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_InBillBackLibraryResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_InBillBackLibraryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_INFOTEXT;
        
        public ExecProc_InBillBackLibraryResponse() {
        }
        
        public ExecProc_InBillBackLibraryResponse(decimal P_ReturnValue, string P_INFOTEXT) {
            this.P_ReturnValue = P_ReturnValue;
            this.P_INFOTEXT = P_INFOTEXT;
        }
    }
}

#pragma warning restore 1591
