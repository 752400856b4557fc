/*
 * Maps a plate number to "Province&City" using CityInfo.json in the application's startup folder,
 * which it reads and deserializes on every call. It goes through the "CodeInfo" array and returns
 * the first entry whose Hp occurs in the input. If no entry matches, or reading or parsing fails,
 * it returns "" and logs the error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Park_charge.unit.city
{
    class CityUtil
    {


        public static string GetAreaCodeByNum(string Num)
        {
            string str = Num;
            string areaCode = "";
            try
            {
                //打开文件存储的绝对路径
                using (StreamReader file = File.OpenText(Application.StartupPath + "/CityInfo.json"))
                //将路径下的文件，传递给一个StreamReader的类
                { 
                    using (JsonTextReader reader = new JsonTextReader(file))
                    //用JsonTextReader将StreamReader来流化
                    {
                        JObject o = (JObject)JToken.ReadFrom(reader);
                        // If "CodeInfo" is missing, the indexer yields null and ToString throws,
                        // which ends in the catch with "".
                        string results = o["CodeInfo"].ToString();
                        JArray items = JArray.Parse(results);
                        List<CityInfo> cities = items.ToObject<List<CityInfo>>();
                        foreach (CityInfo it in cities)
                        {
                            //匹配车牌前缀
                            if (str.Contains(it.Hp))
                            {
                                // For example, Province "P" and City "C" give "P&C".
                                areaCode = it.Province + "&" + it.City;
                                break;
                            }
                        }
                        return areaCode;
                    }
                }
            }
            catch (Exception e) { Park_common.logs.Log.Error("CityInfo.json解析异常：" + e.Message); }
            // This is reached only after an exception, since the success path returns inside the
            // using blocks.
            return areaCode;
        }
    }
}
