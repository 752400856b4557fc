// Stand-in for the CaltaVik plate camera SDK's third-generation C# class VzClientSDK_C3 (namespace
// Park_cameraSDK.CaltaVik), with the members the booth calls only. It answers the calls the two SDKs share through
// VzClientSDK (its base here, so a device opened by either is one stand-in device) and adds the JSON result
// callback: RaisePlate hands it the plate as {"PlateResult":{...}} with the full picture and the plate close-up.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Park_cameraSDK.CaltaVik
{
    public class VzClientSDK_C3 : VzClientSDK
    {
        public delegate void VZ_COMMON_RESULT_CALLBACK(int handle, int type, IntPtr pResultInfo, int len, IntPtr imgs, int count, IntPtr pUserData);

        [StructLayout(LayoutKind.Sequential)]
        public struct VZ_IMAGE_INFO
        {
            public int img_len;
            public IntPtr buffer;
        }

        public new class VZ_LPR_MSG_PLATE_INFO : VzClientSDK.VZ_LPR_MSG_PLATE_INFO
        {
            public int type;
        }

        public static new int VzLPRClient_GetDeviceIP(int handle, ref byte ip, int max_count)
        {
            return VzClientSDK.VzLPRClient_GetDeviceIP(handle, ref ip, max_count);
        }

        public static int VzClient_SetCommonResultCallBack(int handle, int type, VZ_COMMON_RESULT_CALLBACK func, IntPtr pUserData)
        {
            Device d = Find(handle);
            if (d == null) return -1;
            lock (sync) { d.resultCb = func; d.resultType = type; d.resultUser = pUserData; }
            return 0;
        }

        internal static void RaiseResult(int handle, Device d, string plate, int colorType)
        {
            string json = "{\"PlateResult\":{\"license\":\"" + plate + "\",\"license_ext_type\":0,\"colorType\":" + colorType + ",\"confidence\":90,\"car_brand\":{\"type\":0}}}";
            byte[] text = Encoding.GetEncoding("GB2312").GetBytes(json);
            IntPtr pText = StandIn.StandInCamera.ToHGlobal(text);
            int size = Marshal.SizeOf(typeof(VZ_IMAGE_INFO));
            IntPtr imgs = Marshal.AllocHGlobal(2 * size);
            var pictures = new IntPtr[2];
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    byte[] jpeg = StandIn.StandInCamera.Jpeg(plate);
                    pictures[i] = StandIn.StandInCamera.ToHGlobal(jpeg);
                    Marshal.StructureToPtr(new VZ_IMAGE_INFO { img_len = jpeg.Length, buffer = pictures[i] }, imgs + i * size, false);
                }
                d.resultCb(handle, d.resultType, pText, text.Length, imgs, 2, d.resultUser);
            }
            finally
            {
                Marshal.FreeHGlobal(pText);
                Marshal.FreeHGlobal(imgs);
                foreach (IntPtr p in pictures) if (p != IntPtr.Zero) Marshal.FreeHGlobal(p);
            }
        }
    }
}
