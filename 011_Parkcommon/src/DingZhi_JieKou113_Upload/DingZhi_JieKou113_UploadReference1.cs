namespace Park_charge.DingZhi_JieKou113_Upload {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void getSqmCompletedEventHandler(object sender, getSqmCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void sjjhjkCompletedEventHandler(object sender, sjjhjkCompletedEventArgs e);
}

namespace Park_charge.ServiceReference1 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://iface.server.webservice.vendor.example/", ConfigurationName="ServiceReference1.YcInvokeIface")]
    public interface YcInvokeIface {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Park_charge.DingZhi_JieKou113_Upload.getSqmResponse getSqm(Park_charge.DingZhi_JieKou113_Upload.getSqm request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Park_charge.DingZhi_JieKou113_Upload.getSqmResponse> getSqmAsync(Park_charge.DingZhi_JieKou113_Upload.getSqm request);
        
        /// <summary>
        /// 数据接口
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        Park_charge.DingZhi_JieKou113_Upload.sjjhjkResponse sjjhjk(Park_charge.DingZhi_JieKou113_Upload.sjjhjk request);
        
        /// <summary>
        /// 数据接口
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Park_charge.DingZhi_JieKou113_Upload.sjjhjkResponse> sjjhjkAsync(Park_charge.DingZhi_JieKou113_Upload.sjjhjk request);
    }
}
