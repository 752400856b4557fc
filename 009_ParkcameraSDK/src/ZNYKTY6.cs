/*
 * Declares the managed side of a P/Invoke binding to the native library named by dllname. Nested
 * enums and sequential-layout structs mirror native records, delegates describe the callbacks that
 * native code calls, and static extern methods expose the entry points. To read a setting, a
 * struct is passed by ref and the marshaler copies the native answer back into it. To write a
 * setting, the import takes an IntPtr that StoInptr builds by allocating unmanaged memory and
 * copying a struct into it, and the caller must free that memory. Callback data arrives as raw
 * IntPtr values that the handler marshals itself, and each registered delegate must stay
 * referenced while native code may call it. The class keeps no connection state: Open returns an
 * int, and most other imports take an int handle that the caller holds.
 */
using System;

namespace Park_cameraSDK
{
    /// <summary>
    /// The only instance state is two private int fields. Every import and helper is static, so
    /// callers use the nested types and static members without creating an object.
    /// </summary>
    public class ZNYKTY6// T6枪机
    {

        //Enums
        #region

        //视频出图，
        public delegate void MessageCallBack(
                 int handle, int msgType, IntPtr lpStruct,
                 int len, IntPtr lpContext);

        /// <summary>
        /// Unlike LPRYYDS_PLATE_INFO_CALLBACK, this shape carries a plate count and a
        /// DA_LPRC_RESULT_TYPE telling which kind of trigger produced the result. The result and
        /// both images arrive as IntPtr values that the receiver must marshal itself.
        /// </summary>
        public delegate void LprcInfoCallBack(IntPtr pUserData, IntPtr pResult,
               uint uNumPlates, DA_LPRC_RESULT_TYPE eResultType,
               IntPtr pImgFull, IntPtr pImgPlateClip);


        /// <summary>
        /// Fields are copied in declaration order from native memory. The two IntPtr fields are
        /// native addresses, so copying this struct copies the addresses but not the data they
        /// point to.
        /// </summary>
        public struct DA_LPRC_IMAGE_INFO
        {
            public uint uWidth;
            public uint uHeight;
            public uint uPitch;
            public uint uPixFmt;
            public uint uSize;

            public IntPtr pJpegBuf;
            public IntPtr pBuffer;
        };


        /// <summary>
        /// One vertex. TagNetLprcTriggerPara embeds two fixed arrays of four of these.
        /// </summary>
        public struct TDEVICE_NET_LPRC_VERTEX
        {
            public uint X_1000;
            public uint Y_1000;
        };
        /// <summary>
        /// Uses default sequential layout and ANSI string marshaling, so host, username and
        /// password become separate native char pointers when the struct is marshaled. A StoInptr
        /// copy of this struct therefore owns extra native strings, and Marshal.DestroyStructure
        /// must release them before the block itself is freed with FreeHGlobal.
        /// </summary>
        public struct CHANNEL_CLIENTINFO
        {
            public string host;
            public uint port;
            public ulong stream;
            public string username;
            public string password;
            public IntPtr hVideoWnd;		// handle for video displaying
            public byte protocol;
            public byte notPlay;		// just peer, transmit stream
            public byte tryRGBfirst;
            public byte model;
            public byte tryOverlay;
            public byte res;
            public short webport;		// HTTP port for overide
            public ulong nColorKey;
            public IntPtr lpContext;
            /// <summary>
            /// The delegate is marshaled as a function pointer. Keep the delegate object referenced
            /// from managed code for as long as native code may call it, because a delegate
            /// reachable only from native code can be garbage collected.
            /// </summary>
            public MessageCallBack msgFun;
        };

        public struct DA_LPR_MSG_PLATE_INFO
        {
            /// <summary>
            /// ByValTStr embeds the text inline, and SizeConst includes the terminating null. At
            /// most 31 characters of plate and 259 of img_path survive marshaling, and longer text
            /// is cut.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
            public string plate;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
            public string img_path;
            public int iCPHWhith;
            public System.Drawing.Image pImgPlateClip;
        }

        /// <summary>
        /// Each address is held in a fixed 24-byte buffer rather than a string. Before the struct
        /// goes to native memory, every array must be allocated with 24 elements, because a shorter
        /// array makes the marshaler throw ArgumentException.
        /// </summary>
        public struct DA_LPRC_NETCFG
        {
            public int dhcp_enable;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public byte[] ipaddr;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public byte[] netmask;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public byte[] gateway;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public byte[] dns;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public byte[] mac;
            /// <summary>
            /// An int here, while TNetWiredPara stores its port as a short. Copying a port from
            /// this struct into that one needs a cast, and values above 32767 do not fit the short.
            /// </summary>
            public  int http_port;
        };
        /// <summary>
        /// The uint base gives it the same size as the native unsigned eResultType parameter of
        /// LprcInfoCallBack. Values 0 to 5 are result kinds, and VZ_LPRC_RESULT_TYPE_NUM (6) only
        /// counts them.
        /// </summary>
        public enum DA_LPRC_RESULT_TYPE : uint
        {
            VZ_LPRC_RESULT_REALTIME = 0,// Real time plate result by real time video mode
            VZ_LPRC_RESULT_STABLE = 1, // Full upload plate result by real time video mode
            VZ_LPRC_RESULT_FORCE_TRIGGER = 2, // Recognised result by ForceTrigger	
            VZ_LPRC_RESULT_IO_TRIGGER = 3, // Recognised result by IOTrigger	
            VZ_LPRC_RESULT_VLOOP_TRIGGER = 4, // Recognised result by VLoopTrigger	
            VZ_LPRC_RESULT_MULTI_TRIGGER = 5, // Recognised result by multifunction configuration
            VZ_LPRC_RESULT_TYPE_NUM = 6, // end flag
        }

       
        /// <summary>
        /// Has the same numbers as DEVICE_NET_SERIAL_CTRLMODE under other names. TNetSerialPara
        /// declares ctrlMode with this enum, so casting between the two keeps the value: CAMERA is
        /// 1 in both.
        /// </summary>
        public enum DEVICE_DEVICE_NET_SERIAL_CTRLMODE
        {
            DEVICE_DEVICE_NET_SERIAL_CTRLMODE_SOFT = 0,
            DEVICE_DEVICE_NET_SERIAL_CTRLMODE_CAMERA,
            DEVICE_DEVICE_NET_SERIAL_CTRLMODE_MAX
        }

        /// <summary>
        /// Has the same numbers as DEVICE_NET_SERIAL_PORT. TNetSerialPara and TNetSerialTransferOut
        /// use this enum, TagNetSerialTransferOut uses the other, and a cast between them keeps the
        /// number.
        /// </summary>
        public enum DEVICE_DEVICE_NET_SERIAL_PORT
        {
            DEVICE_DEVICE_NET_SERIAL_PORT_1 = 0,
            DEVICE_DEVICE_NET_SERIAL_PORT_2,
            DEVICE_DEVICE_NET_SERIAL_PORT_MAX
        }
        public enum DEVICE_NET_ACTIVESTATUS
        {
            DEVICE_NET_ACTIVESTATUS_OK = 0,
            DEVICE_NET_ACTIVESTATUS_ERR,
            DEVICE_NET_ACTIVESTATUS_MAX
        }

        /// <summary>
        /// Four steps numbered 0 to 3, with MAX as the count. To send one, wrap the value in
        /// TNetLensAction, copy it with StoInptr and pass the pointer to LPRYYDSClient_LensAction.
        /// </summary>
        public enum DEVICE_NET_LENS_ACTION : uint
        {
            DEVICE_NET_LENS_ACTION_FOCUSADD = 0,// add focus
            DEVICE_NET_LENS_ACTION_FOCUSSUB,// sub focus
            DEVICE_NET_LENS_ACTION_ZOOMADD, //  add zoom
            DEVICE_NET_LENS_ACTION_ZOOMSUB,// sub zoom
            DEVICE_NET_LENS_ACTION_MAX
        }

