/*
 * Holds one entry record parsed from a camera's offline export: plate, entry time as text, camera
 * IP and resolved name, charge standard, a 1/0 gate-open flag and whiteType.
 */
using System;

namespace Park_charge.otherEquipment.camera
{
    class OfflineInParkInfo
    {
        public String plateNumber { get; set; }
        public String inParkTime { get; set; }
        public String cameraIP { get; set; }
        public String cameraName { get; set; }
        string m_inParkImage;
        public String inParkImage
        {
            get
            {
                return m_inParkImage;
            }
            set
            {
                m_inParkImage = value;
            }
        }
        public int ChargeStandardID { get; set; }
        public int openGate { get; set; }
        public int whiteType { get; set; }
    }
}
