namespace Park_middleServer.ServiceReference1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="vehicleWriteInfo", WrapperNamespace="http://ws.conflux.sunshine.com", IsWrapped=true)]
    public partial class vehicleWriteInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vehicleWriteInfo", Namespace="http://ws.conflux.sunshine.com", Order=0)]
        public vehicleWriteInfoBody Body;
        
        public vehicleWriteInfo() {
        }
        
        public vehicleWriteInfo(vehicleWriteInfoBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.conflux.sunshine.com")]
    public partial class vehicleWriteInfoBody {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gateId;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string directType;
        
        public int driverWayNo;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string driverWayType;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string licenseType;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string passTime;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string licenseColor;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carType;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string license;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string backLicense;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string backLicenseColor;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string identical;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carColor;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carBrand;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carShape;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string picBase64;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sendFlag;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string inputTime;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string token;
        
        public vehicleWriteInfoBody() {
        }
        
        public vehicleWriteInfoBody(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, string sendFlag, string inputTime, string token) {
            this.gateId = gateId;
            this.directType = directType;
            this.driverWayNo = driverWayNo;
            this.driverWayType = driverWayType;
            this.licenseType = licenseType;
            this.passTime = passTime;
            this.licenseColor = licenseColor;
            this.carType = carType;
            this.license = license;
            this.backLicense = backLicense;
            this.backLicenseColor = backLicenseColor;
            this.identical = identical;
            this.carColor = carColor;
            this.carBrand = carBrand;
            this.carShape = carShape;
            this.picBase64 = picBase64;
            this.sendFlag = sendFlag;
            this.inputTime = inputTime;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="vehicleWriteInfoResponse", WrapperNamespace="http://ws.conflux.sunshine.com", IsWrapped=true)]
    public partial class vehicleWriteInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vehicleWriteInfoResponse", Namespace="http://ws.conflux.sunshine.com", Order=0)]
        public vehicleWriteInfoResponseBody Body;
        
        public vehicleWriteInfoResponse() {
        }
        
        public vehicleWriteInfoResponse(vehicleWriteInfoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.conflux.sunshine.com")]
    public partial class vehicleWriteInfoResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string String;
        
        public vehicleWriteInfoResponseBody() {
        }
        
        public vehicleWriteInfoResponseBody(string String) {
            this.String = String;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="parkWriteInfo", WrapperNamespace="http://ws.conflux.sunshine.com", IsWrapped=true)]
    public partial class parkWriteInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="parkWriteInfo", Namespace="http://ws.conflux.sunshine.com", Order=0)]
        public parkWriteInfoBody Body;
        
        public parkWriteInfo() {
        }
        
        public parkWriteInfo(parkWriteInfoBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.conflux.sunshine.com")]
    public partial class parkWriteInfoBody {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gateId;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string directType;
        
        public int driverWayNo;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string driverWayType;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string licenseType;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string passTime;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string licenseColor;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carType;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string license;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string backLicense;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string backLicenseColor;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string identical;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carColor;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carBrand;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carShape;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string picBase64;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sendFlag;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string inputTime;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string token;
        
        public parkWriteInfoBody() {
        }
        
        public parkWriteInfoBody(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, string sendFlag, string inputTime, string token) {
            this.gateId = gateId;
            this.directType = directType;
            this.driverWayNo = driverWayNo;
            this.driverWayType = driverWayType;
            this.licenseType = licenseType;
            this.passTime = passTime;
            this.licenseColor = licenseColor;
            this.carType = carType;
            this.license = license;
            this.backLicense = backLicense;
            this.backLicenseColor = backLicenseColor;
            this.identical = identical;
            this.carColor = carColor;
            this.carBrand = carBrand;
            this.carShape = carShape;
            this.picBase64 = picBase64;
            this.sendFlag = sendFlag;
            this.inputTime = inputTime;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="parkWriteInfoResponse", WrapperNamespace="http://ws.conflux.sunshine.com", IsWrapped=true)]
    public partial class parkWriteInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="parkWriteInfoResponse", Namespace="http://ws.conflux.sunshine.com", Order=0)]
        public parkWriteInfoResponseBody Body;
        
        public parkWriteInfoResponse() {
        }
        
        public parkWriteInfoResponse(parkWriteInfoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.conflux.sunshine.com")]
    public partial class parkWriteInfoResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string String;
        
        public parkWriteInfoResponseBody() {
        }
        
        public parkWriteInfoResponseBody(string String) {
            this.String = String;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="parkWriteInfoV2", WrapperNamespace="http://ws.conflux.sunshine.com", IsWrapped=true)]
    public partial class parkWriteInfoV2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="parkWriteInfoV2", Namespace="http://ws.conflux.sunshine.com", Order=0)]
        public parkWriteInfoV2Body Body;
        
        public parkWriteInfoV2() {
        }
        
        public parkWriteInfoV2(parkWriteInfoV2Body Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.conflux.sunshine.com")]
    public partial class parkWriteInfoV2Body {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gateId;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string directType;
        
        public int driverWayNo;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string driverWayType;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string licenseType;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string passTime;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string licenseColor;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carType;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string license;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string backLicense;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string backLicenseColor;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string identical;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carColor;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carBrand;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carShape;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string picBase64;
        
        public int freeParkingNums;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sendFlag;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string inputTime;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string token;
        
        public parkWriteInfoV2Body() {
        }
        
        public parkWriteInfoV2Body(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, int freeParkingNums, string sendFlag, string inputTime, string token) {
            this.gateId = gateId;
            this.directType = directType;
            this.driverWayNo = driverWayNo;
            this.driverWayType = driverWayType;
            this.licenseType = licenseType;
            this.passTime = passTime;
            this.licenseColor = licenseColor;
            this.carType = carType;
            this.license = license;
            this.backLicense = backLicense;
            this.backLicenseColor = backLicenseColor;
            this.identical = identical;
            this.carColor = carColor;
            this.carBrand = carBrand;
            this.carShape = carShape;
            this.picBase64 = picBase64;
            this.freeParkingNums = freeParkingNums;
            this.sendFlag = sendFlag;
            this.inputTime = inputTime;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="parkWriteInfoV2Response", WrapperNamespace="http://ws.conflux.sunshine.com", IsWrapped=true)]
    public partial class parkWriteInfoV2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="parkWriteInfoV2Response", Namespace="http://ws.conflux.sunshine.com", Order=0)]
        public parkWriteInfoV2ResponseBody Body;
        
        public parkWriteInfoV2Response() {
        }
        
        public parkWriteInfoV2Response(parkWriteInfoV2ResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.conflux.sunshine.com")]
    public partial class parkWriteInfoV2ResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string String;
        
        public parkWriteInfoV2ResponseBody() {
        }
        
        public parkWriteInfoV2ResponseBody(string String) {
            this.String = String;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="initTrans", WrapperNamespace="http://ws.conflux.sunshine.com", IsWrapped=true)]
    public partial class initTrans {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="initTrans", Namespace="http://ws.conflux.sunshine.com", Order=0)]
        public initTransBody Body;
        
        public initTrans() {
        }
        
        public initTrans(initTransBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.conflux.sunshine.com")]
    public partial class initTransBody {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gateId;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string directType;
        
        public int driverWayNo;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string initKey;
        
        public initTransBody() {
        }
        
        public initTransBody(string gateId, string directType, int driverWayNo, string initKey) {
            this.gateId = gateId;
            this.directType = directType;
            this.driverWayNo = driverWayNo;
            this.initKey = initKey;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="initTransResponse", WrapperNamespace="http://ws.conflux.sunshine.com", IsWrapped=true)]
    public partial class initTransResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="initTransResponse", Namespace="http://ws.conflux.sunshine.com", Order=0)]
        public initTransResponseBody Body;
        
        public initTransResponse() {
        }
        
        public initTransResponse(initTransResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.conflux.sunshine.com")]
    public partial class initTransResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string String;
        
        public initTransResponseBody() {
        }
        
        public initTransResponseBody(string String) {
            this.String = String;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="updateGateDirectStatus", WrapperNamespace="http://ws.conflux.sunshine.com", IsWrapped=true)]
    public partial class updateGateDirectStatus {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="updateGateDirectStatus", Namespace="http://ws.conflux.sunshine.com", Order=0)]
        public updateGateDirectStatusBody Body;
        
        public updateGateDirectStatus() {
        }
        
        public updateGateDirectStatus(updateGateDirectStatusBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.conflux.sunshine.com")]
    public partial class updateGateDirectStatusBody {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gateId;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string directType;
        
        public int driverWayNo;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string status;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string token;
        
        public updateGateDirectStatusBody() {
        }
        
        public updateGateDirectStatusBody(string gateId, string directType, int driverWayNo, string status, string token) {
            this.gateId = gateId;
            this.directType = directType;
            this.driverWayNo = driverWayNo;
            this.status = status;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="updateGateDirectStatusResponse", WrapperNamespace="http://ws.conflux.sunshine.com", IsWrapped=true)]
    public partial class updateGateDirectStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="updateGateDirectStatusResponse", Namespace="http://ws.conflux.sunshine.com", Order=0)]
        public updateGateDirectStatusResponseBody Body;
        
        public updateGateDirectStatusResponse() {
        }
        
        public updateGateDirectStatusResponse(updateGateDirectStatusResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.conflux.sunshine.com")]
    public partial class updateGateDirectStatusResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string String;
        
        public updateGateDirectStatusResponseBody() {
        }
        
        public updateGateDirectStatusResponseBody(string String) {
            this.String = String;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="vehicleWriteInfoV2", WrapperNamespace="http://ws.conflux.sunshine.com", IsWrapped=true)]
    public partial class vehicleWriteInfoV2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vehicleWriteInfoV2", Namespace="http://ws.conflux.sunshine.com", Order=0)]
        public vehicleWriteInfoV2Body Body;
        
        public vehicleWriteInfoV2() {
        }
        
        public vehicleWriteInfoV2(vehicleWriteInfoV2Body Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.conflux.sunshine.com")]
    public partial class vehicleWriteInfoV2Body {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gateId;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string directType;
        
        public int driverWayNo;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string driverWayType;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string licenseType;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string passTime;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string licenseColor;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carType;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string license;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string backLicense;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string backLicenseColor;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string identical;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carColor;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carBrand;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string carShape;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string picBase64;
        
        public int freeParkingNums;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sendFlag;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string inputTime;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string token;
        
        public vehicleWriteInfoV2Body() {
        }
        
        public vehicleWriteInfoV2Body(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, int freeParkingNums, string sendFlag, string inputTime, string token) {
            this.gateId = gateId;
            this.directType = directType;
            this.driverWayNo = driverWayNo;
            this.driverWayType = driverWayType;
            this.licenseType = licenseType;
            this.passTime = passTime;
            this.licenseColor = licenseColor;
            this.carType = carType;
            this.license = license;
            this.backLicense = backLicense;
            this.backLicenseColor = backLicenseColor;
            this.identical = identical;
            this.carColor = carColor;
            this.carBrand = carBrand;
            this.carShape = carShape;
            this.picBase64 = picBase64;
            this.freeParkingNums = freeParkingNums;
            this.sendFlag = sendFlag;
            this.inputTime = inputTime;
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="vehicleWriteInfoV2Response", WrapperNamespace="http://ws.conflux.sunshine.com", IsWrapped=true)]
    public partial class vehicleWriteInfoV2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vehicleWriteInfoV2Response", Namespace="http://ws.conflux.sunshine.com", Order=0)]
        public vehicleWriteInfoV2ResponseBody Body;
        
        public vehicleWriteInfoV2Response() {
        }
        
        public vehicleWriteInfoV2Response(vehicleWriteInfoV2ResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.conflux.sunshine.com")]
    public partial class vehicleWriteInfoV2ResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string String;
        
        public vehicleWriteInfoV2ResponseBody() {
        }
        
        public vehicleWriteInfoV2ResponseBody(string String) {
            this.String = String;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class HoleServiceClient : System.ServiceModel.ClientBase<Park_middleServer.ServiceReference1.HoleService>, Park_middleServer.ServiceReference1.HoleService {
        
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
        Park_middleServer.ServiceReference1.vehicleWriteInfoResponse Park_middleServer.ServiceReference1.HoleService.vehicleWriteInfo(Park_middleServer.ServiceReference1.vehicleWriteInfo request) {
            return base.Channel.vehicleWriteInfo(request);
        }
        
        public string vehicleWriteInfo(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, string sendFlag, string inputTime, string token) {
            Park_middleServer.ServiceReference1.vehicleWriteInfo inValue = new Park_middleServer.ServiceReference1.vehicleWriteInfo();
            inValue.Body = new Park_middleServer.ServiceReference1.vehicleWriteInfoBody();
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
            Park_middleServer.ServiceReference1.vehicleWriteInfoResponse retVal = ((Park_middleServer.ServiceReference1.HoleService)(this)).vehicleWriteInfo(inValue);
            return retVal.Body.String;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.vehicleWriteInfoResponse> Park_middleServer.ServiceReference1.HoleService.vehicleWriteInfoAsync(Park_middleServer.ServiceReference1.vehicleWriteInfo request) {
            return base.Channel.vehicleWriteInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.vehicleWriteInfoResponse> vehicleWriteInfoAsync(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, string sendFlag, string inputTime, string token) {
            Park_middleServer.ServiceReference1.vehicleWriteInfo inValue = new Park_middleServer.ServiceReference1.vehicleWriteInfo();
            inValue.Body = new Park_middleServer.ServiceReference1.vehicleWriteInfoBody();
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
            return ((Park_middleServer.ServiceReference1.HoleService)(this)).vehicleWriteInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Park_middleServer.ServiceReference1.parkWriteInfoResponse Park_middleServer.ServiceReference1.HoleService.parkWriteInfo(Park_middleServer.ServiceReference1.parkWriteInfo request) {
            return base.Channel.parkWriteInfo(request);
        }
        
        public string parkWriteInfo(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, string sendFlag, string inputTime, string token) {
            Park_middleServer.ServiceReference1.parkWriteInfo inValue = new Park_middleServer.ServiceReference1.parkWriteInfo();
            inValue.Body = new Park_middleServer.ServiceReference1.parkWriteInfoBody();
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
            Park_middleServer.ServiceReference1.parkWriteInfoResponse retVal = ((Park_middleServer.ServiceReference1.HoleService)(this)).parkWriteInfo(inValue);
            return retVal.Body.String;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.parkWriteInfoResponse> Park_middleServer.ServiceReference1.HoleService.parkWriteInfoAsync(Park_middleServer.ServiceReference1.parkWriteInfo request) {
            return base.Channel.parkWriteInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.parkWriteInfoResponse> parkWriteInfoAsync(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, string sendFlag, string inputTime, string token) {
            Park_middleServer.ServiceReference1.parkWriteInfo inValue = new Park_middleServer.ServiceReference1.parkWriteInfo();
            inValue.Body = new Park_middleServer.ServiceReference1.parkWriteInfoBody();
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
            return ((Park_middleServer.ServiceReference1.HoleService)(this)).parkWriteInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Park_middleServer.ServiceReference1.parkWriteInfoV2Response Park_middleServer.ServiceReference1.HoleService.parkWriteInfoV2(Park_middleServer.ServiceReference1.parkWriteInfoV2 request) {
            return base.Channel.parkWriteInfoV2(request);
        }
        
        public string parkWriteInfoV2(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, int freeParkingNums, string sendFlag, string inputTime, string token) {
            Park_middleServer.ServiceReference1.parkWriteInfoV2 inValue = new Park_middleServer.ServiceReference1.parkWriteInfoV2();
            inValue.Body = new Park_middleServer.ServiceReference1.parkWriteInfoV2Body();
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
            Park_middleServer.ServiceReference1.parkWriteInfoV2Response retVal = ((Park_middleServer.ServiceReference1.HoleService)(this)).parkWriteInfoV2(inValue);
            return retVal.Body.String;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.parkWriteInfoV2Response> Park_middleServer.ServiceReference1.HoleService.parkWriteInfoV2Async(Park_middleServer.ServiceReference1.parkWriteInfoV2 request) {
            return base.Channel.parkWriteInfoV2Async(request);
        }
        
        public System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.parkWriteInfoV2Response> parkWriteInfoV2Async(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, int freeParkingNums, string sendFlag, string inputTime, string token) {
            Park_middleServer.ServiceReference1.parkWriteInfoV2 inValue = new Park_middleServer.ServiceReference1.parkWriteInfoV2();
            inValue.Body = new Park_middleServer.ServiceReference1.parkWriteInfoV2Body();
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
            return ((Park_middleServer.ServiceReference1.HoleService)(this)).parkWriteInfoV2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Park_middleServer.ServiceReference1.initTransResponse Park_middleServer.ServiceReference1.HoleService.initTrans(Park_middleServer.ServiceReference1.initTrans request) {
            return base.Channel.initTrans(request);
        }
        
        public string initTrans(string gateId, string directType, int driverWayNo, string initKey) {
            Park_middleServer.ServiceReference1.initTrans inValue = new Park_middleServer.ServiceReference1.initTrans();
            inValue.Body = new Park_middleServer.ServiceReference1.initTransBody();
            inValue.Body.gateId = gateId;
            inValue.Body.directType = directType;
            inValue.Body.driverWayNo = driverWayNo;
            inValue.Body.initKey = initKey;
            Park_middleServer.ServiceReference1.initTransResponse retVal = ((Park_middleServer.ServiceReference1.HoleService)(this)).initTrans(inValue);
            return retVal.Body.String;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.initTransResponse> Park_middleServer.ServiceReference1.HoleService.initTransAsync(Park_middleServer.ServiceReference1.initTrans request) {
            return base.Channel.initTransAsync(request);
        }
        
        public System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.initTransResponse> initTransAsync(string gateId, string directType, int driverWayNo, string initKey) {
            Park_middleServer.ServiceReference1.initTrans inValue = new Park_middleServer.ServiceReference1.initTrans();
            inValue.Body = new Park_middleServer.ServiceReference1.initTransBody();
            inValue.Body.gateId = gateId;
            inValue.Body.directType = directType;
            inValue.Body.driverWayNo = driverWayNo;
            inValue.Body.initKey = initKey;
            return ((Park_middleServer.ServiceReference1.HoleService)(this)).initTransAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Park_middleServer.ServiceReference1.updateGateDirectStatusResponse Park_middleServer.ServiceReference1.HoleService.updateGateDirectStatus(Park_middleServer.ServiceReference1.updateGateDirectStatus request) {
            return base.Channel.updateGateDirectStatus(request);
        }
        
        public string updateGateDirectStatus(string gateId, string directType, int driverWayNo, string status, string token) {
            Park_middleServer.ServiceReference1.updateGateDirectStatus inValue = new Park_middleServer.ServiceReference1.updateGateDirectStatus();
            inValue.Body = new Park_middleServer.ServiceReference1.updateGateDirectStatusBody();
            inValue.Body.gateId = gateId;
            inValue.Body.directType = directType;
            inValue.Body.driverWayNo = driverWayNo;
            inValue.Body.status = status;
            inValue.Body.token = token;
            Park_middleServer.ServiceReference1.updateGateDirectStatusResponse retVal = ((Park_middleServer.ServiceReference1.HoleService)(this)).updateGateDirectStatus(inValue);
            return retVal.Body.String;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.updateGateDirectStatusResponse> Park_middleServer.ServiceReference1.HoleService.updateGateDirectStatusAsync(Park_middleServer.ServiceReference1.updateGateDirectStatus request) {
            return base.Channel.updateGateDirectStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.updateGateDirectStatusResponse> updateGateDirectStatusAsync(string gateId, string directType, int driverWayNo, string status, string token) {
            Park_middleServer.ServiceReference1.updateGateDirectStatus inValue = new Park_middleServer.ServiceReference1.updateGateDirectStatus();
            inValue.Body = new Park_middleServer.ServiceReference1.updateGateDirectStatusBody();
            inValue.Body.gateId = gateId;
            inValue.Body.directType = directType;
            inValue.Body.driverWayNo = driverWayNo;
            inValue.Body.status = status;
            inValue.Body.token = token;
            return ((Park_middleServer.ServiceReference1.HoleService)(this)).updateGateDirectStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Park_middleServer.ServiceReference1.vehicleWriteInfoV2Response Park_middleServer.ServiceReference1.HoleService.vehicleWriteInfoV2(Park_middleServer.ServiceReference1.vehicleWriteInfoV2 request) {
            return base.Channel.vehicleWriteInfoV2(request);
        }
        
        public string vehicleWriteInfoV2(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, int freeParkingNums, string sendFlag, string inputTime, string token) {
            Park_middleServer.ServiceReference1.vehicleWriteInfoV2 inValue = new Park_middleServer.ServiceReference1.vehicleWriteInfoV2();
            inValue.Body = new Park_middleServer.ServiceReference1.vehicleWriteInfoV2Body();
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
            Park_middleServer.ServiceReference1.vehicleWriteInfoV2Response retVal = ((Park_middleServer.ServiceReference1.HoleService)(this)).vehicleWriteInfoV2(inValue);
            return retVal.Body.String;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.vehicleWriteInfoV2Response> Park_middleServer.ServiceReference1.HoleService.vehicleWriteInfoV2Async(Park_middleServer.ServiceReference1.vehicleWriteInfoV2 request) {
            return base.Channel.vehicleWriteInfoV2Async(request);
        }
        
        public System.Threading.Tasks.Task<Park_middleServer.ServiceReference1.vehicleWriteInfoV2Response> vehicleWriteInfoV2Async(string gateId, string directType, int driverWayNo, string driverWayType, string licenseType, string passTime, string licenseColor, string carType, string license, string backLicense, string backLicenseColor, string identical, string carColor, string carBrand, string carShape, string picBase64, int freeParkingNums, string sendFlag, string inputTime, string token) {
            Park_middleServer.ServiceReference1.vehicleWriteInfoV2 inValue = new Park_middleServer.ServiceReference1.vehicleWriteInfoV2();
            inValue.Body = new Park_middleServer.ServiceReference1.vehicleWriteInfoV2Body();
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
            return ((Park_middleServer.ServiceReference1.HoleService)(this)).vehicleWriteInfoV2Async(inValue);
        }
    }
}