        public enum DEVICE_NET_LPRC_DIR
        {
            DEVICE_NET_LPRC_DIR_BIDIR = 0,// bai-direction enabled   : 0
            DEVICE_NET_LPRC_DIR_UP2DOWN, // up-to-down only   : 1
            DEVICE_NET_LPRC_DIR_DOWN2UP,// down-to-up only :2

        }
        public enum DEVICE_NET_LPRC_DRAW_PLATERECT
        {
            DEVICE_NET_LPRC_DRAW_PLATERECT_OFF = 0,// turn draw plate rect service off   : 0
            DEVICE_NET_LPRC_DRAW_PLATERECT_ON,// turn draw plate rect service on : 1
            DEVICE_NET_LPRC_DRAW_PLATERECT_MAX

        }

        public enum DEVICE_NET_LPRC_DRAW_REALTIMERESUALT
        {
            DEVICE_NET_LPRC_DRAW_REALTIMERESUALT_OFF = 0,// turn draw real time result service off   : 0
            DEVICE_NET_LPRC_DRAW_REALTIMERESUALT_ON,// turn draw real time result service on : 1
            DEVICE_NET_LPRC_DRAW_REALTIMERESUALT_MAX

        }

        public enum DEVICE_NET_LPRC_ENABLE
        {
            DEVICE_NET_LPRC_ENABLE_OFF = 0,// service off   : 0
            DEVICE_NET_LPRC_ENABLE_ON,// service on : 1
            DEVICE_NET_LPRC_ENABLE_MAX
        }

        public enum DEVICE_NET_LPRC_PLATECOLOR
        {
            DEVICE_NET_LPRC_PLATECOLOR_UNKNOWN = 0,// color of plate is unknown
            DEVICE_NET_LPRC_PLATECOLOR_BLUE,// blue plate
            DEVICE_NET_LPRC_PLATECOLOR_YELLOW,// yellow plate
            DEVICE_NET_LPRC_PLATECOLOR_WHITE,// white plate
            DEVICE_NET_LPRC_PLATECOLOR_BLACK,// black plate
            DEVICE_NET_LPRC_PLATECOLOR_GREEN,// green plate
            /// <summary>
            /// Implicit numbering makes DEVICE_NET_LPRC_PLATECOLOR 6 and
            /// DEVICE_NET_LPRC_PLATECOLOR_MAX 7. The TSECURITY_ aliases below reuse 0 to 5, so a
            /// value compares equal to both its DEVICE_ and its TSECURITY_ name.
            /// </summary>
            DEVICE_NET_LPRC_PLATECOLOR,// end flag
            DEVICE_NET_LPRC_PLATECOLOR_MAX,
            // 收费端按 TSECURITY_ 名称判断颜色
            TSECURITY_NET_LPRC_PLATECOLOR_UNKNOWN = DEVICE_NET_LPRC_PLATECOLOR_UNKNOWN,
            TSECURITY_NET_LPRC_PLATECOLOR_BLUE = DEVICE_NET_LPRC_PLATECOLOR_BLUE,
            TSECURITY_NET_LPRC_PLATECOLOR_YELLOW = DEVICE_NET_LPRC_PLATECOLOR_YELLOW,
            TSECURITY_NET_LPRC_PLATECOLOR_WHITE = DEVICE_NET_LPRC_PLATECOLOR_WHITE,
            TSECURITY_NET_LPRC_PLATECOLOR_BLACK = DEVICE_NET_LPRC_PLATECOLOR_BLACK,
            TSECURITY_NET_LPRC_PLATECOLOR_GREEN = DEVICE_NET_LPRC_PLATECOLOR_GREEN,
            /// <summary>
            /// The explicit 6 is the same number as DEVICE_NET_LPRC_PLATECOLOR above. A value of 6
            /// therefore equals both names, and Enum.ToString may print either one.
            /// </summary>
            TSECURITY_NET_LPRC_PLATECOLOR_YELLOWANDGREEN = 6,// yellow-green plate
        }
         /// <summary>
         /// Implicit numbering gives 0 for real time and 1 for the virtual loop. External input 0
         /// takes 2 and 3, input 1 takes 4 and 5, and the forced trigger takes 6 and 7. In each
         /// pair the _INVALID member comes first, one below its active member: EXTIO_1_INVALID is 4
         /// and EXTIO_1 is 5.
         /// </summary>
         public enum DEVICE_NET_LPRC_PLATEDETECT
        {
            DEVICE_NET_LPRC_PLATEDETECT_DEFAULT = 0,// real time mode
            DEVICE_NET_LPRC_PLATEDETECT_VLOOP, // Vloop trigger mode
            DEVICE_NET_LPRC_PLATEDETECT_EXTIO_0_INVALID, //0 LV trigger
            DEVICE_NET_LPRC_PLATEDETECT_EXTIO_0,//0 HV trigger
            DEVICE_NET_LPRC_PLATEDETECT_EXTIO_1_INVALID, //1 LV trigger
            DEVICE_NET_LPRC_PLATEDETECT_EXTIO_1, //1 HV trigger
            DEVICE_NET_LPRC_PLATEDETECT_FORCE_INVALID,// invalid
            DEVICE_NET_LPRC_PLATEDETECT_FORCE// force trigger
        }

        /// <summary>
        /// The two aliases at the end reuse 1 and 3 instead of adding values. A switch cannot list
        /// an alias and its original as separate cases, because the compiler rejects duplicate case
        /// labels.
        /// </summary>
        public enum DEVICE_NET_LPRC_PLATETYPE
        {
            DEVICE_NET_LPRC_PLATETYPE_UNKNOWN = 0,
            DEVICE_NET_LPRC_PLATETYPE_BLUE, //   : plate type flag for blue   : 1 
            DEVICE_NET_LPRC_PLATETYPE_BLACK,//    = plate type flag for black   : 2
            DEVICE_NET_LPRC_PLATETYPE_YELLOW,//   : plate type flag for big yellow   : 3
            DEVICE_NET_LPRC_PLATETYPE_YELLOW2,//  : plate type flag for small yellow  : 4
            DEVICE_NET_LPRC_PLATETYPE_POLICE,//   : plate type flag for plice   : 5
            DEVICE_NET_LPRC_PLATETYPE_ARMPOL,//   : plate type flag for armpol   : 6
            DEVICE_NET_LPRC_PLATETYPE_INDIVI,//   : plate type flag for individual   : 7
            DEVICE_NET_LPRC_PLATETYPE_ARMY,//     : plate type flag for army   : 8
            DEVICE_NET_LPRC_PLATETYPE_ARMY2,//    : plate type flag for army2   : 9
            DEVICE_NET_LPRC_PLATETYPE_EMBASSY,//  : plate type flag for embassy   : 10
            DEVICE_NET_LPRC_PLATETYPE_HONGKONG,// : plate type flag for hongkong: 11
            DEVICE_NET_LPRC_PLATETYPE_TRACTOR,//  : plate type flag for tractor   : 12
            DEVICE_NET_LPRC_PLATETYPE_MACAU,//    : plate type flag for macau   : 13
            DEVICE_NET_LPRC_PLATETYPE_CHANGNEI,// : plate type flag for chang_nei   : 14
            DEVICE_NET_LPRC_PLATETYPE_MINHANG,//  : plate type flag for min_hang   : 15
            DEVICE_NET_LPRC_PLATETYPE_CONSULATE,// : plate type flag for consulate   : 16
            DEVICE_NET_LPRC_PLATETYPE_NEWENERGY,// : plate type flag for newenery  : 17	 
            DEVICE_NET_LPRC_PLATETYPE_MAX,// : plate type flag for the end : 18
            DEVICE_NET_LPRC_PLATETYPE_MINIMUM_ONE = DEVICE_NET_LPRC_PLATETYPE_BLUE,// 白名单写入的最小类型 : 1
            lvp_NET_LPRC_YellowPlate = DEVICE_NET_LPRC_PLATETYPE_YELLOW,// 白名单写入的黄牌 : 3
        }

