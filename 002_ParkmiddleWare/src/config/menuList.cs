/*
 * Builds a fixed list of eighteen numbered menu labels, one per upload target, and returns a new
 * list on every call, so a caller can change its copy without affecting other callers.
 */
using System;
using System.Collections.Generic;

namespace Park_middleWare.config
{
    class menuList
    {
        /// <summary>
        /// 获取当前服务可推送的服务器列表
        /// </summary>
        /// <returns></returns>
        public static List<String> GetMenuList()
        {
            // Each label begins with its 1-based position and a dot, from 1 up to 18, in insertion
            // order; keep that prefix matching the position when adding or removing entries.
            List<String> list = new List<string>();
            list.Add("1.SX门禁上传");
            list.Add("2.SD危险品上传");
            list.Add("3.合肥智慧社区上传");
            list.Add("4.凯达尔数据上传");
            list.Add("5.港城E停车上传");
            list.Add("6.车位数据上传1");
            list.Add("7.深圳城安院上传");
            list.Add("8.广州嘉品科技上传");
            list.Add("9.苏州门禁台账上传");
            list.Add("10.selvabex");
            list.Add("11.衡水市物料运输企业门禁");
            list.Add("12.北京朝阳区交通委上传");
            list.Add("13.襄阳景区平台数据上传");
            list.Add("14.青岛即墨区停车数据上传");
            list.Add("15.荥阳停车场数据上传");
            list.Add("16.南京鼓楼区车场数据上传");
            list.Add("17.淄博市台账数据上传");
            list.Add("18.潍坊环保局台账数据上传");
            return list;
        }
    }
}
