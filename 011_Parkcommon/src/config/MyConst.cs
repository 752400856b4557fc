/*
 * Holds program-wide constants and static settings: version text, ini and image paths, Android
 * display option labels, passwords and a validity date. The static constructor runs after the
 * field initializers, so the values it gives overTime, cameraPwd, superPwd and
 * ParkCameraEncryptionPwd replace the ones written at their declarations.
 */
using Park_common.unit;
using System;

namespace Park_common.config
{
    public  class MyConst
    {
        public static double versionNum;//版本号
        public static string vtime;
        public static string version;//版本号

   
        public static int isSimpleDataBase = 0;

        static MyConst()
        {
            versionNum = 13.5;
            vtime = "2025-10-09";
            // Joins a fixed prefix, vtime and versionNum rounded to two places. The value 13.5
            // prints as "13.5", so the string ends in "_13.5".
            version = "V9.9_" + vtime + "_" + Math.Round(versionNum, 2).ToString();
            overTime = 30;
            cameraPwd = "<CAMERA_PASSWORD>";
            superPwd = "<ADMIN_PASSWORD>";
            ParkCameraEncryptionPwd = "<ADMIN_PASSWORD>";
        }

        /// <summary>
        /// 配置文件的名称
        /// </summary>
        public const string IniFileName = "\\Config.ini";
        //Android显示选项1
        public static string[] AndroidSelectsText1 = new string[] { "车牌号码", "入场时间", "车辆类型", "剩余车位", "剩余有效期", "当前余额", "人员姓名", "电话号码", "收费金额", "系统自定义" };
        //Android显示选项2
        public static string[] AndroidSelectsText2 = new string[] { "车牌号码", "入场时间", "出场时间", "停车时长", "收费金额", "车辆类型", "剩余有效期", "当前余额", "人员姓名", "电话号码", "系统自定义" };
    

        /// <summary>
        /// 默认车牌图片
        /// </summary>
        public const string DefaultBgImage= "\\icon\\noImg.png";



        public const int sysVersion = 0;//系统版本

        public const int yunFlag = 0;//云平台的标记

        public static int overTime = 30;


        public static string cameraPwd = "";//摄像机密码

        public static string superPwd = "<SUPER_PASSWORD>";//自己内部的密码

        public static string loginPwd = "<ADMIN_PASSWORD>";//登陆密码

        public static string ParkCameraEncryptionPwd= "<ENCRYPTION_PASSWORD>";//加密需要的密码

        /// <summary>
        /// Parsed from text when the class is initialised, following the current culture's parsing
        /// rules.
        /// </summary>
        public static DateTime MyValidTime = DateTime.Parse("2035-06-15 00:00:00");//当前系统有效时间
    }
}
