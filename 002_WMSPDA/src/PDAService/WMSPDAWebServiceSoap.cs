namespace WMSPDA.PDAService {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PDAService.WMSPDAWebServiceSoap")]
    public interface WMSPDAWebServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Login", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Login(string UserName, string Pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Login", ReplyAction="*")]
        System.Threading.Tasks.Task<string> LoginAsync(string UserName, string Pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecuteDataTable", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable ExecuteDataTable(string strSql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecuteDataTable", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> ExecuteDataTableAsync(string strSql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecuteScalar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object ExecuteScalar(string strSql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecuteScalar", ReplyAction="*")]
        System.Threading.Tasks.Task<object> ExecuteScalarAsync(string strSql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecuteNonQuery", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int ExecuteNonQuery(string strSql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecuteNonQuery", ReplyAction="*")]
        System.Threading.Tasks.Task<int> ExecuteNonQueryAsync(string strSql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Execu_PDA_Proc_OutBillTOSTOCK_CURRENT", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Execu_PDA_Proc_OutBillTOSTOCK_CURRENT(string inbill_id, string userNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Execu_PDA_Proc_OutBillTOSTOCK_CURRENT", ReplyAction="*")]
        System.Threading.Tasks.Task<string> Execu_PDA_Proc_OutBillTOSTOCK_CURRENTAsync(string inbill_id, string userNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDateCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetDateCode(string CINVBARCODE);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDateCode", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetDateCodeAsync(string CINVBARCODE);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProcedures", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ExecProcedures(string proceduresName, string Paramters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProcedures", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ExecProceduresAsync(string proceduresName, string Paramters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Addup_Count", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Addup_CountResponse ExecProc_Addup_Count(ExecProc_Addup_CountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Addup_Count", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Addup_CountResponse> ExecProc_Addup_CountAsync(ExecProc_Addup_CountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Refresh_PDA_Pingku_Count", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Refresh_PDA_Pingku_CountResponse ExecProc_Refresh_PDA_Pingku_Count(ExecProc_Refresh_PDA_Pingku_CountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Refresh_PDA_Pingku_Count", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Refresh_PDA_Pingku_CountResponse> ExecProc_Refresh_PDA_Pingku_CountAsync(ExecProc_Refresh_PDA_Pingku_CountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Refresh_PDA_Liku_Count", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Refresh_PDA_Liku_CountResponse ExecProc_Refresh_PDA_Liku_Count(ExecProc_Refresh_PDA_Liku_CountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Refresh_PDA_Liku_Count", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Refresh_PDA_Liku_CountResponse> ExecProc_Refresh_PDA_Liku_CountAsync(ExecProc_Refresh_PDA_Liku_CountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_CheckedBill", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Save_CheckedBillResponse ExecProc_Save_CheckedBill(ExecProc_Save_CheckedBillRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_CheckedBill", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Save_CheckedBillResponse> ExecProc_Save_CheckedBillAsync(ExecProc_Save_CheckedBillRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_RevokeTempInBill", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_RevokeTempInBillResponse ExecProc_RevokeTempInBill(ExecProc_RevokeTempInBillRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_RevokeTempInBill", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_RevokeTempInBillResponse> ExecProc_RevokeTempInBillAsync(ExecProc_RevokeTempInBillRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecPROC_QuickMixedCallCar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecPROC_QuickMixedCallCarResponse ExecPROC_QuickMixedCallCar(ExecPROC_QuickMixedCallCarRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecPROC_QuickMixedCallCar", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecPROC_QuickMixedCallCarResponse> ExecPROC_QuickMixedCallCarAsync(ExecPROC_QuickMixedCallCarRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CreateRGVCommandManually", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_CreateRGVCommandManuallyResponse ExecProc_CreateRGVCommandManually(ExecProc_CreateRGVCommandManuallyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CreateRGVCommandManually", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_CreateRGVCommandManuallyResponse> ExecProc_CreateRGVCommandManuallyAsync(ExecProc_CreateRGVCommandManuallyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_OutBillHandBack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_OutBillHandBackResponse ExecProc_OutBillHandBack(ExecProc_OutBillHandBackRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_OutBillHandBack", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_OutBillHandBackResponse> ExecProc_OutBillHandBackAsync(ExecProc_OutBillHandBackRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_DelInBill_D", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_DelInBill_DResponse ExecProc_DelInBill_D(ExecProc_DelInBill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_DelInBill_D", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_DelInBill_DResponse> ExecProc_DelInBill_DAsync(ExecProc_DelInBill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CreateInbillHead", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_CreateInbillHeadResponse ExecProc_CreateInbillHead(ExecProc_CreateInbillHeadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CreateInbillHead", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_CreateInbillHeadResponse> ExecProc_CreateInbillHeadAsync(ExecProc_CreateInbillHeadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_InBill_D_PiCi", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Save_InBill_D_PiCiResponse ExecProc_Save_InBill_D_PiCi(ExecProc_Save_InBill_D_PiCiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_InBill_D_PiCi", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Save_InBill_D_PiCiResponse> ExecProc_Save_InBill_D_PiCiAsync(ExecProc_Save_InBill_D_PiCiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_InBill_D", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Save_InBill_DResponse ExecProc_Save_InBill_D(ExecProc_Save_InBill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_InBill_D", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Save_InBill_DResponse> ExecProc_Save_InBill_DAsync(ExecProc_Save_InBill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecBatchProc_Save_InBill_D", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecBatchProc_Save_InBill_DResponse ExecBatchProc_Save_InBill_D(ExecBatchProc_Save_InBill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecBatchProc_Save_InBill_D", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecBatchProc_Save_InBill_DResponse> ExecBatchProc_Save_InBill_DAsync(ExecBatchProc_Save_InBill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Merge_Delivery", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Merge_DeliveryResponse ExecProc_Merge_Delivery(ExecProc_Merge_DeliveryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Merge_Delivery", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Merge_DeliveryResponse> ExecProc_Merge_DeliveryAsync(ExecProc_Merge_DeliveryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Line_Update", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Line_UpdateResponse ExecProc_Line_Update(ExecProc_Line_UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Line_Update", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Line_UpdateResponse> ExecProc_Line_UpdateAsync(ExecProc_Line_UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_oubillDeliverDebit_D", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_oubillDeliverDebit_DResponse ExecProc_oubillDeliverDebit_D(ExecProc_oubillDeliverDebit_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_oubillDeliverDebit_D", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_oubillDeliverDebit_DResponse> ExecProc_oubillDeliverDebit_DAsync(ExecProc_oubillDeliverDebit_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetOutASSITTastSumByOperate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetOutASSITTastSumByOperate(string strOperateCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetOutASSITTastSumByOperate", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetOutASSITTastSumByOperateAsync(string strOperateCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_OutBill_D", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Save_OutBill_DResponse ExecProc_Save_OutBill_D(ExecProc_Save_OutBill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_OutBill_D", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Save_OutBill_DResponse> ExecProc_Save_OutBill_DAsync(ExecProc_Save_OutBill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecBatchProc_Save_OutBill_D", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecBatchProc_Save_OutBill_DResponse ExecBatchProc_Save_OutBill_D(ExecBatchProc_Save_OutBill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecBatchProc_Save_OutBill_D", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecBatchProc_Save_OutBill_DResponse> ExecBatchProc_Save_OutBill_DAsync(ExecBatchProc_Save_OutBill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteTemp_Outbill_D", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeleteTemp_Outbill_DResponse DeleteTemp_Outbill_D(DeleteTemp_Outbill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteTemp_Outbill_D", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteTemp_Outbill_DResponse> DeleteTemp_Outbill_DAsync(DeleteTemp_Outbill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Delete_Outbill_D", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Delete_Outbill_DResponse ExecProc_Delete_Outbill_D(ExecProc_Delete_Outbill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Delete_Outbill_D", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Delete_Outbill_DResponse> ExecProc_Delete_Outbill_DAsync(ExecProc_Delete_Outbill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_OutBill_Del", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_OutBill_DelResponse ExecProc_OutBill_Del(ExecProc_OutBill_DelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_OutBill_Del", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_OutBill_DelResponse> ExecProc_OutBill_DelAsync(ExecProc_OutBill_DelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_Allo_SN_Add", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Save_Allo_SN_AddResponse ExecProc_Save_Allo_SN_Add(ExecProc_Save_Allo_SN_AddRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_Allo_SN_Add", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Save_Allo_SN_AddResponse> ExecProc_Save_Allo_SN_AddAsync(ExecProc_Save_Allo_SN_AddRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecPRC_CreateAllocateDetails_Add", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecPRC_CreateAllocateDetails_AddResponse ExecPRC_CreateAllocateDetails_Add(ExecPRC_CreateAllocateDetails_AddRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecPRC_CreateAllocateDetails_Add", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecPRC_CreateAllocateDetails_AddResponse> ExecPRC_CreateAllocateDetails_AddAsync(ExecPRC_CreateAllocateDetails_AddRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_Allo_SN_Add_PiCi", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Save_Allo_SN_Add_PiCiResponse ExecProc_Save_Allo_SN_Add_PiCi(ExecProc_Save_Allo_SN_Add_PiCiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_Allo_SN_Add_PiCi", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Save_Allo_SN_Add_PiCiResponse> ExecProc_Save_Allo_SN_Add_PiCiAsync(ExecProc_Save_Allo_SN_Add_PiCiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_OutBill_Allocate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_OutBill_AllocateResponse ExecProc_OutBill_Allocate(ExecProc_OutBill_AllocateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_OutBill_Allocate", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_OutBill_AllocateResponse> ExecProc_OutBill_AllocateAsync(ExecProc_OutBill_AllocateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_Allo_StockScan", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Save_Allo_StockScanResponse ExecProc_Save_Allo_StockScan(ExecProc_Save_Allo_StockScanRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_Allo_StockScan", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Save_Allo_StockScanResponse> ExecProc_Save_Allo_StockScanAsync(ExecProc_Save_Allo_StockScanRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_Allo_StockScan_PiCi", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Save_Allo_StockScan_PiCiResponse ExecProc_Save_Allo_StockScan_PiCi(ExecProc_Save_Allo_StockScan_PiCiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Save_Allo_StockScan_PiCi", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Save_Allo_StockScan_PiCiResponse> ExecProc_Save_Allo_StockScan_PiCiAsync(ExecProc_Save_Allo_StockScan_PiCiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Delete_Allo_StockScan", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Delete_Allo_StockScanResponse ExecProc_Delete_Allo_StockScan(ExecProc_Delete_Allo_StockScanRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Delete_Allo_StockScan", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Delete_Allo_StockScanResponse> ExecProc_Delete_Allo_StockScanAsync(ExecProc_Delete_Allo_StockScanRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecBachProc_Save_Allo_StockScan", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecBachProc_Save_Allo_StockScanResponse ExecBachProc_Save_Allo_StockScan(ExecBachProc_Save_Allo_StockScanRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecBachProc_Save_Allo_StockScan", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecBachProc_Save_Allo_StockScanResponse> ExecBachProc_Save_Allo_StockScanAsync(ExecBachProc_Save_Allo_StockScanRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecBachProc_Save_Allo_StockScan_PiCi", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecBachProc_Save_Allo_StockScan_PiCiResponse ExecBachProc_Save_Allo_StockScan_PiCi(ExecBachProc_Save_Allo_StockScan_PiCiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecBachProc_Save_Allo_StockScan_PiCi", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecBachProc_Save_Allo_StockScan_PiCiResponse> ExecBachProc_Save_Allo_StockScan_PiCiAsync(ExecBachProc_Save_Allo_StockScan_PiCiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecASRS_Cy_ChangeStatus_New", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecASRS_Cy_ChangeStatus_NewResponse ExecASRS_Cy_ChangeStatus_New(ExecASRS_Cy_ChangeStatus_NewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecASRS_Cy_ChangeStatus_New", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecASRS_Cy_ChangeStatus_NewResponse> ExecASRS_Cy_ChangeStatus_NewAsync(ExecASRS_Cy_ChangeStatus_NewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_SNReSet_LockorUnLock", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_SNReSet_LockorUnLockResponse ExecProc_SNReSet_LockorUnLock(ExecProc_SNReSet_LockorUnLockRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_SNReSet_LockorUnLock", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_SNReSet_LockorUnLockResponse> ExecProc_SNReSet_LockorUnLockAsync(ExecProc_SNReSet_LockorUnLockRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Inventory_Turnin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Inventory_TurninResponse ExecProc_Inventory_Turnin(ExecProc_Inventory_TurninRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Inventory_Turnin", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Inventory_TurninResponse> ExecProc_Inventory_TurninAsync(ExecProc_Inventory_TurninRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecSave_Inventory_Turnin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecSave_Inventory_TurninResponse ExecSave_Inventory_Turnin(ExecSave_Inventory_TurninRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecSave_Inventory_Turnin", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecSave_Inventory_TurninResponse> ExecSave_Inventory_TurninAsync(ExecSave_Inventory_TurninRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Old_Inventory_Turnin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_Old_Inventory_TurninResponse ExecProc_Old_Inventory_Turnin(ExecProc_Old_Inventory_TurninRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_Old_Inventory_Turnin", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_Old_Inventory_TurninResponse> ExecProc_Old_Inventory_TurninAsync(ExecProc_Old_Inventory_TurninRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CreateDispatch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_CreateDispatchResponse ExecProc_CreateDispatch(ExecProc_CreateDispatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CreateDispatch", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_CreateDispatchResponse> ExecProc_CreateDispatchAsync(ExecProc_CreateDispatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Login_CheckLoginExpire", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Login_CheckLoginExpire(string modelName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Login_CheckLoginExpire", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> Login_CheckLoginExpireAsync(string modelName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ShowExpireMSG", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ShowExpireMSG(string modelName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ShowExpireMSG", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ShowExpireMSGAsync(string modelName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Login_App", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void Login_App(string UserName, string Pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Login_App", ReplyAction="*")]
        System.Threading.Tasks.Task Login_AppAsync(string UserName, string Pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_SaveStorageEmt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_SaveStorageEmtResponse ExecProc_SaveStorageEmt(ExecProc_SaveStorageEmtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_SaveStorageEmt", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_SaveStorageEmtResponse> ExecProc_SaveStorageEmtAsync(ExecProc_SaveStorageEmtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_DelTempInBill_D", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_DelTempInBill_DResponse ExecProc_DelTempInBill_D(ExecProc_DelTempInBill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_DelTempInBill_D", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_DelTempInBill_DResponse> ExecProc_DelTempInBill_DAsync(ExecProc_DelTempInBill_DRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_ScanInStorageCheck", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_ScanInStorageCheckResponse ExecProc_ScanInStorageCheck(ExecProc_ScanInStorageCheckRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_ScanInStorageCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_ScanInStorageCheckResponse> ExecProc_ScanInStorageCheckAsync(ExecProc_ScanInStorageCheckRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecPRC_OUTBILL_D_TEMP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecPRC_OUTBILL_D_TEMPResponse ExecPRC_OUTBILL_D_TEMP(ExecPRC_OUTBILL_D_TEMPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecPRC_OUTBILL_D_TEMP", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecPRC_OUTBILL_D_TEMPResponse> ExecPRC_OUTBILL_D_TEMPAsync(ExecPRC_OUTBILL_D_TEMPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_ScanInUpdateData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_ScanInUpdateDataResponse ExecProc_ScanInUpdateData(ExecProc_ScanInUpdateDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_ScanInUpdateData", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_ScanInUpdateDataResponse> ExecProc_ScanInUpdateDataAsync(ExecProc_ScanInUpdateDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_ScanCraneInStorage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_ScanCraneInStorageResponse ExecProc_ScanCraneInStorage(ExecProc_ScanCraneInStorageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_ScanCraneInStorage", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_ScanCraneInStorageResponse> ExecProc_ScanCraneInStorageAsync(ExecProc_ScanCraneInStorageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CheckInBillBack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_CheckInBillBackResponse ExecProc_CheckInBillBack(ExecProc_CheckInBillBackRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CheckInBillBack", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_CheckInBillBackResponse> ExecProc_CheckInBillBackAsync(ExecProc_CheckInBillBackRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_InBillBackLibrary", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_InBillBackLibraryResponse ExecProc_InBillBackLibrary(ExecProc_InBillBackLibraryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_InBillBackLibrary", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_InBillBackLibraryResponse> ExecProc_InBillBackLibraryAsync(ExecProc_InBillBackLibraryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CheckInBillBackHX", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_CheckInBillBackHXResponse ExecProc_CheckInBillBackHX(ExecProc_CheckInBillBackHXRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CheckInBillBackHX", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_CheckInBillBackHXResponse> ExecProc_CheckInBillBackHXAsync(ExecProc_CheckInBillBackHXRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_InBillBackLibraryHX", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_InBillBackLibraryHXResponse ExecProc_InBillBackLibraryHX(ExecProc_InBillBackLibraryHXRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_InBillBackLibraryHX", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_InBillBackLibraryHXResponse> ExecProc_InBillBackLibraryHXAsync(ExecProc_InBillBackLibraryHXRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecPRC_OUTBILLQuickPick", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecPRC_OUTBILLQuickPickResponse ExecPRC_OUTBILLQuickPick(ExecPRC_OUTBILLQuickPickRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecPRC_OUTBILLQuickPick", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecPRC_OUTBILLQuickPickResponse> ExecPRC_OUTBILLQuickPickAsync(ExecPRC_OUTBILLQuickPickRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CheckPackageNo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_CheckPackageNoResponse ExecProc_CheckPackageNo(ExecProc_CheckPackageNoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CheckPackageNo", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_CheckPackageNoResponse> ExecProc_CheckPackageNoAsync(ExecProc_CheckPackageNoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CheckCinvCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_CheckCinvCodeResponse ExecProc_CheckCinvCode(ExecProc_CheckCinvCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CheckCinvCode", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_CheckCinvCodeResponse> ExecProc_CheckCinvCodeAsync(ExecProc_CheckCinvCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CheckMixedQty", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_CheckMixedQtyResponse ExecProc_CheckMixedQty(ExecProc_CheckMixedQtyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_CheckMixedQty", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_CheckMixedQtyResponse> ExecProc_CheckMixedQtyAsync(ExecProc_CheckMixedQtyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_SaveMixed", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_SaveMixedResponse ExecProc_SaveMixed(ExecProc_SaveMixedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_SaveMixed", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_SaveMixedResponse> ExecProc_SaveMixedAsync(ExecProc_SaveMixedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_MixedComplete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecProc_MixedCompleteResponse ExecProc_MixedComplete(ExecProc_MixedCompleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecProc_MixedComplete", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecProc_MixedCompleteResponse> ExecProc_MixedCompleteAsync(ExecProc_MixedCompleteRequest request);
    }
}
