/*
 * Vehicle data as public fields: plate, charge standard, axles, length, plate color code, check
 * flag, pass id and three image strings.
 */
using System;

namespace Park_common.entity.unit
{
    public class CarPlateInfo
    {
        public long id;
        public String plateNumber;
        public int chargeStandardId;
        /// <summary>
        /// Int32 is the same type as int.
        /// </summary>
        public Int32 axleCount;
        public decimal vehicleLengthMeter;
        public int plateColor;
        public int checkFlag;

        public String passID;
        public String headImg;
        public String sideImg;
        public String tailImg;
    }
}
