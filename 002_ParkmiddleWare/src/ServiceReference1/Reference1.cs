namespace Park_middleWare.ServiceReference1 {
    using System;


[System.ServiceModel.ServiceContractAttribute(Namespace="http://services.example/services/", ConfigurationName="ServiceReference1.HoleService")]
public interface HoleService {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.example/services/HoleService/vehicleWriteInfo", ReplyAction="http://services.example/services/HoleService/vehicleWriteInfoResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    vehicleWriteInfoResponse vehicleWriteInfo(vehicleWriteInfo request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.example/services/HoleService/vehicleWriteInfo", ReplyAction="http://services.example/services/HoleService/vehicleWriteInfoResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    System.Threading.Tasks.Task<vehicleWriteInfoResponse> vehicleWriteInfoAsync(vehicleWriteInfo request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.example/services/HoleService/parkWriteInfo", ReplyAction="http://services.example/services/HoleService/parkWriteInfoResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    parkWriteInfoResponse parkWriteInfo(parkWriteInfo request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.example/services/HoleService/parkWriteInfo", ReplyAction="http://services.example/services/HoleService/parkWriteInfoResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    System.Threading.Tasks.Task<parkWriteInfoResponse> parkWriteInfoAsync(parkWriteInfo request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.example/services/HoleService/parkWriteInfoV2", ReplyAction="http://services.example/services/HoleService/parkWriteInfoV2Response")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    parkWriteInfoV2Response parkWriteInfoV2(parkWriteInfoV2 request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.example/services/HoleService/parkWriteInfoV2", ReplyAction="http://services.example/services/HoleService/parkWriteInfoV2Response")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    System.Threading.Tasks.Task<parkWriteInfoV2Response> parkWriteInfoV2Async(parkWriteInfoV2 request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.example/services/HoleService/initTrans", ReplyAction="http://services.example/services/HoleService/initTransResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    initTransResponse initTrans(initTrans request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.example/services/HoleService/initTrans", ReplyAction="http://services.example/services/HoleService/initTransResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    System.Threading.Tasks.Task<initTransResponse> initTransAsync(initTrans request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.example/services/HoleService/updateGateDirectStatus", ReplyAction="http://services.example/services/HoleService/updateGateDirectStatusResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    updateGateDirectStatusResponse updateGateDirectStatus(updateGateDirectStatus request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.example/services/HoleService/updateGateDirectStatus", ReplyAction="http://services.example/services/HoleService/updateGateDirectStatusResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    System.Threading.Tasks.Task<updateGateDirectStatusResponse> updateGateDirectStatusAsync(updateGateDirectStatus request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.example/services/HoleService/vehicleWriteInfoV2", ReplyAction="http://services.example/services/HoleService/vehicleWriteInfoV2Response")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    vehicleWriteInfoV2Response vehicleWriteInfoV2(vehicleWriteInfoV2 request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://services.example/services/HoleService/vehicleWriteInfoV2", ReplyAction="http://services.example/services/HoleService/vehicleWriteInfoV2Response")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    System.Threading.Tasks.Task<vehicleWriteInfoV2Response> vehicleWriteInfoV2Async(vehicleWriteInfoV2 request);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class vehicleWriteInfo {
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace="")]
    public vehicleWriteInfoBody Body;
    
    public vehicleWriteInfo() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class vehicleWriteInfoBody {
    
    public string gateId;
    
    public string directType;
    
    public int driverWayNo;
    
    public string driverWayType;
    
    public string licenseType;
    
    public string passTime;
    
    public string licenseColor;
    
    public string carType;
    
    public string license;
    
    public string backLicense;
    
    public string backLicenseColor;
    
    public string identical;
    
    public string carColor;
    
    public string carBrand;
    
    public string carShape;
    
    public string picBase64;
    
    public string sendFlag;
    
    public string inputTime;
    
    public string token;
    
    public vehicleWriteInfoBody() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class vehicleWriteInfoResponse {
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace="")]
    public vehicleWriteInfoResponseBody Body;
    
    public vehicleWriteInfoResponse() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class vehicleWriteInfoResponseBody {
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string String;
    
    public vehicleWriteInfoResponseBody() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class parkWriteInfo {
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace="")]
    public parkWriteInfoBody Body;
    
    public parkWriteInfo() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class parkWriteInfoBody {
    
    public string gateId;
    
    public string directType;
    
    public int driverWayNo;
    
    public string driverWayType;
    
    public string licenseType;
    
    public string passTime;
    
    public string licenseColor;
    
    public string carType;
    
    public string license;
    
    public string backLicense;
    
    public string backLicenseColor;
    
    public string identical;
    
    public string carColor;
    
    public string carBrand;
    
    public string carShape;
    
    public string picBase64;
    
    public string sendFlag;
    
    public string inputTime;
    
    public string token;
    
    public parkWriteInfoBody() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class parkWriteInfoResponse {
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace="")]
    public parkWriteInfoResponseBody Body;
    
    public parkWriteInfoResponse() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class parkWriteInfoResponseBody {
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string String;
    
    public parkWriteInfoResponseBody() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class parkWriteInfoV2 {
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace="")]
    public parkWriteInfoV2Body Body;
    
    public parkWriteInfoV2() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class parkWriteInfoV2Body {
    
    public string gateId;
    
    public string directType;
    
    public int driverWayNo;
    
    public string driverWayType;
    
    public string licenseType;
    
    public string passTime;
    
    public string licenseColor;
    
    public string carType;
    
    public string license;
    
    public string backLicense;
    
    public string backLicenseColor;
    
    public string identical;
    
    public string carColor;
    
    public string carBrand;
    
    public string carShape;
    
    public string picBase64;
    
    public int freeParkingNums;
    
    public string sendFlag;
    
    public string inputTime;
    
    public string token;
    
    public parkWriteInfoV2Body() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class parkWriteInfoV2Response {
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace="")]
    public parkWriteInfoV2ResponseBody Body;
    
    public parkWriteInfoV2Response() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class parkWriteInfoV2ResponseBody {
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string String;
    
    public parkWriteInfoV2ResponseBody() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class initTrans {
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace="")]
    public initTransBody Body;
    
    public initTrans() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class initTransBody {
    
    public string gateId;
    
    public string directType;
    
    public int driverWayNo;
    
    public string initKey;
    
    public initTransBody() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class initTransResponse {
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace="")]
    public initTransResponseBody Body;
    
    public initTransResponse() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class initTransResponseBody {
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string String;
    
    public initTransResponseBody() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class updateGateDirectStatus {
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace="")]
    public updateGateDirectStatusBody Body;
    
    public updateGateDirectStatus() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class updateGateDirectStatusBody {
    
    public string gateId;
    
    public string directType;
    
    public int driverWayNo;
    
    public string status;
    
    public string token;
    
    public updateGateDirectStatusBody() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class updateGateDirectStatusResponse {
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace="")]
    public updateGateDirectStatusResponseBody Body;
    
    public updateGateDirectStatusResponse() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class updateGateDirectStatusResponseBody {
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string String;
    
    public updateGateDirectStatusResponseBody() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class vehicleWriteInfoV2 {
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace="")]
    public vehicleWriteInfoV2Body Body;
    
    public vehicleWriteInfoV2() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class vehicleWriteInfoV2Body {
    
    public string gateId;
    
    public string directType;
    
    public int driverWayNo;
    
    public string driverWayType;
    
    public string licenseType;
    
    public string passTime;
    
    public string licenseColor;
    
    public string carType;
    
    public string license;
    
    public string backLicense;
    
    public string backLicenseColor;
    
    public string identical;
    
    public string carColor;
    
    public string carBrand;
    
    public string carShape;
    
    public string picBase64;
    
    public int freeParkingNums;
    
    public string sendFlag;
    
    public string inputTime;
    
    public string token;
    
    public vehicleWriteInfoV2Body() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class vehicleWriteInfoV2Response {
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace="")]
    public vehicleWriteInfoV2ResponseBody Body;
    
    public vehicleWriteInfoV2Response() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.example/services/")]
