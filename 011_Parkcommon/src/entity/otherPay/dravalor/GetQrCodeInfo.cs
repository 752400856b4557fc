/*
 * Serializable set of service, park id, QR code type, gate id and io direction for fetching a QR
 * code.
 */
using System;

namespace Park_common.entity.otherPay.dravalor
{
    [Serializable]
    public class GetQrCodeInfo
    {
        public String service { get; set; }
        public String parkId { get; set; }
        public Int32 qrCodeType { get; set; }
        public Int32 gateId { get; set; }
        public string ioDirection { get; set; }
    }
}
