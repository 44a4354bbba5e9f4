namespace WMSPDA.PDAService {
    using System.Data;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_OutBill_AllocateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_OutBill_AllocateResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public decimal P_ReturnValue;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_OutBillCTCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_AllocateCTCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_INFOTEXT;
        
        /// <remarks/>
        public ExecProc_OutBill_AllocateResponse() {
        }
        
        /// <remarks/>
        public ExecProc_OutBill_AllocateResponse(decimal P_ReturnValue, string P_OutBillCTCode, string P_AllocateCTCode, string P_INFOTEXT) {
            this.P_ReturnValue = P_ReturnValue;
            this.P_OutBillCTCode = P_OutBillCTCode;
            this.P_AllocateCTCode = P_AllocateCTCode;
            this.P_INFOTEXT = P_INFOTEXT;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_Allo_StockScan", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_Allo_StockScanRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_Allo_Code;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_Allo_D_IDS;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_CinvCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_PositionCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_ToPositionCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_SN;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public decimal P_Qty;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string P_UserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string P_BZ;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public string P_return_Value;

        /// <remarks/>
        public ExecProc_Save_Allo_StockScanRequest() {
        }
        
        /// <remarks/>
        public ExecProc_Save_Allo_StockScanRequest(string P_Allo_Code, string P_Allo_D_IDS, string P_CinvCode, string P_PositionCode, string P_ToPositionCode, string P_SN, decimal P_Qty, string P_UserNo, string P_BZ, string errText, string P_return_Value) {
            this.P_Allo_Code = P_Allo_Code;
            this.P_Allo_D_IDS = P_Allo_D_IDS;
            this.P_CinvCode = P_CinvCode;
            this.P_PositionCode = P_PositionCode;
            this.P_ToPositionCode = P_ToPositionCode;
            this.P_SN = P_SN;
            this.P_Qty = P_Qty;
            this.P_UserNo = P_UserNo;
            this.P_BZ = P_BZ;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_Allo_StockScanResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_Allo_StockScanResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_return_Value;

        /// <remarks/>
        public ExecProc_Save_Allo_StockScanResponse() {
        }
        
        /// <remarks/>
        public ExecProc_Save_Allo_StockScanResponse(string errText, string P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_Allo_StockScan_PiCi", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_Allo_StockScan_PiCiRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_Allo_Code;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_Allo_D_IDS;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_CinvCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_PositionCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_ToPositionCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_SN;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string P_DateCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public decimal P_Qty;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string P_UserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string P_BZ;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public string pReservedFiled1;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public string pReservedFiled2;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=12)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=13)]
        public string P_return_Value;
        
        /// <remarks/>
        public ExecProc_Save_Allo_StockScan_PiCiRequest() {
        }
        
        /// <remarks/>
        public ExecProc_Save_Allo_StockScan_PiCiRequest(string P_Allo_Code, string P_Allo_D_IDS, string P_CinvCode, string P_PositionCode, string P_ToPositionCode, string P_SN, string P_DateCode, decimal P_Qty, string P_UserNo, string P_BZ, string pReservedFiled1, string pReservedFiled2, string errText, string P_return_Value) {
            this.P_Allo_Code = P_Allo_Code;
            this.P_Allo_D_IDS = P_Allo_D_IDS;
            this.P_CinvCode = P_CinvCode;
            this.P_PositionCode = P_PositionCode;
            this.P_ToPositionCode = P_ToPositionCode;
            this.P_SN = P_SN;
            this.P_DateCode = P_DateCode;
            this.P_Qty = P_Qty;
            this.P_UserNo = P_UserNo;
            this.P_BZ = P_BZ;
            this.pReservedFiled1 = pReservedFiled1;
            this.pReservedFiled2 = pReservedFiled2;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_Allo_StockScan_PiCiResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_Allo_StockScan_PiCiResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_return_Value;

        /// <remarks/>
        public ExecProc_Save_Allo_StockScan_PiCiResponse() {
        }
        
        /// <remarks/>
        public ExecProc_Save_Allo_StockScan_PiCiResponse(string errText, string P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Delete_Allo_StockScan", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Delete_Allo_StockScanRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataTable tb_IDS;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_UserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_return_Value;

        /// <remarks/>
        public ExecProc_Delete_Allo_StockScanRequest() {
        }
        
        /// <remarks/>
        public ExecProc_Delete_Allo_StockScanRequest(System.Data.DataTable tb_IDS, string P_UserNo, string errText, string P_return_Value) {
            this.tb_IDS = tb_IDS;
            this.P_UserNo = P_UserNo;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Delete_Allo_StockScanResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Delete_Allo_StockScanResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_return_Value;

        /// <remarks/>
        public ExecProc_Delete_Allo_StockScanResponse() {
        }
        
        /// <remarks/>
        public ExecProc_Delete_Allo_StockScanResponse(string errText, string P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecBachProc_Save_Allo_StockScan", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecBachProc_Save_Allo_StockScanRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_Allo_Code;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_Allo_D_IDS;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.Data.DataTable tb;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_CinvCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_PositionCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_ToPositionCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string P_UserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string P_BZ;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string P_return_Value;

        /// <remarks/>
        public ExecBachProc_Save_Allo_StockScanRequest() {
        }
        
        /// <remarks/>
        public ExecBachProc_Save_Allo_StockScanRequest(string P_Allo_Code, string P_Allo_D_IDS, System.Data.DataTable tb, string P_CinvCode, string P_PositionCode, string P_ToPositionCode, string P_UserNo, string P_BZ, string errText, string P_return_Value) {
            this.P_Allo_Code = P_Allo_Code;
            this.P_Allo_D_IDS = P_Allo_D_IDS;
            this.tb = tb;
            this.P_CinvCode = P_CinvCode;
            this.P_PositionCode = P_PositionCode;
            this.P_ToPositionCode = P_ToPositionCode;
            this.P_UserNo = P_UserNo;
            this.P_BZ = P_BZ;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecBachProc_Save_Allo_StockScanResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecBachProc_Save_Allo_StockScanResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_return_Value;
        
        /// <remarks/>
        public ExecBachProc_Save_Allo_StockScanResponse() {
        }
        
        /// <remarks/>
        public ExecBachProc_Save_Allo_StockScanResponse(string errText, string P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecBachProc_Save_Allo_StockScan_PiCi", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecBachProc_Save_Allo_StockScan_PiCiRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_Allo_Code;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_Allo_D_IDS;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.Data.DataTable tb;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_CinvCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_PositionCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_ToPositionCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string P_UserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string P_BZ;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string pReservedFiled1;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string pReservedFiled2;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public string P_return_Value;

        /// <remarks/>
        public ExecBachProc_Save_Allo_StockScan_PiCiRequest() {
        }
        
        /// <remarks/>
        public ExecBachProc_Save_Allo_StockScan_PiCiRequest(string P_Allo_Code, string P_Allo_D_IDS, System.Data.DataTable tb, string P_CinvCode, string P_PositionCode, string P_ToPositionCode, string P_UserNo, string P_BZ, string pReservedFiled1, string pReservedFiled2, string errText, string P_return_Value) {
            this.P_Allo_Code = P_Allo_Code;
            this.P_Allo_D_IDS = P_Allo_D_IDS;
            this.tb = tb;
            this.P_CinvCode = P_CinvCode;
            this.P_PositionCode = P_PositionCode;
            this.P_ToPositionCode = P_ToPositionCode;
            this.P_UserNo = P_UserNo;
            this.P_BZ = P_BZ;
            this.pReservedFiled1 = pReservedFiled1;
            this.pReservedFiled2 = pReservedFiled2;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecBachProc_Save_Allo_StockScan_PiCiResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecBachProc_Save_Allo_StockScan_PiCiResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_return_Value;

        /// <remarks/>
        public ExecBachProc_Save_Allo_StockScan_PiCiResponse() {
        }
        
        /// <remarks/>
        public ExecBachProc_Save_Allo_StockScan_PiCiResponse(string errText, string P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecASRS_Cy_ChangeStatus_New", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecASRS_Cy_ChangeStatus_NewRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string checkCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string ids;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string Pretrun_Value;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string LineId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string StnNO;
        
        /// <remarks/>
        public ExecASRS_Cy_ChangeStatus_NewRequest() {
        }
        
        /// <remarks/>
        public ExecASRS_Cy_ChangeStatus_NewRequest(string checkCode, string ids, string errText, string Pretrun_Value, string LineId, string StnNO) {
            this.checkCode = checkCode;
            this.ids = ids;
            this.errText = errText;
            this.Pretrun_Value = Pretrun_Value;
            this.LineId = LineId;
            this.StnNO = StnNO;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecASRS_Cy_ChangeStatus_NewResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecASRS_Cy_ChangeStatus_NewResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Pretrun_Value;
        
        /// <remarks/>
        public ExecASRS_Cy_ChangeStatus_NewResponse() {
        }
        
        /// <remarks/>
        public ExecASRS_Cy_ChangeStatus_NewResponse(string errText, string Pretrun_Value) {
            this.errText = errText;
            this.Pretrun_Value = Pretrun_Value;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_SNReSet_LockorUnLock", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_SNReSet_LockorUnLockRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string pGuid;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string cPositionCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string pCinvCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string pBz;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string pInAsnCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string pUserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string pReServeField1;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string pReServeField2;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string ErrMsg;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string return_Values;
        
        /// <remarks/>
        public ExecProc_SNReSet_LockorUnLockRequest() {
        }
        
        /// <remarks/>
        public ExecProc_SNReSet_LockorUnLockRequest(string pGuid, string cPositionCode, string pCinvCode, string pBz, string pInAsnCode, string pUserNo, string pReServeField1, string pReServeField2, string ErrMsg, string return_Values) {
            this.pGuid = pGuid;
            this.cPositionCode = cPositionCode;
            this.pCinvCode = pCinvCode;
            this.pBz = pBz;
            this.pInAsnCode = pInAsnCode;
            this.pUserNo = pUserNo;
            this.pReServeField1 = pReServeField1;
            this.pReServeField2 = pReServeField2;
            this.ErrMsg = ErrMsg;
            this.return_Values = return_Values;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_SNReSet_LockorUnLockResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_SNReSet_LockorUnLockResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ErrMsg;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string return_Values;
        
        /// <remarks/>
        public ExecProc_SNReSet_LockorUnLockResponse() {
        }
        
        /// <remarks/>
        public ExecProc_SNReSet_LockorUnLockResponse(string ErrMsg, string return_Values) {
            this.ErrMsg = ErrMsg;
            this.return_Values = return_Values;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Inventory_Turnin", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Inventory_TurninRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string pGuid;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Data.DataTable tb;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string cPositionCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string pCinvCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string IsDiff;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string pUserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string pReServeField2;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string ErrMsg;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public decimal return_Values;
        
        /// <remarks/>
        public ExecProc_Inventory_TurninRequest() {
        }
        
        /// <remarks/>
        public ExecProc_Inventory_TurninRequest(string pGuid, System.Data.DataTable tb, string cPositionCode, string pCinvCode, string IsDiff, string pUserNo, string pReServeField2, string ErrMsg, decimal return_Values) {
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Inventory_TurninResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Inventory_TurninResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ErrMsg;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public decimal return_Values;
        
        /// <remarks/>
        public ExecProc_Inventory_TurninResponse() {
        }
        
        /// <remarks/>
        public ExecProc_Inventory_TurninResponse(string ErrMsg, decimal return_Values) {
            this.ErrMsg = ErrMsg;
            this.return_Values = return_Values;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecSave_Inventory_Turnin", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecSave_Inventory_TurninRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string pGuid;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Data.DataTable tb;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string cPositionCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string pCinvCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string pUserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string ErrMsg;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public decimal return_Values;
        
        /// <remarks/>
        public ExecSave_Inventory_TurninRequest() {
        }
        
        /// <remarks/>
        public ExecSave_Inventory_TurninRequest(string pGuid, System.Data.DataTable tb, string cPositionCode, string pCinvCode, string pUserNo, string ErrMsg, decimal return_Values) {
            this.pGuid = pGuid;
            this.tb = tb;
            this.cPositionCode = cPositionCode;
            this.pCinvCode = pCinvCode;
            this.pUserNo = pUserNo;
            this.ErrMsg = ErrMsg;
            this.return_Values = return_Values;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecSave_Inventory_TurninResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecSave_Inventory_TurninResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ErrMsg;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public decimal return_Values;
        
        /// <remarks/>
        public ExecSave_Inventory_TurninResponse() {
        }
        
        /// <remarks/>
        public ExecSave_Inventory_TurninResponse(string ErrMsg, decimal return_Values) {
            this.ErrMsg = ErrMsg;
            this.return_Values = return_Values;
        }
    }
}
