namespace Park_middleWare.ServiceReference1
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.conflux.sunshine.com", ConfigurationName="ServiceReference1.HoleService")]
    public interface HoleService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Park_middleWare.ServiceReference1.vehicleWriteInfoResponse vehicleWriteInfo(Park_middleWare.ServiceReference1.vehicleWriteInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Park_middleWare.ServiceReference1.vehicleWriteInfoResponse> vehicleWriteInfoAsync(Park_middleWare.ServiceReference1.vehicleWriteInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Park_middleWare.ServiceReference1.parkWriteInfoResponse parkWriteInfo(Park_middleWare.ServiceReference1.parkWriteInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Park_middleWare.ServiceReference1.parkWriteInfoResponse> parkWriteInfoAsync(Park_middleWare.ServiceReference1.parkWriteInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Park_middleWare.ServiceReference1.parkWriteInfoV2Response parkWriteInfoV2(Park_middleWare.ServiceReference1.parkWriteInfoV2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Park_middleWare.ServiceReference1.parkWriteInfoV2Response> parkWriteInfoV2Async(Park_middleWare.ServiceReference1.parkWriteInfoV2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Park_middleWare.ServiceReference1.initTransResponse initTrans(Park_middleWare.ServiceReference1.initTrans request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Park_middleWare.ServiceReference1.initTransResponse> initTransAsync(Park_middleWare.ServiceReference1.initTrans request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Park_middleWare.ServiceReference1.updateGateDirectStatusResponse updateGateDirectStatus(Park_middleWare.ServiceReference1.updateGateDirectStatus request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Park_middleWare.ServiceReference1.updateGateDirectStatusResponse> updateGateDirectStatusAsync(Park_middleWare.ServiceReference1.updateGateDirectStatus request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Park_middleWare.ServiceReference1.vehicleWriteInfoV2Response vehicleWriteInfoV2(Park_middleWare.ServiceReference1.vehicleWriteInfoV2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Park_middleWare.ServiceReference1.vehicleWriteInfoV2Response> vehicleWriteInfoV2Async(Park_middleWare.ServiceReference1.vehicleWriteInfoV2 request);
    }
}
