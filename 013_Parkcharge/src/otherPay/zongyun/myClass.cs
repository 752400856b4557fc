/*
 * Two property bags: ClassIsvInfo holds an ISV key, ISV id, park id and lane id as strings, and
 * ClassCmdTypeAnalyser holds a service_name, state and remark.
 */
using System;
using Newtonsoft.Json;
using Park_charge.otherPay.common;

namespace Park_charge.otherPay.zongyun
{
    class ClassIsvInfo
    {
       public  String textBoxIsvKey { get; set; }
       public  String textBoxIsvID { get; set; }
       public  String textBoxParkID { get; set; }
       public  String textBoxLaneID { get; set; }
    }



    class ClassCmdTypeAnalyser
    {
        public String service_name { get; set; }
        public Int32 state { get; set; }
        public String remark { get; set; }
    }

   
}
