#pragma warning disable 1591

namespace Park_middleServer.ServiceReference1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.conflux.sunshine.com", ConfigurationName="ServiceReference1.HoleService")]
    public interface HoleService {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Park_middleServer.ServiceReference1.vehicleWriteInfoResponse vehicleWriteInfo(Park_middleServer.ServiceReference1.vehicleWriteInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.vehicleWriteInfoResponse> vehicleWriteInfoAsync(Park_middleServer.ServiceReference1.vehicleWriteInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Park_middleServer.ServiceReference1.parkWriteInfoResponse parkWriteInfo(Park_middleServer.ServiceReference1.parkWriteInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.parkWriteInfoResponse> parkWriteInfoAsync(Park_middleServer.ServiceReference1.parkWriteInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Park_middleServer.ServiceReference1.parkWriteInfoV2Response parkWriteInfoV2(Park_middleServer.ServiceReference1.parkWriteInfoV2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.parkWriteInfoV2Response> parkWriteInfoV2Async(Park_middleServer.ServiceReference1.parkWriteInfoV2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Park_middleServer.ServiceReference1.initTransResponse initTrans(Park_middleServer.ServiceReference1.initTrans request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.initTransResponse> initTransAsync(Park_middleServer.ServiceReference1.initTrans request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Park_middleServer.ServiceReference1.updateGateDirectStatusResponse updateGateDirectStatus(Park_middleServer.ServiceReference1.updateGateDirectStatus request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.updateGateDirectStatusResponse> updateGateDirectStatusAsync(Park_middleServer.ServiceReference1.updateGateDirectStatus request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Park_middleServer.ServiceReference1.vehicleWriteInfoV2Response vehicleWriteInfoV2(Park_middleServer.ServiceReference1.vehicleWriteInfoV2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.vehicleWriteInfoV2Response> vehicleWriteInfoV2Async(Park_middleServer.ServiceReference1.vehicleWriteInfoV2 request);
    }
}

#pragma warning restore 1591
