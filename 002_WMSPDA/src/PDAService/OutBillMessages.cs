namespace WMSPDA.PDAService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecBatchProc_Save_InBill_DResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecBatchProc_Save_InBill_DResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int Pretrun_Value;
        
        public ExecBatchProc_Save_InBill_DResponse() {
        }
        
        public ExecBatchProc_Save_InBill_DResponse(string errText, int Pretrun_Value) {
            this.errText = errText;
            this.Pretrun_Value = Pretrun_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Merge_Delivery", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Merge_DeliveryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_Merge_ID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_BZ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_CinvCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public decimal P_QTY;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string P_return_Value;
        
        public ExecProc_Merge_DeliveryRequest() {
        }
        
        public ExecProc_Merge_DeliveryRequest(string P_Merge_ID, string P_BZ, string P_CinvCode, decimal P_QTY, string P_UserNo, string errText, string P_return_Value) {
            this.P_Merge_ID = P_Merge_ID;
            this.P_BZ = P_BZ;
            this.P_CinvCode = P_CinvCode;
            this.P_QTY = P_QTY;
            this.P_UserNo = P_UserNo;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Merge_DeliveryResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Merge_DeliveryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_return_Value;
        
        public ExecProc_Merge_DeliveryResponse() {
        }
        
        public ExecProc_Merge_DeliveryResponse(string errText, string P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Line_Update", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Line_UpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_Line_Qty;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_Inasn_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_OD_ID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_AllocateNo;
        
        public ExecProc_Line_UpdateRequest() {
        }
        
        public ExecProc_Line_UpdateRequest(string P_Line_Qty, string P_Inasn_id, string P_OD_ID, string P_UserNo, string P_AllocateNo) {
            this.P_Line_Qty = P_Line_Qty;
            this.P_Inasn_id = P_Inasn_id;
            this.P_OD_ID = P_OD_ID;
            this.P_UserNo = P_UserNo;
            this.P_AllocateNo = P_AllocateNo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Line_UpdateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Line_UpdateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_AllocateNo;
        
        public ExecProc_Line_UpdateResponse() {
        }
        
        public ExecProc_Line_UpdateResponse(string P_AllocateNo) {
            this.P_AllocateNo = P_AllocateNo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_oubillDeliverDebit_D", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_oubillDeliverDebit_DRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_Inasn_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_AllocateNo;
        
        public ExecProc_oubillDeliverDebit_DRequest() {
        }
        
        public ExecProc_oubillDeliverDebit_DRequest(string P_Inasn_id, string P_UserNo, string P_AllocateNo) {
            this.P_Inasn_id = P_Inasn_id;
            this.P_UserNo = P_UserNo;
            this.P_AllocateNo = P_AllocateNo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_oubillDeliverDebit_DResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_oubillDeliverDebit_DResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_AllocateNo;
        
        public ExecProc_oubillDeliverDebit_DResponse() {
        }
        
        public ExecProc_oubillDeliverDebit_DResponse(string P_AllocateNo) {
            this.P_AllocateNo = P_AllocateNo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_OutBill_D", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_OutBill_DRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string cASNID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string iQuantity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string cInvCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string cPositionCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string cInPersonCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int iASNLine;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string cInvBarCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string DateCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string OUTASSITCTICKETCODE;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string LINE_QTY;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public string ErrMsg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public string return_Values;
        
        public ExecProc_Save_OutBill_DRequest() {
        }
        
        public ExecProc_Save_OutBill_DRequest(string cASNID, string iQuantity, string cInvCode, string cPositionCode, string cInPersonCode, int iASNLine, string cInvBarCode, string DateCode, string OUTASSITCTICKETCODE, string LINE_QTY, string ErrMsg, string return_Values) {
            this.cASNID = cASNID;
            this.iQuantity = iQuantity;
            this.cInvCode = cInvCode;
            this.cPositionCode = cPositionCode;
            this.cInPersonCode = cInPersonCode;
            this.iASNLine = iASNLine;
            this.cInvBarCode = cInvBarCode;
            this.DateCode = DateCode;
            this.OUTASSITCTICKETCODE = OUTASSITCTICKETCODE;
            this.LINE_QTY = LINE_QTY;
            this.ErrMsg = ErrMsg;
            this.return_Values = return_Values;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_OutBill_DResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_OutBill_DResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ErrMsg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string return_Values;
        
        public ExecProc_Save_OutBill_DResponse() {
        }
        
        public ExecProc_Save_OutBill_DResponse(string ErrMsg, string return_Values) {
            this.ErrMsg = ErrMsg;
            this.return_Values = return_Values;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecBatchProc_Save_OutBill_D", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecBatchProc_Save_OutBill_DRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataTable tb;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string asncode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string assitcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string cinvcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string positioncode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string pUser;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public int iASNLine;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string ErrMsg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string Preturn_Values;
        
        public ExecBatchProc_Save_OutBill_DRequest() {
        }
        
        public ExecBatchProc_Save_OutBill_DRequest(System.Data.DataTable tb, string asncode, string assitcode, string cinvcode, string positioncode, string pUser, int iASNLine, string ErrMsg, string Preturn_Values) {
            this.tb = tb;
            this.asncode = asncode;
            this.assitcode = assitcode;
            this.cinvcode = cinvcode;
            this.positioncode = positioncode;
            this.pUser = pUser;
            this.iASNLine = iASNLine;
            this.ErrMsg = ErrMsg;
            this.Preturn_Values = Preturn_Values;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecBatchProc_Save_OutBill_DResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecBatchProc_Save_OutBill_DResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ErrMsg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Preturn_Values;
        
        public ExecBatchProc_Save_OutBill_DResponse() {
        }
        
        public ExecBatchProc_Save_OutBill_DResponse(string ErrMsg, string Preturn_Values) {
            this.ErrMsg = ErrMsg;
            this.Preturn_Values = Preturn_Values;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteTemp_Outbill_D", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteTemp_Outbill_DRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string asncode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string assitcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string ids;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string user_no;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string ErrMsg;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 5)]
        public string return_value;
        
        public DeleteTemp_Outbill_DRequest() {
        }
        
        public DeleteTemp_Outbill_DRequest(string asncode, string assitcode, string ids, string user_no, string ErrMsg, string return_value) {
            this.asncode = asncode;
            this.assitcode = assitcode;
            this.ids = ids;
            this.user_no = user_no;
            this.ErrMsg = ErrMsg;
            this.return_value = return_value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteTemp_Outbill_DResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteTemp_Outbill_DResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ErrMsg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string return_value;
        
        public DeleteTemp_Outbill_DResponse() {
        }
        
        public DeleteTemp_Outbill_DResponse(string ErrMsg, string return_value) {
            this.ErrMsg = ErrMsg;
            this.return_value = return_value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Delete_Outbill_D", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Delete_Outbill_DRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataTable tb_IDS;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string AsnCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string AssitCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_return_Value;
        
        public ExecProc_Delete_Outbill_DRequest() {
        }
        
        public ExecProc_Delete_Outbill_DRequest(System.Data.DataTable tb_IDS, string AsnCode, string AssitCode, string P_UserNo, string errText, string P_return_Value) {
            this.tb_IDS = tb_IDS;
            this.AsnCode = AsnCode;
            this.AssitCode = AssitCode;
            this.P_UserNo = P_UserNo;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Delete_Outbill_DResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Delete_Outbill_DResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_return_Value;
        
        public ExecProc_Delete_Outbill_DResponse() {
        }
        
        public ExecProc_Delete_Outbill_DResponse(string errText, string P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_OutBill_Del", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_OutBill_DelRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string outBillId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string userNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int P_return_Value;
        
        public ExecProc_OutBill_DelRequest() {
        }
        
        public ExecProc_OutBill_DelRequest(string outBillId, string userNo, string errText, int P_return_Value) {
            this.outBillId = outBillId;
            this.userNo = userNo;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_OutBill_DelResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_OutBill_DelResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_return_Value;
        
        public ExecProc_OutBill_DelResponse() {
        }
        
        public ExecProc_OutBill_DelResponse(string errText, int P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_Allo_SN_Add", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_Allo_SN_AddRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_Guid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Data.DataTable tb;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string puser;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string Pretrun_Value;
        
        public ExecProc_Save_Allo_SN_AddRequest() {
        }
        
        public ExecProc_Save_Allo_SN_AddRequest(string P_Guid, System.Data.DataTable tb, string puser, string errText, string Pretrun_Value) {
            this.P_Guid = P_Guid;
            this.tb = tb;
            this.puser = puser;
            this.errText = errText;
            this.Pretrun_Value = Pretrun_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_Allo_SN_AddResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_Allo_SN_AddResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Pretrun_Value;
        
        public ExecProc_Save_Allo_SN_AddResponse() {
        }
        
        public ExecProc_Save_Allo_SN_AddResponse(string errText, string Pretrun_Value) {
            this.errText = errText;
            this.Pretrun_Value = Pretrun_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecPRC_CreateAllocateDetails_Add", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecPRC_CreateAllocateDetails_AddRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string positionCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string toPositionCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string puser;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string INFOTEXT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_ReturnValue;
        
        public ExecPRC_CreateAllocateDetails_AddRequest() {
        }
        
        public ExecPRC_CreateAllocateDetails_AddRequest(string positionCode, string toPositionCode, string puser, string INFOTEXT, string P_ReturnValue) {
            this.positionCode = positionCode;
            this.toPositionCode = toPositionCode;
            this.puser = puser;
            this.INFOTEXT = INFOTEXT;
            this.P_ReturnValue = P_ReturnValue;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecPRC_CreateAllocateDetails_AddResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecPRC_CreateAllocateDetails_AddResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string INFOTEXT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_ReturnValue;
        
        public ExecPRC_CreateAllocateDetails_AddResponse() {
        }
        
        public ExecPRC_CreateAllocateDetails_AddResponse(string INFOTEXT, string P_ReturnValue) {
            this.INFOTEXT = INFOTEXT;
            this.P_ReturnValue = P_ReturnValue;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_Allo_SN_Add_PiCi", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_Allo_SN_Add_PiCiRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_Guid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Data.DataTable tb;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string puser;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string pReservedFiled1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string pReservedFiled2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string Pretrun_Value;
        
        public ExecProc_Save_Allo_SN_Add_PiCiRequest() {
        }
        
        public ExecProc_Save_Allo_SN_Add_PiCiRequest(string P_Guid, System.Data.DataTable tb, string puser, string pReservedFiled1, string pReservedFiled2, string errText, string Pretrun_Value) {
            this.P_Guid = P_Guid;
            this.tb = tb;
            this.puser = puser;
            this.pReservedFiled1 = pReservedFiled1;
            this.pReservedFiled2 = pReservedFiled2;
            this.errText = errText;
            this.Pretrun_Value = Pretrun_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_Allo_SN_Add_PiCiResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_Allo_SN_Add_PiCiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Pretrun_Value;
        
        public ExecProc_Save_Allo_SN_Add_PiCiResponse() {
        }
        
        public ExecProc_Save_Allo_SN_Add_PiCiResponse(string errText, string Pretrun_Value) {
            this.errText = errText;
            this.Pretrun_Value = Pretrun_Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_OutBill_Allocate", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_OutBill_AllocateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_OutAsnCTICKETCODE;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public decimal P_ReturnValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_OutBillCTCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_AllocateCTCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_INFOTEXT;
        
        public ExecProc_OutBill_AllocateRequest() {
        }
        
        public ExecProc_OutBill_AllocateRequest(string P_OutAsnCTICKETCODE, string P_UserNo, decimal P_ReturnValue, string P_OutBillCTCode, string P_AllocateCTCode, string P_INFOTEXT) {
            this.P_OutAsnCTICKETCODE = P_OutAsnCTICKETCODE;
            this.P_UserNo = P_UserNo;
            this.P_ReturnValue = P_ReturnValue;
            this.P_OutBillCTCode = P_OutBillCTCode;
            this.P_AllocateCTCode = P_AllocateCTCode;
            this.P_INFOTEXT = P_INFOTEXT;
        }
    }
}
