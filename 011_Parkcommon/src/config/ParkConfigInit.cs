/*
 * Loads program settings into ParkConfig by reflection. Every public static field takes the
 * [ParkConfig] value of the same name. Each payment platform class listed in netPayInfos has its
 * public static properties read from ParkNetPay_ keys. Values are converted with the invariant
 * culture, and empty or unconvertible values leave the current value in place, so Init can run
 * over defaults.
 */
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.bayshuncyun;
using Park_common.entity.otherPay.bolian;
using Park_common.entity.otherPay.jtcyun;
using Park_common.entity.otherPay.ppyun;
using Park_common.entity.otherPay.prirelin;
using Park_common.entity.otherPay.rryb;
using Park_common.entity.otherPay.tingzhihui;
using Park_common.entity.otherPay.zongyun;
using Park_common.otherPay.dravalor.entity;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Park_common.config
{
    public partial class ParkConfig
    {
        /// <summary>
        /// 网络支付平台的设置：Config.ini里的键为ParkNetPay_平台_属性名
        /// </summary>
        private static readonly Dictionary<string, Type> netPayInfos = new Dictionary<string, Type>
        {
            { "BLYun", typeof(BoLianYunInfo) }, { "BSYun", typeof(BSYunInfo) }, { "JTCYun", typeof(JTCYunInfo) },
            { "PPYun", typeof(PPYunInfo) }, { "TZHYun", typeof(TZHYunInfo) }, { "ZongYun", typeof(ZongYunInfo) },
            { "JaldeVia", typeof(JaldeViaInfo) }, { "DravaLor", typeof(DravaLorInfo) }, { "prireLin", typeof(prireLinInfo) },
            { "rrybYun", typeof(rrybYunInfo) }
        };

        /// <summary>
        /// 设置窗口保存时用的键名与属性名不同的属性
        /// </summary>
        private static readonly Dictionary<string, string> netPayKeys = new Dictionary<string, string>
        {
            { "password", "Pwd" }, { "IPAddress", "IP" }, { "parkNumber", "ParkID" }, { "parking_id", "parkID" }
        };

        /// <summary>
        /// 从Config.ini的[ParkConfig]节读取设置：每个键读入同名的静态字段，ParkNetPay_平台_属性读入网络支付平台的信息；
        /// 没有的键或读不出的值保留原来的值
        /// </summary>
        public static void Init(IniFiles ini)
        {
            foreach (FieldInfo field in typeof(ParkConfig).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                SetValue(ini.IniReadValue("ParkConfig", field.Name), field.FieldType, v => field.SetValue(null, v));
            }
            foreach (KeyValuePair<string, Type> info in netPayInfos)
            {
                foreach (PropertyInfo prop in info.Value.GetProperties(BindingFlags.Public | BindingFlags.Static))
                {
                    // For platform PPYun and property IP the key is ParkNetPay_PPYun_IP; a
                    // property name that already starts with ParkNetPay_ is used as it is.
                    string key = prop.Name.StartsWith("ParkNetPay_") ? prop.Name : "ParkNetPay_" + info.Key + "_" + prop.Name;
                    string value = ini.IniReadValue("ParkConfig", key);
                    string other;
                    // Falls back to the settings window's key name, so property password on BLYun
                    // reads ParkNetPay_BLYun_Pwd when the first key is empty.
                    if (value.Length == 0 && netPayKeys.TryGetValue(prop.Name, out other))
                    {
                        value = ini.IniReadValue("ParkConfig", "ParkNetPay_" + info.Key + "_" + other);
                    }
                    // Read-only properties are skipped even though their key was read.
                    if (prop.CanWrite)
                    {
                        SetValue(value, prop.PropertyType, v => prop.SetValue(null, v, null));
                    }
                }
            }
        }

        private static void SetValue(string value, Type type, Action<object> set)
        {
            // Empty text leaves the target unchanged.
            if (value.Length == 0)
            {
                return;
            }
            // The invariant culture makes 1.5 parse as a decimal under any system culture. A
            // failing conversion, such as 1 for a bool or any text for an enum-typed target, is
            // swallowed and the old value stays.
            try
            {
                set(Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
            }
            catch (Exception)
            {
            }
        }
    }
}
