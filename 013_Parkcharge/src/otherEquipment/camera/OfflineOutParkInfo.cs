/*
 * Holds one exit record parsed from a camera's offline payment export, keeping times and money as
 * text. cameraIP and cameraName describe the entry camera, outCameraIP and outCameraName get
 * placeholder text, and the gate fields are 1 or 0.
 */
using System;

namespace Park_charge.otherEquipment.camera
{
    class OfflineOutParkInfo
    {
        public String plateNumber { get; set; }
        public int whiteType { get; set; }
        public String inParkTime { get; set; }
        public String outParkTime { get; set; }
        public String money { get; set; }
        public String chargeTime { get; set; }
        public String cameraIP { get; set; }
        public String cameraName { get; set; }
        public int ChargeStandardID { get; set; }
        public String outCameraIP { get; set; }
        public String outCameraName { get; set; }
        public int inOpenGate { get; set; }
        public int outOpenGate { get; set; }
        public String status { get; set; }
        public String inParkImg { get; set; }
        public String outParkImg { get; set; }
    }
}