public partial class vehicleWriteInfoV2ResponseBody {
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string String;
    
    public vehicleWriteInfoV2ResponseBody() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public interface HoleServiceChannel : HoleService, System.ServiceModel.IClientChannel {
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public partial class HoleServiceClient : System.ServiceModel.ClientBase<HoleService>, HoleService {
    
    public HoleServiceClient() {
    }
    
    public HoleServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public HoleServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public HoleServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public HoleServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    vehicleWriteInfoResponse HoleService.vehicleWriteInfo(vehicleWriteInfo request) {
        return base.Channel.vehicleWriteInfo(request);
    }
    
    public string vehicleWriteInfo(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, string sendFlag, string inputTime, string token) {
        vehicleWriteInfo inValue = new vehicleWriteInfo();
        inValue.Body = new vehicleWriteInfoBody();
        inValue.Body.gateId = gateId;
        inValue.Body.directType = directType;
        inValue.Body.driverWayNo = driverWayNo;
        inValue.Body.driverWayType = driverWayType;
        inValue.Body.licenseType = licenseType;
        inValue.Body.passTime = passTime;
        inValue.Body.licenseColor = licenseColor;
        inValue.Body.carType = carType;
        inValue.Body.license = license;
        inValue.Body.backLicense = backLicense;
        inValue.Body.backLicenseColor = backLicenseColor;
        inValue.Body.identical = identical;
        inValue.Body.carColor = carColor;
        inValue.Body.carBrand = carBrand;
        inValue.Body.carShape = carShape;
        inValue.Body.picBase64 = picBase64;
        inValue.Body.sendFlag = sendFlag;
        inValue.Body.inputTime = inputTime;
        inValue.Body.token = token;
        vehicleWriteInfoResponse retVal = ((HoleService)(this)).vehicleWriteInfo(inValue);
        return retVal.Body.String;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<vehicleWriteInfoResponse> HoleService.vehicleWriteInfoAsync(vehicleWriteInfo request) {
        return base.Channel.vehicleWriteInfoAsync(request);
    }
    
    public System.Threading.Tasks.Task<vehicleWriteInfoResponse> vehicleWriteInfoAsync(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, string sendFlag, string inputTime, string token) {
        vehicleWriteInfo inValue = new vehicleWriteInfo();
        inValue.Body = new vehicleWriteInfoBody();
        inValue.Body.gateId = gateId;
        inValue.Body.directType = directType;
        inValue.Body.driverWayNo = driverWayNo;
        inValue.Body.driverWayType = driverWayType;
        inValue.Body.licenseType = licenseType;
        inValue.Body.passTime = passTime;
        inValue.Body.licenseColor = licenseColor;
        inValue.Body.carType = carType;
        inValue.Body.license = license;
        inValue.Body.backLicense = backLicense;
        inValue.Body.backLicenseColor = backLicenseColor;
        inValue.Body.identical = identical;
        inValue.Body.carColor = carColor;
        inValue.Body.carBrand = carBrand;
        inValue.Body.carShape = carShape;
        inValue.Body.picBase64 = picBase64;
        inValue.Body.sendFlag = sendFlag;
        inValue.Body.inputTime = inputTime;
        inValue.Body.token = token;
        return ((HoleService)(this)).vehicleWriteInfoAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    parkWriteInfoResponse HoleService.parkWriteInfo(parkWriteInfo request) {
        return base.Channel.parkWriteInfo(request);
    }
    
    public string parkWriteInfo(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, string sendFlag, string inputTime, string token) {
        parkWriteInfo inValue = new parkWriteInfo();
        inValue.Body = new parkWriteInfoBody();
        inValue.Body.gateId = gateId;
        inValue.Body.directType = directType;
        inValue.Body.driverWayNo = driverWayNo;
        inValue.Body.driverWayType = driverWayType;
        inValue.Body.licenseType = licenseType;
        inValue.Body.passTime = passTime;
        inValue.Body.licenseColor = licenseColor;
        inValue.Body.carType = carType;
        inValue.Body.license = license;
        inValue.Body.backLicense = backLicense;
        inValue.Body.backLicenseColor = backLicenseColor;
        inValue.Body.identical = identical;
        inValue.Body.carColor = carColor;
        inValue.Body.carBrand = carBrand;
        inValue.Body.carShape = carShape;
        inValue.Body.picBase64 = picBase64;
        inValue.Body.sendFlag = sendFlag;
        inValue.Body.inputTime = inputTime;
        inValue.Body.token = token;
        parkWriteInfoResponse retVal = ((HoleService)(this)).parkWriteInfo(inValue);
        return retVal.Body.String;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<parkWriteInfoResponse> HoleService.parkWriteInfoAsync(parkWriteInfo request) {
        return base.Channel.parkWriteInfoAsync(request);
    }
    
    public System.Threading.Tasks.Task<parkWriteInfoResponse> parkWriteInfoAsync(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, string sendFlag, string inputTime, string token) {
        parkWriteInfo inValue = new parkWriteInfo();
        inValue.Body = new parkWriteInfoBody();
        inValue.Body.gateId = gateId;
        inValue.Body.directType = directType;
        inValue.Body.driverWayNo = driverWayNo;
        inValue.Body.driverWayType = driverWayType;
        inValue.Body.licenseType = licenseType;
        inValue.Body.passTime = passTime;
        inValue.Body.licenseColor = licenseColor;
        inValue.Body.carType = carType;
        inValue.Body.license = license;
        inValue.Body.backLicense = backLicense;
        inValue.Body.backLicenseColor = backLicenseColor;
        inValue.Body.identical = identical;
        inValue.Body.carColor = carColor;
        inValue.Body.carBrand = carBrand;
        inValue.Body.carShape = carShape;
        inValue.Body.picBase64 = picBase64;
        inValue.Body.sendFlag = sendFlag;
        inValue.Body.inputTime = inputTime;
        inValue.Body.token = token;
        return ((HoleService)(this)).parkWriteInfoAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    parkWriteInfoV2Response HoleService.parkWriteInfoV2(parkWriteInfoV2 request) {
        return base.Channel.parkWriteInfoV2(request);
    }
    
    public string parkWriteInfoV2(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, int freeParkingNums, string sendFlag, string inputTime, string token) {
        parkWriteInfoV2 inValue = new parkWriteInfoV2();
        inValue.Body = new parkWriteInfoV2Body();
        inValue.Body.gateId = gateId;
        inValue.Body.directType = directType;
        inValue.Body.driverWayNo = driverWayNo;
        inValue.Body.driverWayType = driverWayType;
        inValue.Body.licenseType = licenseType;
        inValue.Body.passTime = passTime;
        inValue.Body.licenseColor = licenseColor;
        inValue.Body.carType = carType;
        inValue.Body.license = license;
        inValue.Body.backLicense = backLicense;
        inValue.Body.backLicenseColor = backLicenseColor;
        inValue.Body.identical = identical;
        inValue.Body.carColor = carColor;
        inValue.Body.carBrand = carBrand;
        inValue.Body.carShape = carShape;
        inValue.Body.picBase64 = picBase64;
        inValue.Body.freeParkingNums = freeParkingNums;
        inValue.Body.sendFlag = sendFlag;
        inValue.Body.inputTime = inputTime;
        inValue.Body.token = token;
        parkWriteInfoV2Response retVal = ((HoleService)(this)).parkWriteInfoV2(inValue);
        return retVal.Body.String;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<parkWriteInfoV2Response> HoleService.parkWriteInfoV2Async(parkWriteInfoV2 request) {
        return base.Channel.parkWriteInfoV2Async(request);
    }
    
    public System.Threading.Tasks.Task<parkWriteInfoV2Response> parkWriteInfoV2Async(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, int freeParkingNums, string sendFlag, string inputTime, string token) {
        parkWriteInfoV2 inValue = new parkWriteInfoV2();
        inValue.Body = new parkWriteInfoV2Body();
        inValue.Body.gateId = gateId;
        inValue.Body.directType = directType;
        inValue.Body.driverWayNo = driverWayNo;
        inValue.Body.driverWayType = driverWayType;
        inValue.Body.licenseType = licenseType;
        inValue.Body.passTime = passTime;
        inValue.Body.licenseColor = licenseColor;
        inValue.Body.carType = carType;
        inValue.Body.license = license;
        inValue.Body.backLicense = backLicense;
        inValue.Body.backLicenseColor = backLicenseColor;
        inValue.Body.identical = identical;
        inValue.Body.carColor = carColor;
        inValue.Body.carBrand = carBrand;
        inValue.Body.carShape = carShape;
        inValue.Body.picBase64 = picBase64;
        inValue.Body.freeParkingNums = freeParkingNums;
        inValue.Body.sendFlag = sendFlag;
        inValue.Body.inputTime = inputTime;
        inValue.Body.token = token;
        return ((HoleService)(this)).parkWriteInfoV2Async(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    initTransResponse HoleService.initTrans(initTrans request) {
        return base.Channel.initTrans(request);
    }
    
    public string initTrans(string gateId, string directType, int driverWayNo, string initKey) {
        initTrans inValue = new initTrans();
        inValue.Body = new initTransBody();
        inValue.Body.gateId = gateId;
        inValue.Body.directType = directType;
        inValue.Body.driverWayNo = driverWayNo;
        inValue.Body.initKey = initKey;
        initTransResponse retVal = ((HoleService)(this)).initTrans(inValue);
        return retVal.Body.String;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<initTransResponse> HoleService.initTransAsync(initTrans request) {
        return base.Channel.initTransAsync(request);
    }
    
    public System.Threading.Tasks.Task<initTransResponse> initTransAsync(string gateId, string directType, int driverWayNo, string initKey) {
        initTrans inValue = new initTrans();
        inValue.Body = new initTransBody();
        inValue.Body.gateId = gateId;
        inValue.Body.directType = directType;
        inValue.Body.driverWayNo = driverWayNo;
        inValue.Body.initKey = initKey;
        return ((HoleService)(this)).initTransAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    updateGateDirectStatusResponse HoleService.updateGateDirectStatus(updateGateDirectStatus request) {
        return base.Channel.updateGateDirectStatus(request);
    }
    
    public string updateGateDirectStatus(string gateId, string directType, int driverWayNo, string status, string token) {
        updateGateDirectStatus inValue = new updateGateDirectStatus();
        inValue.Body = new updateGateDirectStatusBody();
        inValue.Body.gateId = gateId;
        inValue.Body.directType = directType;
        inValue.Body.driverWayNo = driverWayNo;
        inValue.Body.status = status;
        inValue.Body.token = token;
        updateGateDirectStatusResponse retVal = ((HoleService)(this)).updateGateDirectStatus(inValue);
        return retVal.Body.String;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<updateGateDirectStatusResponse> HoleService.updateGateDirectStatusAsync(updateGateDirectStatus request) {
        return base.Channel.updateGateDirectStatusAsync(request);
    }
    
    public System.Threading.Tasks.Task<updateGateDirectStatusResponse> updateGateDirectStatusAsync(string gateId, string directType, int driverWayNo, string status, string token) {
        updateGateDirectStatus inValue = new updateGateDirectStatus();
        inValue.Body = new updateGateDirectStatusBody();
        inValue.Body.gateId = gateId;
        inValue.Body.directType = directType;
        inValue.Body.driverWayNo = driverWayNo;
        inValue.Body.status = status;
        inValue.Body.token = token;
        return ((HoleService)(this)).updateGateDirectStatusAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    vehicleWriteInfoV2Response HoleService.vehicleWriteInfoV2(vehicleWriteInfoV2 request) {
        return base.Channel.vehicleWriteInfoV2(request);
    }
    
    public string vehicleWriteInfoV2(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, int freeParkingNums, string sendFlag, string inputTime, string token) {
        vehicleWriteInfoV2 inValue = new vehicleWriteInfoV2();
        inValue.Body = new vehicleWriteInfoV2Body();
        inValue.Body.gateId = gateId;
        inValue.Body.directType = directType;
        inValue.Body.driverWayNo = driverWayNo;
        inValue.Body.driverWayType = driverWayType;
        inValue.Body.licenseType = licenseType;
        inValue.Body.passTime = passTime;
        inValue.Body.licenseColor = licenseColor;
        inValue.Body.carType = carType;
        inValue.Body.license = license;
        inValue.Body.backLicense = backLicense;
        inValue.Body.backLicenseColor = backLicenseColor;
        inValue.Body.identical = identical;
        inValue.Body.carColor = carColor;
        inValue.Body.carBrand = carBrand;
        inValue.Body.carShape = carShape;
        inValue.Body.picBase64 = picBase64;
        inValue.Body.freeParkingNums = freeParkingNums;
        inValue.Body.sendFlag = sendFlag;
        inValue.Body.inputTime = inputTime;
        inValue.Body.token = token;
        vehicleWriteInfoV2Response retVal = ((HoleService)(this)).vehicleWriteInfoV2(inValue);
        return retVal.Body.String;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<vehicleWriteInfoV2Response> HoleService.vehicleWriteInfoV2Async(vehicleWriteInfoV2 request) {
        return base.Channel.vehicleWriteInfoV2Async(request);
    }
    
    public System.Threading.Tasks.Task<vehicleWriteInfoV2Response> vehicleWriteInfoV2Async(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, int freeParkingNums, string sendFlag, string inputTime, string token) {
        vehicleWriteInfoV2 inValue = new vehicleWriteInfoV2();
        inValue.Body = new vehicleWriteInfoV2Body();
        inValue.Body.gateId = gateId;
        inValue.Body.directType = directType;
        inValue.Body.driverWayNo = driverWayNo;
        inValue.Body.driverWayType = driverWayType;
        inValue.Body.licenseType = licenseType;
        inValue.Body.passTime = passTime;
        inValue.Body.licenseColor = licenseColor;
        inValue.Body.carType = carType;
        inValue.Body.license = license;
        inValue.Body.backLicense = backLicense;
        inValue.Body.backLicenseColor = backLicenseColor;
        inValue.Body.identical = identical;
        inValue.Body.carColor = carColor;
        inValue.Body.carBrand = carBrand;
        inValue.Body.carShape = carShape;
        inValue.Body.picBase64 = picBase64;
        inValue.Body.freeParkingNums = freeParkingNums;
        inValue.Body.sendFlag = sendFlag;
        inValue.Body.inputTime = inputTime;
        inValue.Body.token = token;
        return ((HoleService)(this)).vehicleWriteInfoV2Async(inValue);
    }
}
}
