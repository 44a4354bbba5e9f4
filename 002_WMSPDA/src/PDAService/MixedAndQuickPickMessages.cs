namespace WMSPDA.PDAService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CheckInBillBackHX", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_CheckInBillBackHXRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_PalletCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_ReplacePalletCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_Crane;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_Site;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_INFOTEXT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string P_Cposition;
        
        public ExecProc_CheckInBillBackHXRequest() {
        }
        
        public ExecProc_CheckInBillBackHXRequest(string P_PalletCode, string P_ReplacePalletCode, string P_Crane, string P_Site, decimal P_ReturnValue, string P_INFOTEXT, string P_Cposition) {
            this.P_PalletCode = P_PalletCode;
            this.P_ReplacePalletCode = P_ReplacePalletCode;
            this.P_Crane = P_Crane;
            this.P_Site = P_Site;
            this.P_ReturnValue = P_ReturnValue;
            this.P_INFOTEXT = P_INFOTEXT;
            this.P_Cposition = P_Cposition;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CheckInBillBackHXResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_CheckInBillBackHXResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_INFOTEXT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_Cposition;
        
        public ExecProc_CheckInBillBackHXResponse() {
        }
        
        public ExecProc_CheckInBillBackHXResponse(decimal P_ReturnValue, string P_INFOTEXT, string P_Cposition) {
            this.P_ReturnValue = P_ReturnValue;
            this.P_INFOTEXT = P_INFOTEXT;
            this.P_Cposition = P_Cposition;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_InBillBackLibraryHX", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_InBillBackLibraryHXRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_PalletCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_ReplacePalletCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_Crane;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_Site;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_Cposition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string P_INFOTEXT;
        
        public ExecProc_InBillBackLibraryHXRequest() {
        }
        
        public ExecProc_InBillBackLibraryHXRequest(string P_PalletCode, string P_ReplacePalletCode, string P_Crane, string P_Site, string P_Cposition, string P_UserNo, decimal P_ReturnValue, string P_INFOTEXT) {
            this.P_PalletCode = P_PalletCode;
            this.P_ReplacePalletCode = P_ReplacePalletCode;
            this.P_Crane = P_Crane;
            this.P_Site = P_Site;
            this.P_Cposition = P_Cposition;
            this.P_UserNo = P_UserNo;
            this.P_ReturnValue = P_ReturnValue;
            this.P_INFOTEXT = P_INFOTEXT;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_InBillBackLibraryHXResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_InBillBackLibraryHXResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_INFOTEXT;
        
        public ExecProc_InBillBackLibraryHXResponse() {
        }
        
        public ExecProc_InBillBackLibraryHXResponse(decimal P_ReturnValue, string P_INFOTEXT) {
            this.P_ReturnValue = P_ReturnValue;
            this.P_INFOTEXT = P_INFOTEXT;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecPRC_OUTBILLQuickPick", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecPRC_OUTBILLQuickPickRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string PALLETCODE;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_ErrText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int P_Return_Value;
        
        public ExecPRC_OUTBILLQuickPickRequest() {
        }
        
        public ExecPRC_OUTBILLQuickPickRequest(string PALLETCODE, string UserNo, string P_ErrText, int P_Return_Value) {
            this.PALLETCODE = PALLETCODE;
            this.UserNo = UserNo;
            this.P_ErrText = P_ErrText;
            this.P_Return_Value = P_Return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecPRC_OUTBILLQuickPickResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecPRC_OUTBILLQuickPickResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_ErrText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_Return_Value;
        
        public ExecPRC_OUTBILLQuickPickResponse() {
        }
        
        public ExecPRC_OUTBILLQuickPickResponse(string P_ErrText, int P_Return_Value) {
            this.P_ErrText = P_ErrText;
            this.P_Return_Value = P_Return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CheckPackageNo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_CheckPackageNoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ErpCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string PackageNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_ErrText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int P_Return_Value;
        
        public ExecProc_CheckPackageNoRequest() {
        }
        
        public ExecProc_CheckPackageNoRequest(string ErpCode, string PackageNo, string P_ErrText, int P_Return_Value) {
            this.ErpCode = ErpCode;
            this.PackageNo = PackageNo;
            this.P_ErrText = P_ErrText;
            this.P_Return_Value = P_Return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CheckPackageNoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_CheckPackageNoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_ErrText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_Return_Value;
        
        public ExecProc_CheckPackageNoResponse() {
        }
        
        public ExecProc_CheckPackageNoResponse(string P_ErrText, int P_Return_Value) {
            this.P_ErrText = P_ErrText;
            this.P_Return_Value = P_Return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CheckCinvCode", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_CheckCinvCodeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_CinvCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_ErpCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_ErrText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int P_Return_Value;
        
        public ExecProc_CheckCinvCodeRequest() {
        }
        
        public ExecProc_CheckCinvCodeRequest(string P_CinvCode, string P_ErpCode, string P_ErrText, int P_Return_Value) {
            this.P_CinvCode = P_CinvCode;
            this.P_ErpCode = P_ErpCode;
            this.P_ErrText = P_ErrText;
            this.P_Return_Value = P_Return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CheckCinvCodeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_CheckCinvCodeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_ErrText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_Return_Value;
        
        public ExecProc_CheckCinvCodeResponse() {
        }
        
        public ExecProc_CheckCinvCodeResponse(string P_ErrText, int P_Return_Value) {
            this.P_ErrText = P_ErrText;
            this.P_Return_Value = P_Return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CheckMixedQty", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_CheckMixedQtyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_CinvCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_ErpCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public decimal P_Qty;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_ErrText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int P_Return_Value;
        
        public ExecProc_CheckMixedQtyRequest() {
        }
        
        public ExecProc_CheckMixedQtyRequest(string P_CinvCode, string P_ErpCode, decimal P_Qty, string P_ErrText, int P_Return_Value) {
            this.P_CinvCode = P_CinvCode;
            this.P_ErpCode = P_ErpCode;
            this.P_Qty = P_Qty;
            this.P_ErrText = P_ErrText;
            this.P_Return_Value = P_Return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CheckMixedQtyResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_CheckMixedQtyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_ErrText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_Return_Value;
        
        public ExecProc_CheckMixedQtyResponse() {
        }
        
        public ExecProc_CheckMixedQtyResponse(string P_ErrText, int P_Return_Value) {
            this.P_ErrText = P_ErrText;
            this.P_Return_Value = P_Return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_SaveMixed", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_SaveMixedRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_CinvCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_ErpCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_Otype;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_PackageNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public decimal P_Qty;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string P_ErrText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public int P_Return_Value;
        
        public ExecProc_SaveMixedRequest() {
        }
        
        public ExecProc_SaveMixedRequest(string P_CinvCode, string P_ErpCode, string P_Otype, string P_PackageNo, decimal P_Qty, string P_UserNo, string P_ErrText, int P_Return_Value) {
            this.P_CinvCode = P_CinvCode;
            this.P_ErpCode = P_ErpCode;
            this.P_Otype = P_Otype;
            this.P_PackageNo = P_PackageNo;
            this.P_Qty = P_Qty;
            this.P_UserNo = P_UserNo;
            this.P_ErrText = P_ErrText;
            this.P_Return_Value = P_Return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_SaveMixedResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_SaveMixedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_ErrText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_Return_Value;
        
        public ExecProc_SaveMixedResponse() {
        }
        
        public ExecProc_SaveMixedResponse(string P_ErrText, int P_Return_Value) {
            this.P_ErrText = P_ErrText;
            this.P_Return_Value = P_Return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_MixedComplete", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_MixedCompleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_ErpCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_Otype;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_ErrText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int P_Return_Value;
        
        public ExecProc_MixedCompleteRequest() {
        }
        
        public ExecProc_MixedCompleteRequest(string P_ErpCode, string P_Otype, string P_UserNo, string P_ErrText, int P_Return_Value) {
            this.P_ErpCode = P_ErpCode;
            this.P_Otype = P_Otype;
            this.P_UserNo = P_UserNo;
            this.P_ErrText = P_ErrText;
            this.P_Return_Value = P_Return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_MixedCompleteResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_MixedCompleteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_ErrText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_Return_Value;
        
        public ExecProc_MixedCompleteResponse() {
        }
        
        public ExecProc_MixedCompleteResponse(string P_ErrText, int P_Return_Value) {
            this.P_ErrText = P_ErrText;
            this.P_Return_Value = P_Return_Value;
        }
    }
}