        /// <summary>
        /// These are bit positions, not masks: offset n stands for the bit 1 &lt;&lt; n. OFFT_MAX
        /// (13) is the count of positions 0 to 12, and the DA_ constants further down hold some of
        /// these bits already shifted.
        /// </summary>
        public enum DEVICE_NET_LPRC_PLATETYPE_OFFT
		{
            DEVICE_NET_LPRC_PLATETYPE_OFFT_INDIVIDUAL = 0,// bit0 is plate type flag for individual
            DEVICE_NET_LPRC_PLATETYPE_OFFT_TWOROWYELLOW = 1, // bit1 is plate type flag for twoRowYellow
            DEVICE_NET_LPRC_PLATETYPE_OFFT_ARMPOLICE = 2, // bit2 is plate type flag for armPolice
            DEVICE_NET_LPRC_PLATETYPE_OFFT_TWOROWARMY = 3, // bit3 is plate type flag for twoRowArmy
            DEVICE_NET_LPRC_PLATETYPE_OFFT_TRACTOR = 4, // bit4 is plate type flag for tractor
            DEVICE_NET_LPRC_PLATETYPE_OFFT_ONLY_TWOROWYELLOW =5 , // bit5 is plate type flag for only twoRowYellow
            DEVICE_NET_LPRC_PLATETYPE_OFFT_EMBASSY = 6, // bit6 is plate type flag for embassy
            DEVICE_NET_LPRC_PLATETYPE_OFFT_ONLY_LOCATION = 7, // bit7 is plate type flag for only location
            DEVICE_NET_LPRC_PLATETYPE_OFFT_ARMPOLICE2 = 8, // bit8 is plate type flag for armPolice2
            DEVICE_NET_LPRC_PLATETYPE_OFFT_CHANGNEI = 9, // bit9 is plate type flag for changNei
            DEVICE_NET_LPRC_PLATETYPE_OFFT_MINHANG = 10, // bit10 is plate type flag for minHang
            DEVICE_NET_LPRC_PLATETYPE_OFFT_CONSULATE = 11, // bit11 is plate type flag for consulate
            DEVICE_NET_LPRC_PLATETYPE_OFFT_NEWENERGY = 12, // bit12 is plate type flag for newEnergy
            DEVICE_NET_LPRC_PLATETYPE_OFFT_MAX = 13, // total numbers of flag bit
        }

        public enum DEVICE_NET_LPRC_SNAPNOPLATE
        {
            DEVICE_NET_LPRC_SNAPNOPLATE_OFF = 0,// service off   : 0
            DEVICE_NET_LPRC_SNAPNOPLATE_ON,// service on : 1
            DEVICE_NET_LPRC_SNAPNOPLATE_MAX
        }

        public enum DEVICE_NET_LPRC_TRIG_MODE
        {
            DEVICE_NET_LPRC_EXTIO_0_TRIG = 0,
            DEVICE_NET_LPRC_EXTIO_1_TRIG,
            DEVICE_NET_LPRC_EXTIO_MUX_TRIG,
            DEVICE_NET_LPRC_VERTEX_TRIG,
            DEVICE_NET_LPRC_TRIG_MAX
        }

        /// <summary>
        /// Values 0 and 1 pulse a relay, 2 and 3 switch one on, and 4 and 5 switch one off. To send
        /// the choice, wrap it in TNetRelayAction, copy it with StoInptr and pass the pointer to
        /// LPRYYDSClient_SetRelay_Action.
        /// </summary>
        public enum DEVICE_NET_RELAY_ACTION //继电器配置
        {
            DEVICE_NET_RELAY_ACTION_OPEN1_AUTOCLOSE = 0,//01继电器开1秒后关
            DEVICE_NET_RELAY_ACTION_OPEN2_AUTOCLOSE,//02继电器开1秒后关
            DEVICE_NET_RELAY_ACTION_OPEN1, //01继电器开
            DEVICE_NET_RELAY_ACTION_OPEN2,//02继电器开
            DEVICE_NET_RELAY_ACTION_CLOSE1,//01继电器关
            DEVICE_NET_RELAY_ACTION_CLOSE2,//02继电器关
            DEVICE_NET_RELAY_ACTION_MAX
        }

        public enum DEVICE_NET_RESETSETTING
        {
            DEVICE_NET_RESETSETTING_LEVEL_LIGHT = 0,// prog light param:  segmentation          
            DEVICE_NET_RESETSETTING_LEVEL_WEIGHT,// prog weight param:segmentation  +  ocr
            DEVICE_NET_RESETSETTING_LEVEL_ALL,// prog all: all
            DEVICE_NET_RESETSETTING_LEVEL_MAX
        }

        public enum DEVICE_NET_RET
        {
            DEVICE_NET_RET_OK = 0,// OK
            DEVICE_NET_RET_ERR,// ERR
            DEVICE_NET_RET_MAX
        }

        /// <summary>
        /// The device gets an index here, not a speed. DEVICE_NET_BAUDRATE_9600 is 5 by implicit
        /// numbering, so a rate read back as 5 means 9600 baud, and writing 9600 as a number would
        /// be out of range.
        /// </summary>
        public enum DEVICE_NET_SERIAL_BAUDRATE
        {
            DEVICE_NET_BAUDRATE_300 = 0,
            DEVICE_NET_BAUDRATE_600,// 600
            DEVICE_NET_BAUDRATE_1200,// 1200
            DEVICE_NET_BAUDRATE_2400,// 2400
            DEVICE_NET_BAUDRATE_4800,// 4800
            DEVICE_NET_BAUDRATE_9600,// 9600
            DEVICE_NET_BAUDRATE_19200,// 19200
            DEVICE_NET_BAUDRATE_38400,// 38400
            DEVICE_NET_BAUDRATE_57600,// 57600
            DEVICE_NET_BAUDRATE_115200,// 115200
            DEVICE_NET_BAUDRATE_MAX
        }

        public enum DEVICE_NET_SERIAL_CTRLMODE
        {
            DEVICE_NET_SERIAL_CTRLMODE_SOFT = 0,// software control    : 0
            DEVICE_NET_SERIAL_CTRLMODE_CAMERA, // camera control     : 1
            DEVICE_NET_SERIAL_CTRLMODE_MAX
        }

        public enum DEVICE_NET_SERIAL_DATABIT
        {
            DEVICE_NET_DATABIT_7 = 0,// 7
            DEVICE_NET_DATABIT_8,//  8
            DEVICE_NET_DATABIT_MAX
        }

        public enum DEVICE_NET_SERIAL_PARITY
        {
            DEVICE_NET_PARITY_NONE = 0,
            DEVICE_NET_PARITY_ODD,
            DEVICE_NET_PARITY_EVEN,
            DEVICE_NET_PARITY_MAX
        }

        public enum DEVICE_NET_SERIAL_PORT
        {
            DEVICE_NET_SERIAL_PORT_1 = 0,
            DEVICE_NET_SERIAL_PORT_2,
            DEVICE_NET_SERIAL_PORT_MAX
        }

        public enum DEVICE_NET_SERIAL_STOPBIT
        {
            DEVICE_NET_STOPBIT_1 = 0,
            DEVICE_NET_STOPBIT_2,
            DEVICE_NET_STOPBIT_MAX
        }

