/*
 * Serializable record linking a plate and its time to a code colour and card time.
 */
using System;

namespace Park_common.entity.park
{
    [Serializable]
    public class healthCodeOrPlate
    {
        public healthCodeOrPlate()
        {
            // Starts at -1, not the int default 0, marking no colour yet.
            this.codeColor = -1;
        }
        public string plateNumber { get; set; }

        public DateTime plateTime { get; set; }

        public int codeColor { get; set; }

        public DateTime cardTime { get; set; }

        public string codeColorStr { get; set; }

        public int codeDBID { get; set; }

    }
}
