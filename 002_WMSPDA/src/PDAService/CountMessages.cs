namespace WMSPDA.PDAService {
    // CODEGEN: 命名空间 http://tempuri.org/ 的 XML 架构中出现了生成消息协定或元素的警告 (Parameter)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Addup_Count", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_Addup_CountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public decimal P_OutasnCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public decimal P_InassitCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public decimal P_OutassitCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public decimal P_MergeCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public decimal P_InventoryCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public decimal P_AllocateCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public decimal P_MergeBillCount;
        
        public ExecProc_Addup_CountRequest() {
        }
        
        public ExecProc_Addup_CountRequest(string P_UserNo, decimal P_OutasnCout, decimal P_InassitCout, decimal P_OutassitCout, decimal P_MergeCout, decimal P_InventoryCout, decimal P_AllocateCount, decimal P_MergeBillCount) {
            this.P_UserNo = P_UserNo;
            this.P_OutasnCout = P_OutasnCout;
            this.P_InassitCout = P_InassitCout;
            this.P_OutassitCout = P_OutassitCout;
            this.P_MergeCout = P_MergeCout;
            this.P_InventoryCout = P_InventoryCout;
            this.P_AllocateCount = P_AllocateCount;
            this.P_MergeBillCount = P_MergeBillCount;
        }
    }

    // CODEGEN: 命名空间 http://tempuri.org/ 的 XML 架构中出现了生成消息协定或元素的警告 (Parameter)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Addup_CountResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_Addup_CountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public decimal P_OutasnCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public decimal P_InassitCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public decimal P_OutassitCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public decimal P_MergeCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public decimal P_InventoryCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public decimal P_AllocateCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public decimal P_MergeBillCount;
        
        public ExecProc_Addup_CountResponse() {
        }
        
        public ExecProc_Addup_CountResponse(decimal P_OutasnCout, decimal P_InassitCout, decimal P_OutassitCout, decimal P_MergeCout, decimal P_InventoryCout, decimal P_AllocateCount, decimal P_MergeBillCount) {
            this.P_OutasnCout = P_OutasnCout;
            this.P_InassitCout = P_InassitCout;
            this.P_OutassitCout = P_OutassitCout;
            this.P_MergeCout = P_MergeCout;
            this.P_InventoryCout = P_InventoryCout;
            this.P_AllocateCount = P_AllocateCount;
            this.P_MergeBillCount = P_MergeBillCount;
        }
    }

    // CODEGEN: 命名空间 http://tempuri.org/ 的 XML 架构中出现了生成消息协定或元素的警告 (Parameter)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Refresh_PDA_Pingku_Count", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_Refresh_PDA_Pingku_CountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public decimal P_InassitCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public decimal P_OutassitCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public decimal P_OutBillJF;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public decimal P_InventoryCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public decimal P_AllocateCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public decimal P_InBillDelCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public decimal P_OutBillDelCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public decimal P_MergeOutassitCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public decimal P_MergeOutBillJF;
        
        public ExecProc_Refresh_PDA_Pingku_CountRequest() {
        }
        
        public ExecProc_Refresh_PDA_Pingku_CountRequest(string P_UserNo, decimal P_InassitCout, decimal P_OutassitCout, decimal P_OutBillJF, decimal P_InventoryCout, decimal P_AllocateCount, decimal P_InBillDelCount, decimal P_OutBillDelCount, decimal P_MergeOutassitCount, decimal P_MergeOutBillJF) {
            this.P_UserNo = P_UserNo;
            this.P_InassitCout = P_InassitCout;
            this.P_OutassitCout = P_OutassitCout;
            this.P_OutBillJF = P_OutBillJF;
            this.P_InventoryCout = P_InventoryCout;
            this.P_AllocateCount = P_AllocateCount;
            this.P_InBillDelCount = P_InBillDelCount;
            this.P_OutBillDelCount = P_OutBillDelCount;
            this.P_MergeOutassitCount = P_MergeOutassitCount;
            this.P_MergeOutBillJF = P_MergeOutBillJF;
        }
    }

    // CODEGEN: 命名空间 http://tempuri.org/ 的 XML 架构中出现了生成消息协定或元素的警告 (Parameter)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Refresh_PDA_Pingku_CountResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_Refresh_PDA_Pingku_CountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public decimal P_InassitCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public decimal P_OutassitCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public decimal P_OutBillJF;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public decimal P_InventoryCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public decimal P_AllocateCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public decimal P_InBillDelCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public decimal P_OutBillDelCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public decimal P_MergeOutassitCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public decimal P_MergeOutBillJF;
        
        public ExecProc_Refresh_PDA_Pingku_CountResponse() {
        }
        
        public ExecProc_Refresh_PDA_Pingku_CountResponse(decimal P_InassitCout, decimal P_OutassitCout, decimal P_OutBillJF, decimal P_InventoryCout, decimal P_AllocateCount, decimal P_InBillDelCount, decimal P_OutBillDelCount, decimal P_MergeOutassitCount, decimal P_MergeOutBillJF) {
            this.P_InassitCout = P_InassitCout;
            this.P_OutassitCout = P_OutassitCout;
            this.P_OutBillJF = P_OutBillJF;
            this.P_InventoryCout = P_InventoryCout;
            this.P_AllocateCount = P_AllocateCount;
            this.P_InBillDelCount = P_InBillDelCount;
            this.P_OutBillDelCount = P_OutBillDelCount;
            this.P_MergeOutassitCount = P_MergeOutassitCount;
            this.P_MergeOutBillJF = P_MergeOutBillJF;
        }
    }

    // CODEGEN: 命名空间 http://tempuri.org/ 的 XML 架构中出现了生成消息协定或元素的警告 (Parameter)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecProc_Refresh_PDA_Liku_Count", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ExecProc_Refresh_PDA_Liku_CountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string P_UserNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public decimal P_InansCout;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public decimal P_InBoxCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public decimal P_OutBillJH;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public decimal P_XunHuanPD;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public decimal P_PeiLiao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public decimal P_PeiLiaoZC;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public decimal P_PeiLiaoJF;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public decimal P_Dispatch;
        
        public ExecProc_Refresh_PDA_Liku_CountRequest() {
        }
        
        public ExecProc_Refresh_PDA_Liku_CountRequest(string P_UserNo, decimal P_InansCout, decimal P_InBoxCount, decimal P_OutBillJH, decimal P_XunHuanPD, decimal P_PeiLiao, decimal P_PeiLiaoZC, decimal P_PeiLiaoJF, decimal P_Dispatch) {
            this.P_UserNo = P_UserNo;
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
}
