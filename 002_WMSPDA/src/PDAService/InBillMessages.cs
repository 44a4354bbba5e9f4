namespace WMSPDA.PDAService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Refresh_PDA_Liku_CountResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Refresh_PDA_Liku_CountResponse
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public decimal P_InansCout;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public decimal P_InBoxCount;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public decimal P_OutBillJH;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public decimal P_XunHuanPD;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public decimal P_PeiLiao;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public decimal P_PeiLiaoZC;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public decimal P_PeiLiaoJF;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public decimal P_Dispatch;
        
        public ExecProc_Refresh_PDA_Liku_CountResponse() {
        }
        
        public ExecProc_Refresh_PDA_Liku_CountResponse(decimal P_InansCout, decimal P_InBoxCount, decimal P_OutBillJH, decimal P_XunHuanPD, decimal P_PeiLiao, decimal P_PeiLiaoZC, decimal P_PeiLiaoJF, decimal P_Dispatch) {
            this.P_InansCout = P_InansCout;
            this.P_InBoxCount = P_InBoxCount;
            this.P_OutBillJH = P_OutBillJH;
            this.P_XunHuanPD = P_XunHuanPD;
            this.P_PeiLiao = P_PeiLiao;
            this.P_PeiLiaoZC = P_PeiLiaoZC;
            this.P_PeiLiaoJF = P_PeiLiaoJF;
            this.P_Dispatch = P_Dispatch;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_CheckedBill", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_CheckedBillRequest
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_Check_Code;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_Check_IDS;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_Status;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_BZ;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_Cpositon;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_Cinvcode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public decimal P_Num;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string P_memo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string P_UserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public string P_return_Value;
        
        public ExecProc_Save_CheckedBillRequest() {
        }
        
        public ExecProc_Save_CheckedBillRequest(string P_Check_Code, string P_Check_IDS, string P_Status, string P_BZ, string P_Cpositon, string P_Cinvcode, decimal P_Num, string P_memo, string P_UserNo, string errText, string P_return_Value) {
            this.P_Check_Code = P_Check_Code;
            this.P_Check_IDS = P_Check_IDS;
            this.P_Status = P_Status;
            this.P_BZ = P_BZ;
            this.P_Cpositon = P_Cpositon;
            this.P_Cinvcode = P_Cinvcode;
            this.P_Num = P_Num;
            this.P_memo = P_memo;
            this.P_UserNo = P_UserNo;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_CheckedBillResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_CheckedBillResponse
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_return_Value;
        
        public ExecProc_Save_CheckedBillResponse() {
        }
        
        public ExecProc_Save_CheckedBillResponse(string errText, string P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_RevokeTempInBill", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_RevokeTempInBillRequest
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string palledCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_UserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_return_Value;
        
        public ExecProc_RevokeTempInBillRequest() {
        }
        
        public ExecProc_RevokeTempInBillRequest(string palledCode, string P_UserNo, string errText, string P_return_Value) {
            this.palledCode = palledCode;
            this.P_UserNo = P_UserNo;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_RevokeTempInBillResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_RevokeTempInBillResponse
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_return_Value;
        
        public ExecProc_RevokeTempInBillResponse() {
        }
        
        public ExecProc_RevokeTempInBillResponse(string errText, string P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecPROC_QuickMixedCallCar", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecPROC_QuickMixedCallCarRequest
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string palledCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_UserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int P_return_Value;
        
        public ExecPROC_QuickMixedCallCarRequest() {
        }
        
        public ExecPROC_QuickMixedCallCarRequest(string palledCode, string P_UserNo, string errText, int P_return_Value) {
            this.palledCode = palledCode;
            this.P_UserNo = P_UserNo;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecPROC_QuickMixedCallCarResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecPROC_QuickMixedCallCarResponse
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_return_Value;
        
        public ExecPROC_QuickMixedCallCarResponse() {
        }
        
        public ExecPROC_QuickMixedCallCarResponse(string errText, int P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CreateRGVCommandManually", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_CreateRGVCommandManuallyRequest
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string lineID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string siteID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string height;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string areaID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string palletCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_UserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string P_INFOTEXT;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public int P_ReturnValue;
        
        public ExecProc_CreateRGVCommandManuallyRequest() {
        }
        
        public ExecProc_CreateRGVCommandManuallyRequest(string lineID, string siteID, string height, string areaID, string palletCode, string P_UserNo, string P_INFOTEXT, int P_ReturnValue) {
            this.lineID = lineID;
            this.siteID = siteID;
            this.height = height;
            this.areaID = areaID;
            this.palletCode = palletCode;
            this.P_UserNo = P_UserNo;
            this.P_INFOTEXT = P_INFOTEXT;
            this.P_ReturnValue = P_ReturnValue;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CreateRGVCommandManuallyResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_CreateRGVCommandManuallyResponse
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_INFOTEXT;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_ReturnValue;
        
        public ExecProc_CreateRGVCommandManuallyResponse() {
        }
        
        public ExecProc_CreateRGVCommandManuallyResponse(string P_INFOTEXT, int P_ReturnValue) {
            this.P_INFOTEXT = P_INFOTEXT;
            this.P_ReturnValue = P_ReturnValue;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_OutBillHandBack", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_OutBillHandBackRequest
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string lineID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string siteID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string height;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string areaID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string palletCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string P_UserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string P_INFOTEXT;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public int P_ReturnValue;
        
        public ExecProc_OutBillHandBackRequest() {
        }
        
        public ExecProc_OutBillHandBackRequest(string lineID, string siteID, string height, string areaID, string palletCode, string P_UserNo, string P_INFOTEXT, int P_ReturnValue) {
            this.lineID = lineID;
            this.siteID = siteID;
            this.height = height;
            this.areaID = areaID;
            this.palletCode = palletCode;
            this.P_UserNo = P_UserNo;
            this.P_INFOTEXT = P_INFOTEXT;
            this.P_ReturnValue = P_ReturnValue;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_OutBillHandBackResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_OutBillHandBackResponse
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_INFOTEXT;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_ReturnValue;
        
        public ExecProc_OutBillHandBackResponse() {
        }
        
        public ExecProc_OutBillHandBackResponse(string P_INFOTEXT, int P_ReturnValue) {
            this.P_INFOTEXT = P_INFOTEXT;
            this.P_ReturnValue = P_ReturnValue;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_DelInBill_D", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_DelInBill_DRequest
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string inbillID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string asnNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string p_userNO;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int P_return_Value;
        
        public ExecProc_DelInBill_DRequest() {
        }
        
        public ExecProc_DelInBill_DRequest(string inbillID, string asnNo, string p_userNO, string errText, int P_return_Value) {
            this.inbillID = inbillID;
            this.asnNo = asnNo;
            this.p_userNO = p_userNO;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_DelInBill_DResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_DelInBill_DResponse
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_return_Value;
        
        public ExecProc_DelInBill_DResponse() {
        }
        
        public ExecProc_DelInBill_DResponse(string errText, int P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CreateInbillHead", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_CreateInbillHeadRequest
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string loginUser;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string P_CticketCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string P_IAsnLine;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string P_Inasn_id;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string P_Inassit_ids;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public int P_return_Value;
        
        public ExecProc_CreateInbillHeadRequest() {
        }
        
        public ExecProc_CreateInbillHeadRequest(string loginUser, string P_CticketCode, string P_IAsnLine, string P_Inasn_id, string P_Inassit_ids, string errText, int P_return_Value) {
            this.loginUser = loginUser;
            this.P_CticketCode = P_CticketCode;
            this.P_IAsnLine = P_IAsnLine;
            this.P_Inasn_id = P_Inasn_id;
            this.P_Inassit_ids = P_Inassit_ids;
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_CreateInbillHeadResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_CreateInbillHeadResponse
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int P_return_Value;
        
        public ExecProc_CreateInbillHeadResponse() {
        }
        
        public ExecProc_CreateInbillHeadResponse(string errText, int P_return_Value) {
            this.errText = errText;
            this.P_return_Value = P_return_Value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_InBill_D_PiCi", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_InBill_D_PiCiRequest
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string asncode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string assitcode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string cpositioncode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string strSN;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string strDateCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string vCinvcode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public decimal vQty;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public decimal iASNLine;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string pBZ;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string pUserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public string asn_d_ids;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public string pReservedFiled1;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=12)]
        public string pReservedFiled2;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=13)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=14)]
        public string Pretrun_Value;
        
        public ExecProc_Save_InBill_D_PiCiRequest() {
        }
        
        public ExecProc_Save_InBill_D_PiCiRequest(string asncode, string assitcode, string cpositioncode, string strSN, string strDateCode, string vCinvcode, decimal vQty, decimal iASNLine, string pBZ, string pUserNo, string asn_d_ids, string pReservedFiled1, string pReservedFiled2, string errText, string Pretrun_Value) {
            this.asncode = asncode;
            this.assitcode = assitcode;
            this.cpositioncode = cpositioncode;
            this.strSN = strSN;
            this.strDateCode = strDateCode;
            this.vCinvcode = vCinvcode;
            this.vQty = vQty;
            this.iASNLine = iASNLine;
            this.pBZ = pBZ;
            this.pUserNo = pUserNo;
            this.asn_d_ids = asn_d_ids;
            this.pReservedFiled1 = pReservedFiled1;
            this.pReservedFiled2 = pReservedFiled2;
            this.errText = errText;
            this.Pretrun_Value = Pretrun_Value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_InBill_D_PiCiResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_InBill_D_PiCiResponse
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Pretrun_Value;
        
        public ExecProc_Save_InBill_D_PiCiResponse() {
        }
        
        public ExecProc_Save_InBill_D_PiCiResponse(string errText, string Pretrun_Value) {
            this.errText = errText;
            this.Pretrun_Value = Pretrun_Value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_InBill_D", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_InBill_DRequest
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string asncode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string assitcode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string cpositioncode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string strSN;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string strDateCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string vCinvcode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public decimal vQty;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public decimal iASNLine;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string pBZ;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string pUserNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public int Pretrun_Value;
        
        public ExecProc_Save_InBill_DRequest() {
        }
        
        public ExecProc_Save_InBill_DRequest(string asncode, string assitcode, string cpositioncode, string strSN, string strDateCode, string vCinvcode, decimal vQty, decimal iASNLine, string pBZ, string pUserNo, string errText, int Pretrun_Value) {
            this.asncode = asncode;
            this.assitcode = assitcode;
            this.cpositioncode = cpositioncode;
            this.strSN = strSN;
            this.strDateCode = strDateCode;
            this.vCinvcode = vCinvcode;
            this.vQty = vQty;
            this.iASNLine = iASNLine;
            this.pBZ = pBZ;
            this.pUserNo = pUserNo;
            this.errText = errText;
            this.Pretrun_Value = Pretrun_Value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Save_InBill_DResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecProc_Save_InBill_DResponse
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int Pretrun_Value;
        
        public ExecProc_Save_InBill_DResponse() {
        }
        
        public ExecProc_Save_InBill_DResponse(string errText, int Pretrun_Value) {
            this.errText = errText;
            this.Pretrun_Value = Pretrun_Value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecBatchProc_Save_InBill_D", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ExecBatchProc_Save_InBill_DRequest
    {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataTable tb;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string anscode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string assitcode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string cpositioncode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string vcinvcode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public decimal iASNLine;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string bz;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string puser;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string errText;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public int Pretrun_Value;
        
        public ExecBatchProc_Save_InBill_DRequest() {
        }
        
        public ExecBatchProc_Save_InBill_DRequest(System.Data.DataTable tb, string anscode, string assitcode, string cpositioncode, string vcinvcode, decimal iASNLine, string bz, string puser, string errText, int Pretrun_Value) {
            this.tb = tb;
            this.anscode = anscode;
            this.assitcode = assitcode;
            this.cpositioncode = cpositioncode;
            this.vcinvcode = vcinvcode;
            this.iASNLine = iASNLine;
            this.bz = bz;
            this.puser = puser;
            this.errText = errText;
            this.Pretrun_Value = Pretrun_Value;
        }
    }
}
