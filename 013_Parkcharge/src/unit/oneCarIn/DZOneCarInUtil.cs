/*
 * Decides whether a vehicle may enter or leave the bridge by keeping a shared table of the plates
 * currently on it. check records each car it admits. It refuses entry while a car that came in
 * through a different control number is still on the bridge, or when the latest entry was too
 * recent. It removes the plate again on exit, and a repeated entry capture of a plate already on
 * the bridge only refreshes that record. removePlate lets other code clear a plate. Both methods
 * lock the same object, and check creates the table on its first call.
 */
using Park_common.entity.chargeSys;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Park_charge.unit.oneCarIn
{
    //一辆车入场（图像处理会给出2个入场流水号）
    class DZOneCarInUtil
    {
        /// <summary>
        /// Guards every read and write of list; check and removePlate both lock it, because the
        /// plain Dictionary must not be changed from two threads at once.
        /// </summary>
        private static readonly object obj = new object();
        /// <summary>
        /// 同桥上所有车辆信息：应对图像处理 会有2个入场抓拍记录
        /// </summary>
        private static Dictionary<String, CarInfo> list = null;
        /// <summary>
        /// One vehicle on the bridge, stored in list under plateNumber. Entries are added only on
        /// the ioType 1 path of check, so every stored ioType is 1, and cNumber keeps the control
        /// number the car entered through for the direction test.
        /// </summary>
        private class CarInfo
        {
            public String plateNumber;
            public int ioType;
            public long cNumber;
            public String cName;
            public DateTime passTime;
        }
        /// <summary>
        /// 从桥上车辆信息中移除车牌
        /// </summary>
        /// <param name="plateNumber"></param>
        public static void removePlate(string plateNumber)
        {
            // Does nothing when check has not yet created the table or the plate is not in it, so
            // an unknown plate needs no prior test.
            lock (obj)
            if (list != null && list.ContainsKey(plateNumber))
            {
                list.Remove(plateNumber);
            }
        }

        /// <summary>
        /// Returns true to allow the pass and false to refuse it. ioType 1 means entry; any other
        /// value takes the exit path, reads the Out fields and always returns true.
        /// </summary>
        public static Boolean check(ParkPlateInfo plate, int ioType)
        {
            Boolean flag = true;
            lock (obj)
            {
                if (list == null)
                {
                    list = new Dictionary<String, CarInfo>();
                }

                long passCNumber = ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber;
                // Empty table and an entry: the car is admitted and recorded without the direction
                // or interval tests. An exit on an empty table falls through to the exit branch
                // below.
                if (list.Count <= 0 && ioType == 1)
                {
                    CarInfo carInfo = new CarInfo();
                    carInfo.plateNumber = plate.plateNumber;
                    carInfo.ioType = ioType;
                    carInfo.cNumber = passCNumber;
                    carInfo.cName = ioType == 1 ? plate.InParkControlName : plate.OutParkControlName;
                    carInfo.passTime = ioType == 1 ? plate.InParkTime : plate.OutParkTime;
                    if (!list.ContainsKey(carInfo.plateNumber))
                    {
                        list.Add(carInfo.plateNumber, carInfo);
                    }
                    Park_charge.logs.RunLog.Save(plate.plateNumber + "| 出入场检测 |桥上无车--允许上桥");

                    flag = true;
                }
                else
                {
                    if (ioType == 1)
                    {
                        bool haveOtherDirectionIN = false;
                        foreach (var otherCar in list)
                        {
                            // A different plate already on the bridge that entered through another
                            // control number blocks this one. Example: plate A entered at control
                            // 3; plate B arriving at control 5 is refused, while B at control 3
                            // goes on to the interval test.
                            if (otherCar.Value.ioType == 1 && otherCar.Value.cNumber != passCNumber && otherCar.Key != plate.plateNumber)
                            {
                                haveOtherDirectionIN = true;
                                break;
                            }
                        }
                        if (haveOtherDirectionIN)
                        {
                            Park_charge.logs.RunLog.Save(plate.plateNumber + "| 入场检测 |桥上有另一边入场的车辆，不能入场");
                            flag = false;
                        }
                        else
                        {
                            // Same plate already on the bridge: its control number, name and time
                            // are overwritten with this capture and it is admitted without adding
                            // a second row.
                            if (list != null && list.ContainsKey(plate.plateNumber))
                            {
                                list[plate.plateNumber].cNumber = passCNumber;
                                list[plate.plateNumber].cName = ioType == 1 ? plate.InParkControlName : plate.OutParkControlName;
                                list[plate.plateNumber].passTime = ioType == 1 ? plate.InParkTime : plate.OutParkTime;
                                Park_charge.logs.RunLog.Save(plate.plateNumber + "| 入场检测 |重复入场识别,允许上桥入场");
                                flag = true;

                            }
                            else
                            {
                                //按通过时间倒序，取最近的那辆车判断间隔
                                list = list.OrderByDescending(o => o.Value.passTime).ToDictionary(p => p.Key, o => o.Value);
                                // second becomes the whole seconds since the first entry of the
                                // freshly sorted table, and the loop stops after that entry.
                                // Example: with ParkOneChannelOneCarInTime 10 and the latest car
                                // 9.8 s ago, the cast gives 9 and entry is refused; at 10 s it is
                                // allowed.
                                int second = 0;
                                foreach (var item in list)
                                {
                                    Park_charge.logs.RunLog.Save(plate.plateNumber + "| 入场检测 |最近入场时间：" + item.Value.passTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                    second = (int)(DateTime.Now - item.Value.passTime).TotalSeconds;
                                    break;
                                }
                                if (second >= Park_common.config.ParkConfig.ParkOneChannelOneCarInTime)
                                {
                                    Park_charge.logs.RunLog.Save(plate.plateNumber + "| 入场检测 |允许上桥入场");
                                    CarInfo carInfo = new CarInfo();
                                    carInfo.plateNumber = plate.plateNumber;
                                    carInfo.ioType = ioType;
                                    carInfo.cNumber = passCNumber;
                                    carInfo.cName = ioType == 1 ? plate.InParkControlName : plate.OutParkControlName;
                                    carInfo.passTime = ioType == 1 ? plate.InParkTime : plate.OutParkTime;
                                    if (!list.ContainsKey(carInfo.plateNumber))
                                    {
                                        list.Add(carInfo.plateNumber, carInfo);
                                    }
                                    flag = true;
                                }
                                else
                                {
                                    Park_charge.logs.RunLog.Save(plate.plateNumber + "| 入场检测 |入场间隔太小，不能入场");
                                    flag = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Exit removes the plate if present and is always allowed, so leaving
                        // never depends on what else is on the bridge.
                        if (list != null && list.ContainsKey(plate.plateNumber))
                        {
                            list.Remove(plate.plateNumber);
                        }
                        Park_charge.logs.RunLog.Save(plate.plateNumber + "| 出场检测 |桥上车辆出场--允许出场");
                        flag = true;
                    }
                }
            }
            return flag;
        }
    }
}