        public enum DEVICE_NET_TFCARD_STATUS
        {
            DEVICE_NET_TFCARD_STATUS_INOK = 0,
            DEVICE_NET_TFCARD_STATUS_INERR,
            DEVICE_NET_TFCARD_STATUS_OUT,		
            DEVICE_NET_TFCARD_STATUS_MAX
        }

        public enum NET_DHCP
        {
            NET_DHCP_DISABLE = 0,// DHCP disable :0
            NET_DHCP_ENABLE,// DHCP enable     :1
            NET_DHCP_MAX
        };

        public enum NET_EXPGAIN_MODE
        {
            NET_EXPGAIN_MODE_AUTO = 0,
            NET_EXPGAIN_MODE_MENU,
            NET_EXPGAIN_MODE_MAX
        }

        /// <summary>
        /// An index that falls by 10 per step: index n stands for quality 100 - 10n, so
        /// NET_JPEGQUALITY_70 is 3 and NET_JPEGQUALITY_10 is 9. The snapshot and JPEG save imports
        /// take a plain int quality instead of this enum.
        /// </summary>
        public enum NET_JPEGQUALITY
        {
            NET_JPEGQUALITY_100 = 0,
            NET_JPEGQUALITY_90,// 90
            NET_JPEGQUALITY_80,// 80
            NET_JPEGQUALITY_70,// 70
            NET_JPEGQUALITY_60,// 60
            NET_JPEGQUALITY_50,// 50
            NET_JPEGQUALITY_40,// 40
            NET_JPEGQUALITY_30,// 30
            NET_JPEGQUALITY_20,// 20
            NET_JPEGQUALITY_10,// 10 
            NET_JPEGQUALITY_MAX
        }

        public enum NET_LED_CTRLMODE
        {
            NET_LED_CTRLMODE_AUTO = 0,// AUTO mode    :0
            NET_LED_CTRLMODE_OPEN,// close light  :1
            NET_LED_CTRLMODE_CLOSE, // open light   :2
            NET_LED_CTRLMODE_MAX
        }

        public enum NET_OSD_ENABLE
        {
            NET_OSD_ENABLE_OFF = 0,// OSD off    :0
            NET_OSD_ENABLE_ON,// OSD on         :1
            NET_OSD_ENABLE_MAX
        }

        public enum NET_OSD_TYPEDATE
        {
            NET_OSD_TYPEDATE_YMD = 0,// YYYY-MM-DD
            NET_OSD_TYPEDATE_MDY,// MM-DD-YYYY
            NET_OSD_TYPEDATE_DMY,// DD-MM-YYYY
            NET_OSD_TYPEDATE_MAX
        }

        public enum NET_OSD_TYPETIME
        {
            NET_OSD_TYPETIME_12H = 0,// 12 hours
            NET_OSD_TYPETIME_24H,// 24 hours
            NET_OSD_TYPETIME_MAX
        }
        #endregion

        //Structs
        #region


        public struct DATE_PARAM
        {
            /// <summary>
            /// Three uints in declaration order. TNetDateTime embeds this struct and TIME_PARAM
            /// inline, so the native side sees six consecutive uints: year, month, day, hour, min,
            /// sec.
            /// </summary>
            public uint year;
            public uint month;
            public uint day;
        }








        /// <summary>
        /// Shape of the handler given to LPRYYDSClient_StartFindDevice. netCfg is a native pointer
        /// the handler must read itself, for example with Marshal.PtrToStructure, and the int it
        /// returns goes back to native code.
        /// </summary>
        public delegate int FindDeviceCallback(IntPtr netCfg, IntPtr obj);

