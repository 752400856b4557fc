#pragma warning disable 1591

namespace Park_middleWare.ServiceReference1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class parkWriteInfoV2Body
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string gateId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string directType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int driverWayNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string driverWayType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string licenseType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string passTime;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string licenseColor;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string carType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string license;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string backLicense;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string backLicenseColor;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string identical;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string carColor;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string carBrand;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string carShape;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string picBase64;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int freeParkingNums;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string sendFlag;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string inputTime;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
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
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class initTransBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string gateId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string directType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int driverWayNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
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
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class updateGateDirectStatusBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string gateId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string directType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int driverWayNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string status;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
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
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class vehicleWriteInfoV2Body
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string gateId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string directType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int driverWayNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string driverWayType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string licenseType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string passTime;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string licenseColor;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string carType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string license;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string backLicense;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string backLicenseColor;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string identical;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string carColor;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string carBrand;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string carShape;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string picBase64;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int freeParkingNums;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string sendFlag;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string inputTime;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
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
}

#pragma warning restore 1591
