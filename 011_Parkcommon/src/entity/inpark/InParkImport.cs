/*
 * Plain row type for importing in-park records; unlike the other entities it has no Serializable
 * attribute, and times, money and status are held as strings, while the charge standard id, inWay
 * and outOpenGate are integers.
 */
using System;

namespace Park_common.entity.inpark
{
    public class InParkImport
    {
        /// <summary>
        /// The numbered comments 1 to 15 start after this property, so plateNumber sits at position
        /// 0 in that count.
        /// </summary>
        public string plateNumber { get; set; }
        //1
        public string ChargeStandardStr { get; set; }
        //2
        public int ChargeStandardID { get; set;}
        //3
        public string InParkTime { get; set; }
        //4
        public string InParkControlName { get; set; }
        //5
        public string InParkUserName { get; set; }
        //6
        public string InParkImage { get; set; }
        //7
        public string OutParkControlName { get; set; }
        //8
        public string OutParkUserName { get; set; }
        //9
        public string OutParkImage { get; set; }
        //10
        public Int32 inWay { get; set;}
        //11
        public string outParkTime { get; set; }
        //12
        public string money { get; set; }
        //13
        public string chargeTime { get; set; }
        //14
        public Int32 outOpenGate { get; set; }
        //15
        public string status { get; set; }
    }
}