        /// <summary>
        /// Has the same shape as TagNetLprDefProvince but uses char[] instead of byte[]. With no
        /// ArraySubType, the default ANSI struct marshaling maps each char to one byte, so both
        /// structs put 128 bytes before nCurrIndex.
        /// </summary>
        public struct GetTagNetLprDefProvince
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] strProvinces;
            public uint nCurrIndex;
        }

        public enum IMG_SIZE_MODE
        {
            IMG_MODE_NONE = 0,
            IMG_MODE_CIF = 1,
            IMG_MODE_D1 = 2,
            IMG_MODE_720P = 3,
            IMG_MODE_1080P = 4
        };


        /// <summary>
        /// Delivers raw serial data: datalen bytes starting at pRS485Data, which the handler copies
        /// into a managed array with Marshal.Copy. The registering import takes no user-data
        /// pointer, so the handle and port arguments are all the context the handler gets.
        /// </summary>
        public delegate void LPRYYDSC_RS485_FRAME_CALLBACK(int handle, int port, IntPtr pRS485Data, int datalen);

        public delegate int LPRYYDSC_VIDEO_FRAME_CALLBACK(int handle, IntPtr pUserData, IntPtr pFrame);

        /// <summary>
        /// Shape of the handler registered through LPRYYDSClient_SetPlateInfoCallBack. The result
        /// and the three image arguments are native pointers, and pImgFull has the IntPtr type that
        /// LPRYYDSClient_ImageSaveToJpegEx accepts.
        /// </summary>
        public delegate int LPRYYDS_PLATE_INFO_CALLBACK(int handle, IntPtr pUserData, IntPtr pResult, IntPtr pImgFull, IntPtr pImgPlateClip, IntPtr pImgBmpPlateClip);


        /// <summary>
        /// Signed ints, unlike the uints of TNetPush_Rect. DrawFunCallBack receives it by value.
        /// </summary>
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        public struct TIME_PARAM
        {
            public uint hour;
            public uint min;
            public uint sec;
        }

        #endregion
        #region duo

        /// <summary>
        /// Registered with LPRYYDSClient_SetDrawFunCallBack, and the same lifetime rule as any
        /// marshaled delegate applies. hdc is a native drawing handle, and the RECT comes by value,
        /// so changes the handler makes to it stay local.
        /// </summary>
        public delegate void DrawFunCallBack(int tHandle, IntPtr hdc, ZNYKTY6.RECT height, IntPtr obj);



        /// <summary>
        /// LPRYYDSClient_AddOneWhite takes this struct and TNetAddWhiteList_Ret by ref. Both wrap
        /// the same TWhiteListInfo layout, and the marshaler copies native changes back into both.
        /// </summary>
        public struct TNetAddWhiteList
        {
            public TWhiteListInfo whiteListInfo;
        }

        public struct TNetAddWhiteList_Ret
        {
            public TWhiteListInfo whiteListInfo;
        }

        /// <summary>
        /// Read by ref with LPRYYDSClient_GetDevDateTime, and written as a StoInptr copy passed to
        /// SetDevDateTime.
        /// </summary>
        public struct TNetDateTime
        {
            public DATE_PARAM p_date_param;	//	device sync to the setting
            public TIME_PARAM p_time_param;
        }

        /// <summary>
        /// Gain and shutter each have a mode, an automatic maximum and a manual fixed value. Both
        /// modes use NET_EXPGAIN_MODE, where 0 is automatic and 1 is menu.
        /// </summary>
        public struct TNetExpGain
        {
            public NET_EXPGAIN_MODE nGainCtrlMode;    //Gain type
            public uint      nMaxGainAuto;
            public uint      nFixGainManu;     //Gain fixed value
            public NET_EXPGAIN_MODE nShutrCtrlMode; //Fast type
            public uint      nMaxShutrAuto;    //Maximum fast set value
            public uint      nFixShutrManu;    //Fast fixed value
        };

        public struct TNetImageBasePara
        {
            public uint Brightness;        // brightness
            public uint nContrast;         // contrast
            public uint nSaturation;       // saturation
            public uint nSharpness;        // sharpness
        };

        public struct TNetJpegQuality
        {
            public NET_JPEGQUALITY quality;
        };

        public struct TNetLensAction
        {
            public DEVICE_NET_LENS_ACTION action;
        }

        /// <summary>
        /// Holds only three ints, so the Unicode CharSet on the layout changes neither its size nor
        /// its field offsets.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public struct TNetLprDefProvinceEx
        {
            public int nIndexFirst;
            public int nIndexSecond;
            public int nIndexThird;
        }


        public struct TNetLprcDrawPlateRect
        {
            public DEVICE_NET_LPRC_DRAW_PLATERECT enable;
        }

        public struct TNetLprcDrawRealTimeResualt
        {
            public DEVICE_NET_LPRC_DRAW_REALTIMERESUALT enable;
        }

        /// <summary>
        /// Read by ref with LPRYYDSClient_GetSupportedLprcPlateType, and written as a StoInptr copy
        /// passed to SetSupportedLprcPlateType.
        /// </summary>
        public struct TNetLprcPlateType
        {
            public int nPlateType;
        }

        public struct TNetLprcSnapNoPlate
        {
            public DEVICE_NET_LPRC_SNAPNOPLATE enable;
        }

        /// <summary>
        /// Date, time and free text each have an enable flag and an X and Y position. overlaytext
        /// is a fixed 60-byte buffer: the caller encodes the text to bytes and allocates the array
        /// at 60 elements before StoInptr, or marshaling throws.
        /// </summary>
        public struct TNetOSDPara
        {
            public NET_OSD_ENABLE dstampenable;		// enable the date display
            public NET_OSD_TYPEDATE dateFormat;		// datetype
            public uint datePosX;                       // set datataimeX
            public uint datePosY;                       // set datatimeY
            public NET_OSD_ENABLE tstampenable;		// enable the time display
            public NET_OSD_TYPETIME timeFormat;		// timetype
            public uint timePosX;                       // set datataimeX
            public uint timePosY;                       // set datatimeY
            public NET_OSD_ENABLE nTextEnable;         // overlay text enable
            public uint nTextPositionX;                 // overlay text positionX
            public uint nTextPositionY;                 // overlay text positionY
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 60, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public byte[] overlaytext;           // overlay text
        };

        /// <summary>
        /// license is a fixed 17-element buffer marshaled one byte per element. pBuffer stays a
        /// native address, so reading what it points to takes a separate Marshal call, with
        /// nImageSize as the only size field present.
        /// </summary>
        public struct TNetPush_LprResult
        {
            public DEVICE_NET_LPRC_PLATEDETECT lprDetectFlag;	// extio, vloop, real-time ,etc. @see DEVICE_NET_LPRC_PLATEDETECT
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray,
                SizeConst = 17, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public char[] license;
            public DEVICE_NET_LPRC_PLATECOLOR nColor;        // plate color
            public DEVICE_NET_LPRC_PLATETYPE nType;          // plate color type
            public TNetPush_Rect rcLocation;         // plate rect
            public int nImageSize;
            //DEVICE_NET_LPRC_TIMEARRAY
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public uint[] time;              // capture time
            public IntPtr pBuffer;
        }

        public struct TNetPush_Rect
        {
            public uint left;
            public uint top;
            public uint right;
            public uint bottom;
        }

        public struct TNetRelayAction
        {
            public DEVICE_NET_RELAY_ACTION action;
        }

        /// <summary>
        /// Every field is an enum index, not a raw number. For 9600 baud, no parity, 8 data bits
        /// and 1 stop bit, set uBaudRate 5, uParity 0, uDataBits 1 and uStopBit 0. Read by ref with
        /// LPRYYDSClient_GetSerialParameter, and written as a StoInptr copy passed to
        /// SetSerialParameter.
        /// </summary>
        public struct TNetSerialPara
        {
            public DEVICE_DEVICE_NET_SERIAL_PORT uPort;// 0: 485_1  1 :485_2
            public DEVICE_NET_SERIAL_BAUDRATE uBaudRate;
            public DEVICE_NET_SERIAL_PARITY uParity;// 0:NONE 1:ODD 2:EVEN
            public DEVICE_NET_SERIAL_DATABIT uDataBits;
            public DEVICE_NET_SERIAL_STOPBIT uStopBit;
            public DEVICE_DEVICE_NET_SERIAL_CTRLMODE ctrlMode;
        }

        /// <summary>
        /// The payload is inline as a 256-byte array, with the used count in length. It differs
        /// from TagNetSerialTransferOut, which keeps the data behind a pointer and is the type
        /// LPRYYDSClient_SerialTransferOut takes.
        /// </summary>
        public struct TNetSerialTransferOut
        {
            public DEVICE_DEVICE_NET_SERIAL_PORT uPort;
            public int length;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            //DEVICE_NET_SERIAL_CACHELEN
            public byte[] buffer;
        };

        /// <summary>
        /// Filled by ref by LPRYYDSClient_SerialTransferOut. ret uses DEVICE_NET_RET, where 0 is OK
        /// and 1 is ERR.
        /// </summary>
        public struct TagNetSerialTransferOut_Ret
        {
            public DEVICE_NET_RET ret;
        }

        /// <summary>
        /// Filled by ref by LPRYYDSClient_GetTFCardInfo. status uses DEVICE_NET_TFCARD_STATUS,
        /// where 0 is INOK and 2 is OUT.
        /// </summary>
        public struct TNetTFCardInfo
        {
            public DEVICE_NET_TFCARD_STATUS status;
            public int totalsize;
            public int used;
        }

        public struct TNetUpgradeData
        {
            /// <summary>
            /// Inline 260-character buffer, so at most 259 characters survive marshaling.
            /// LPRYYDSClient_UpgradeRequest takes a plain string parameter rather than this struct.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
            public string pUpgradeData;
        }

        /// <summary>
        /// Read by ref with LPRYYDSClient_GetNetConfig, and written as a StoInptr copy passed to
        /// SetNetConfig. dhcpenable is 0 or 1 from NET_DHCP.
        /// </summary>
        public struct TNetWiredPara
        {
            public NET_DHCP dhcpenable;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray,
                SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public char[] ipaddr;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray,
                SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public char[] netmask;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray,
                SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public char[] gateway;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray,
                SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public char[] dns;
            /// <summary>
            /// A signed 16-bit field, so a port above 32767 reads back negative; cast through
            /// ushort to recover it, for example -32768 becomes 32768.
            /// </summary>
            public short http_port;
        };

        /// <summary>
        /// Minutes since midnight, stored as shorts, which easily hold 1440. Under the wrap rule
        /// noted on offMin, startMin 1320 and offMin 360 run from 22:00 to 06:00 the next day.
        /// </summary>
        public struct TTimeSeg
        {
            public short startMin;            //seg[0, 1440] in minutes
            public short offMin;			  //seg(0, 1440] in minutes ,startMin > offMin indicates that time segment sapns tomorrow too
        };

        /// <summary>
        /// The record behind LPRYYDSClient_AddOneWhite. Before marshaling, plateID needs 16 bytes,
        /// timeSeg 21 entries and vehicleRemark 32 bytes. The three time fields are unsigned
        /// seconds, so they cannot hold negative values and stop at 4294967295.
        /// </summary>
        public struct TWhiteListInfo
        {
            public ulong idx;//设置时不用管
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            //DEVICE_NET_LPRC_LENGTHLIMIT
            public byte[] plateID;
            public uint timeOnCreate;         //create time in seconds, and this can't be 0(unreliable), should be filled like above
            public uint timeEnable;           //valid time begins at time in seconds. 0 means no begin limit.
            public uint timeOverdue;		  //valid time ends at the time in seconds. 0 means no end limit.
            public byte enable;               //This automobile is enable all day. to be removed?  true or false
            public byte isBlack;			  //Whether this record is black list in structure. true or false
            public DEVICE_NET_LPRC_PLATETYPE vehicleColor;//color of plate ,see DEVICE_NET_LPRC_PLATECOLOR
            public DEVICE_NET_LPRC_PLATETYPE plateType;         //plate type , {"DEVICE_NET_LPRC_PLATETYPE"}
            public byte useTimeSeg;			  //whether to use the timeSeg in the structure
            /// <summary>
            /// Always marshals all 21 slots whether or not useTimeSeg is set, so unused entries
            /// still travel and should be zeroed.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = System.Runtime.InteropServices.UnmanagedType.Struct)]
            //DEVICE_NET_LPRC_WHITELIST_TIMEARRAY
            public TTimeSeg[] timeSeg;			  //time seg(0, 1440] in minute,and startMin < offMin
            public int customerID;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public byte[] vehicleRemark;
        };


        /// <summary>
        /// Filled by ref by LPRYYDSClient_GetDeviceInfo. Every text field is a fixed array
        /// marshaled one byte per element, so converting one to a string means stopping at the
        /// first zero element, or the trailing zeros become part of the text.
        /// </summary>
        public struct TagNetDeviceInfo
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public char[] devicetype;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 18, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public char[] phymac;
            public DEVICE_NET_ACTIVESTATUS activestatus;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public char[] sn;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public char[] hwversion;//硬件版本
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public char[] swversion;//软件版本
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
            public char[] lpralgversion;
        };

        public struct TagNetLedPara
        {
            public NET_LED_CTRLMODE mode;
            public uint level;
            public uint maxlevel;
        }

        /// <summary>
        /// The Unicode CharSet does not affect strProvinces, which is a byte array of exactly 128
        /// bytes. Read by ref with LPRYYDSClient_GetSupportedProvinces, and written as a StoInptr
        /// copy passed to SetSupportedProvinces.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public struct TagNetLprDefProvince
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] strProvinces;
            public uint nCurrIndex;
        }

        /// <summary>
        /// Read by ref with LPRYYDSClient_GetLprsMaxPlateSize, and written as a StoInptr copy
        /// passed to SetLprsMaxPlateSize.
        /// </summary>
        public struct TagNetLprcMaxPlateSize
        {
            public uint nMax;
            public uint nMin;
        }

        /// <summary>
        /// Both vertex arrays always marshal four entries, the same count as
        /// DEVICE_NET_LPRC_REGAREA_COUNT. A value read with LPRYYDSClient_GetTriggerLoopEx already
        /// has both arrays sized to four, so it can be edited and sent through StoInptr to
        /// SetTriggerLoopEx without resizing. eCrossDir is 0, 1 or 2 from DEVICE_NET_LPRC_DIR.
        /// </summary>
        public struct TagNetLprcTriggerPara
        {
            public DEVICE_NET_LPRC_ENABLE byEnable;	// extio, vloop, enable or disable      
            public DEVICE_NET_LPRC_TRIG_MODE nTrigMode;		// V-Loop, EXTIO,       
            public uint uNumVertex;
            //LPRC_MAX_VLOOP_ARRAY
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = System.Runtime.InteropServices.UnmanagedType.Struct)]
            public TDEVICE_NET_LPRC_VERTEX[] struRoiVertex;
            //LPRC_MAX_VLOOP_ARRAY
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = System.Runtime.InteropServices.UnmanagedType.Struct)]
            public TDEVICE_NET_LPRC_VERTEX[] struVloopVertex;
            public DEVICE_NET_LPRC_DIR eCrossDir;
            public uint uTriggerTimeGap;
        }

        /// <summary>
        /// Sent as a StoInptr copy to LPRYYDSClient_RebootDevice, which takes only an IntPtr.
        /// </summary>
        public struct TagNetRebootDevice
        {
            public uint delaysec;
        }

        public struct TagNetResetSetting
        {
            public DEVICE_NET_RESETSETTING level;
        }

        /// <summary>
        /// buffer is a native address, not an array. The caller puts length bytes in unmanaged
        /// memory, for example with AllocHGlobal and Marshal.Copy, stores the address here, and
        /// frees it after LPRYYDSClient_SerialTransferOut returns. uPort uses
        /// DEVICE_NET_SERIAL_PORT, not the DEVICE_DEVICE_ variant.
        /// </summary>
        public struct TagNetSerialTransferOut
        {
            public DEVICE_NET_SERIAL_PORT uPort;
            public uint length;
            public IntPtr buffer;
        };



        /// <summary>
        /// Registered with LPRYYDSClient_UpgradeStatusCallBack. The delegate must stay referenced
        /// for as long as progress calls can arrive.
        /// </summary>
        public delegate void UpdateStatusFunCallBack(int handle, int percent, IntPtr obj);

        #endregion

        // Methods
        #region zhi

        /// <summary>
        /// yydsLprSdk.dll
        /// </summary>
        public const string dllname = "yydsLprSdk.dll";
        /// <summary>
        /// Integer copies of the DEVICE_NET_LPRC_PLATETYPE_OFFT positions, usable in shifts without
        /// an enum cast. Offset n selects the bit 1 &lt;&lt; n, so OFFT_TRACTOR (4) selects 16.
        /// </summary>
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_INDIVIDUAL = 0;// bit0 is plate type flag for individual 
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_TWOROWYELLOW = 1;// bit1 is plate type flag for twoRowYellow	
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_ARMPOLICE = 2;// bit2 is plate type flag for armPolice		
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_TWOROWARMY = 3;// bit3 is plate type flag for twoRowArmy		
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_TRACTOR = 4; // bit4 is plate type flag for tractor		
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_ONLY_TWOROWYELLOW = 5;// bit5 is plate type flag for only twoRowYellow
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_EMBASSY = 6;// bit6 is plate type flag for embassy	
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_ONLY_LOCATION = 7;// bit7 is plate type flag for only location	
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_ARMPOLICE2 = 8;// bit8 is plate type flag for armPolice2 
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_CHANGNEI = 9;// bit9 is plate type flag for changNei  
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_MINHANG = 10;// bit10 is plate type flag for minHang	
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_CONSULATE = 11;// bit11 is plate type flag for consulate	
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_NEWENERGY = 12;// bit12 is plate type flag for newEnergy		
        /// <summary>
        /// Each DA_ mask equals 1 &lt;&lt; its matching offset: DA_YELLOW2 2 is offset 1,
        /// DA_ARMPOLICE2 256 is offset 8, and DA_NEWENERGY 4096 is offset 12. Masks combine with |,
        /// so DA_NEWENERGY | DA_TRACTOR is 4112. No DA_ mask exists for offsets 0, 5, 7 or 9.
        /// </summary>
        public const int DA_YELLOW2 = 2;
        public const int DA_ARMPOLICE = 4;
        public const int DA_ARMPOLICE2 = 256;
        public const int DA_TWOROWARMY = 8;
        public const int DA_TRACTOR = 16;
        public const int DA_MINHANG = 1024;
        public const int DA_EMBASSY = 64;
        public const int DA_CONSULATE = 2048;
        public const int DA_NEWENERGY = 4096;

        /// <summary>
        /// Library-wide setup with no handle. The returned int is the only status the managed side
        /// receives.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_Init")]
        public static extern int LPRYYDSClient_Init();


        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_UnInit")]
        public static extern int LPRYYDSClient_UnInit();


        /// <summary>
        /// Under the default CharSet, the three strings marshal as ANSI char pointers. wPort is
        /// unsigned 16-bit, covering 0 to 65535. Returns an int, and most imports below take an int
        /// handle as their first argument.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_Open")]
        public static extern int LPRYYDSClient_Open(string pStrIP, ushort wPort, string pStrUserName, string pStrPassword);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_Stop")]
        public static extern int LPRYYDSClient_Stop(int handle);

        /// <summary>
        /// Native code fills id. No length is passed with it, so the caller must allocate the array
        /// large enough before the call. Out tells the marshaler to copy the contents back after
        /// the call but not to send them in.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSLoadInfo")]
        public static extern void LPRYYDSLoadInfo(string name, string pwd, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] char[] id);


        /// <summary>
        /// hWnd is a native window handle passed through unchanged. IntPtr.Zero sends a null
        /// handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_StartStream")]
        public static extern int LPRYYDSClient_StartStream(int handle, IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetDisPlayWnd")]
        public static extern int LPRYYDSClient_SetDisPlayWnd(int handle, IntPtr hWnd);

        /// <summary>
        /// The delegate becomes a native function pointer, so keep it in a field for as long as
        /// plate results can arrive. bEnableImage is a plain int rather than a bool, so pass 0 or
        /// 1.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetPlateInfoCallBack", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int LPRYYDSClient_SetPlateInfoCallBack(int handle, ZNYKTY6.LPRYYDS_PLATE_INFO_CALLBACK func, IntPtr pUserData, int bEnableImage);

        /// <summary>
        /// Same lifetime rule for the RS485 delegate. This registration has no user-data parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetRS485MsgCallBack", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int LPRYYDSClient_SetRS485MsgCallBack(int handle, ZNYKTY6.LPRYYDSC_RS485_FRAME_CALLBACK func);


        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_ForceTrigger")]
        public static extern int LPRYYDSClient_ForceTrigger(int handle);

        /// <summary>
        /// The path marshals as an ANSI string, so characters outside the system code page can be
        /// replaced in transit. nQuality is passed as a plain int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetSnapShootToJpeg")]
        public static extern int LPRYYDSClient_GetSnapShootToJpeg(int handle, string pFullPathName, int nQuality);

        /// <summary>
        /// pImgFull has the same IntPtr type as the pImgFull argument of
        /// LPRYYDS_PLATE_INFO_CALLBACK. IMG_SIZE_MODE values 0 to 4 are passed as their numbers.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_ImageSaveToJpegEx")]
        public static extern int LPRYYDSClient_ImageSaveToJpegEx(IntPtr pImgFull, string pFullPathName, int nQuality, ZNYKTY6.IMG_SIZE_MODE mode);

        /// <summary>
        /// By default a bool parameter marshals as a 4-byte Win32 BOOL, so true goes out as 1 and
        /// false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_ShowStaticVLoops")]
        public static extern int LPRYYDSClient_ShowStaticVLoops(int handle, bool bShow);

        /// <summary>
        /// Has a void return, so this call gives no status back. A StoInptr copy of TNetLensAction
        /// fits the IntPtr parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_LensAction")]
        public static extern void LPRYYDSClient_LensAction(int handle, IntPtr pLensAction);


        /// <summary>
        /// Getters take the struct by ref. The marshaler copies the caller's value in and the
        /// native result back out, and nested fixed arrays come back sized to their SizeConst.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetTFCardInfo")]
        public static extern int LPRYYDSClient_GetTFCardInfo(int handle, ref TNetTFCardInfo pTfCardInfo);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_FormatTFCard")]
        public static extern int LPRYYDSClient_FormatTFCard(int handle);

        /// <summary>
        /// nSerialPort is a plain int, so cast the port enum: DEVICE_NET_SERIAL_PORT_2 becomes 1.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetSerialParameter")]
        public static extern int LPRYYDSClient_GetSerialParameter(int handle, int nSerialPort, ref TNetSerialPara pSerialPara);

        /// <summary>
        /// Setters take an IntPtr instead of ref. The caller builds the pointer with StoInptr and
        /// releases it with Marshal.FreeHGlobal after the call, and nothing the native side writes
        /// into that block is copied back.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetSerialParameter")]
        public static extern int LPRYYDSClient_SetSerialParameter(int handle, IntPtr pSerialPara);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetTriggerLoopEx")]
        public static extern int LPRYYDSClient_GetTriggerLoopEx(int handle, ref TagNetLprcTriggerPara pSerialPara);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetTriggerLoopEx")]
        public static extern int LPRYYDSClient_SetTriggerLoopEx(int handle, IntPtr pVirtualLoop);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetNetConfig")]
        public static extern int LPRYYDSClient_GetNetConfig(int handle, ref TNetWiredPara netcfg);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetNetConfig")]
        public static extern int LPRYYDSClient_SetNetConfig(int handle, IntPtr netcfg);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetDevDateTime")]
        public static extern int LPRYYDSClient_GetDevDateTime(int handle, ref TNetDateTime datetimecfg);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetDevDateTime")]
        public static extern int LPRYYDSClient_SetDevDateTime(int handle, IntPtr datetimecfg);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetOsdParam")]
        public static extern int LPRYYDSClient_GetOsdParam(int handle, ref TNetOSDPara pParam);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetOsdParam")]
        public static extern int LPRYYDSClient_SetOsdParam(int handle, IntPtr datetimecfg);


        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetExpGain")]
        public static extern int LPRYYDSClient_GetExpGain(int handle, ref TNetExpGain ispExpParams);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetExpGain")]
        public static extern int LPRYYDSClient_SetExpGain(int handle, IntPtr ispExpParams);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetImgBase")]
        public static extern int LPRYYDSClient_GetImgBase(int handle, ref TNetImageBasePara imgEnhanceParams);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetImgBase")]
        public static extern int LPRYYDSClient_SetImgBase(int handle, IntPtr imgEnhanceParams);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetLedLightControl")]
        public static extern int LPRYYDSClient_GetLedLightControl(int handle, ref TagNetLedPara pledCtrl);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetLedLightControl")]
        public static extern int LPRYYDSClient_SetLedLightControl(int handle, IntPtr pledCtrl);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetDeviceInfo")]
        public static extern int LPRYYDSClient_GetDeviceInfo(int handle, ref TagNetDeviceInfo pDeviceInfo);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_ResetSettingDev")]
        public static extern int LPRYYDSClient_ResetSettingDev(int handle, IntPtr pResetSetting);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_RebootDevice")]
        public static extern int LPRYYDSClient_RebootDevice(int handle, IntPtr pResetSetting);

        /// <summary>
        /// The upgrade path goes out as an ANSI string, not inside a TNetUpgradeData struct.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_UpgradeRequest")]
        public static extern int LPRYYDSClient_UpgradeRequest(int handle, string pUpgradeData);

        /// <summary>
        /// Registers an UpdateStatusFunCallBack together with a user pointer. Keep the delegate
        /// referenced until the upgrade finishes reporting.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_UpgradeStatusCallBack")]
        public static extern int LPRYYDSClient_UpgradeStatusCallBack(int handle, UpdateStatusFunCallBack pUpdateStatusFun, IntPtr pUserData);


        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetJpegQuality")]
        public static extern int LPRYYDSClient_GetJpegQuality(int handle, ref TNetJpegQuality pParameter);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetJpegQuality")]
        public static extern int LPRYYDSClient_SetJpegQuality(int handle, IntPtr pParameter);



        /// <summary>
        /// Uses the 128-byte TagNetLprDefProvince. The _EX pair below uses the three int indexes of
        /// TNetLprDefProvinceEx instead.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetSupportedProvinces")]
        public static extern int LPRYYDSClient_GetSupportedProvinces(int handle, ref TagNetLprDefProvince pProvInfo);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetSupportedProvinces")]
        public static extern int LPRYYDSClient_SetSupportedProvinces(int handle, IntPtr pProvInfo);


        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetSupportedProvinces_EX")]
        public static extern int LPRYYDSClient_GetSupportedProvinces_EX(int handle, ref TNetLprDefProvinceEx pProvInfo);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetSupportedProvinces_EX")]
        public static extern int LPRYYDSClient_SetSupportedProvinces_EX(int handle, IntPtr pProvInfo);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetLprsMaxPlateSize")]
        public static extern int LPRYYDSClient_GetLprsMaxPlateSize(int handle, ref TagNetLprcMaxPlateSize pMaxPlateSize);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetLprsMaxPlateSize")]
        public static extern int LPRYYDSClient_SetLprsMaxPlateSize(int handle, IntPtr pMaxPlateSize);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetSupportedLprcPlateType")]
        public static extern int LPRYYDSClient_GetSupportedLprcPlateType(int handle, ref TNetLprcPlateType pLprcPlateType);

        /// <summary>
        /// Takes no device handle but returns an int, while StopFindDevice takes an int. Keep the
        /// FindDeviceCallback delegate referenced until the search is stopped.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_StartFindDevice")]
        public static extern int LPRYYDSClient_StartFindDevice(FindDeviceCallback func, IntPtr pUserData);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_StopFindDevice")]
        public static extern int LPRYYDSClient_StopFindDevice(int handle);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_UpdateNetworkParam")]
        public static extern int LPRYYDSClient_UpdateNetworkParam(IntPtr netCfg);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetSupportedLprcPlateType")]
        public static extern int LPRYYDSClient_SetSupportedLprcPlateType(int handle, IntPtr pLprcPlateType);


        /// <summary>
        /// Same delegate lifetime rule. obj is an IntPtr passed through to native code with the
        /// registration.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetDrawFunCallBack")]
        public static extern int LPRYYDSClient_SetDrawFunCallBack(int tHandle, ZNYKTY6.DrawFunCallBack fCb, IntPtr obj);

        /// <summary>
        /// Registers a MessageCallBack. The delegate must outlive every message native code may
        /// still send.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetMsgCallBack")]
        public static extern int LPRYYDSClient_SetMsgCallBack(int handle, ZNYKTY6.MessageCallBack func, IntPtr pUserData);

        /// <summary>
        /// Takes a StoInptr copy of TNetRelayAction, which wraps one DEVICE_NET_RELAY_ACTION value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetRelay_Action")]
        public static extern int LPRYYDSClient_SetRelay_Action(int handle, IntPtr value);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_ClearDB")]
        public static extern int LPRYYDSClient_ClearDB(int handle);

        /// <summary>
        /// Each setter in this group takes an IntPtr whose struct type is given by its getter.
        /// GetChePaiResult fills TNetLprcDrawRealTimeResualt, GetChePaiFrame fills
        /// TNetLprcDrawPlateRect, and GetCheckChePaiExist fills TNetLprcSnapNoPlate, so each setter
        /// takes a StoInptr copy of the same struct.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetSaveChePaiResult")]
        public static extern int LPRYYDSClient_SetSaveChePaiResult(int handle, IntPtr Res);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetChePaiResult")]
        public static extern int LPRYYDSClient_GetChePaiResult(int handle, ref TNetLprcDrawRealTimeResualt Res);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetSaveChePaiFrame")]
        public static extern int LPRYYDSClient_SetSaveChePaiFrame(int handle, IntPtr PlateRect);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetChePaiFrame")]
        public static extern int LPRYYDSClient_GetChePaiFrame(int handle, ref TNetLprcDrawPlateRect PlateRect);

        /// <summary>
        /// The path marshals as an ANSI string. Import_Config takes the same kind of path.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_Export_Config")]
        public static extern int LPRYYDSClient_Export_Config(int handle, string Path);


        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_Import_Config")]
        public static extern int LPRYYDSClient_Import_Config(int handle, string Path);

        /// <summary>
        /// bOpen marshals as a 4-byte Win32 BOOL, and no handle is involved.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_OpenLog")]
        public static extern int LPRYYDSClient_OpenLog(bool bOpen);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SetCheckChePaiExist")]
        public static extern int LPRYYDSClient_SetCheckChePaiExist(int handle, IntPtr value);

        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_GetCheckChePaiExist")]
        public static extern int LPRYYDSClient_GetCheckChePaiExist(int handle, ref TNetLprcSnapNoPlate value);

        /// <summary>
        /// Both structs are passed by ref, so their byte and TTimeSeg arrays must already have
        /// their SizeConst lengths when the call is made.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_AddOneWhite")]
        public static extern int LPRYYDSClient_AddOneWhite(int handle, ref TNetAddWhiteList netAddWhite, ref TNetAddWhiteList_Ret netAddWhiteList_Ret);

        /// <summary>
        /// The request holds a pointer to caller-owned unmanaged bytes, and the result comes back
        /// in the _Ret struct through its ret field.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(dllname, EntryPoint = "LPRYYDSClient_SerialTransferOut")]
        public static extern int LPRYYDSClient_SerialTransferOut(int handle, ref TagNetSerialTransferOut tagNetSerialTransfer, ref TagNetSerialTransferOut_Ret tagNetSerialTransferOut_Ret);

        #endregion
        #region fun

        /// <summary>
        /// Private instance fields, so unlike the static members they need a ZNYKTY6 object to be
        /// read.
        /// </summary>
        private int MAX_HOST_LEN = 128;
        /// <summary>
        /// Equals the SizeConst of 4 on both vertex arrays of TagNetLprcTriggerPara.
        /// </summary>
        private int DEVICE_NET_LPRC_REGAREA_COUNT = 4;//四个点的坐标

        /// <summary>
        /// 对象转Intptr
        /// </summary>
        /// <param name="ob"></param>
        /// <returns></returns>
        public static IntPtr StoInptr(Object ob)
        {
            // Marshal.SizeOf measures the marshaled size, not the managed one: fixed arrays and
            // ByValTStr fields count at their SizeConst, so TNetOSDPara includes 60 bytes for
            // overlaytext. A null argument throws ArgumentNullException here, before any memory is
            // allocated.
            int size = System.Runtime.InteropServices.Marshal.SizeOf(ob);
            // AllocHGlobal memory is outside the garbage collector. The caller owns the returned
            // pointer and must pass it to Marshal.FreeHGlobal once the native call is done with
            // it. Allocation failure throws OutOfMemoryException.
            IntPtr int_ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            // fDeleteOld is false because the block is new and holds no earlier marshaled data to
            // free. A struct argument is boxed on the way in, so the native block is a snapshot,
            // and later edits to the caller's struct do not reach it. A fixed array shorter than
            // its SizeConst throws ArgumentException here.
            System.Runtime.InteropServices.Marshal.StructureToPtr(ob, int_ptr, false);
            return int_ptr;
        }

        /// <summary>
        /// 不在有效 字符串中的字符无效
        /// </summary>
        /// <param name="charKey">测试字符</param>
        /// <param name="sValidText">有效字符</param>
        /// <param name="bExclude">反向验证</param> 
        /// <returns></returns>
        public static bool ValidText(char charKey, string sValidText, bool bExclude = false)
        {
            // Any exception in the body yields false. A null sValidText therefore rejects every
            // character except backspace, in both modes.
            try
            {
                // Builds a one-character string so string.Contains can search sValidText. Contains
                // compares ordinally, so 'a' does not match 'A'.
                string key = charKey.ToString();
                // Backspace is accepted before either mode is tested, so ValidText('\b', "", true)
                // returns true.
                if (key == "\b") return true;
                bool IsValid;
                // ValidText('7', "0123456789") is true and ValidText('x', "0123456789") is false.
                // With bExclude true, the answers flip to false and true.
                if (bExclude == false)
                {
                    IsValid = sValidText.Contains(key);
                }
                else
                {
                    IsValid = !sValidText.Contains(key);
                }
                return IsValid;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

    }
}
