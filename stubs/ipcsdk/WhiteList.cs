// Stand-in for the ValvaRio (ICE) camera SDK's white-list C# class ipcsdk (namespace Park_cameraSDK.ValvaRio.white),
// with the members the booth calls only: the white list written is kept per open camera handle (of the camera
// class Park_cameraSDK.ValvaRio.ipcsdk) and found, edited and deleted by plate number. Success is 1.
using System.Collections.Generic;
using System.Text;

namespace Park_cameraSDK.ValvaRio.white
{
    public class ipcsdk
    {
        private static readonly Dictionary<string, string[]> items = new Dictionary<string, string[]>();

        private static bool Open(System.IntPtr hSDK) { return ValvaRio.ipcsdk.ICE_IPCSDK_GetStatus(hSDK) == 1; }

        private static uint Put(System.IntPtr hSDK, string pcNumber, bool mustExist, params string[] fields)
        {
            if (!Open(hSDK)) return 0;
            string key = hSDK + "/" + pcNumber;
            lock (items)
            {
                if (mustExist && !items.ContainsKey(key)) return 0;
                items[key] = fields;
            }
            return 1;
        }

        public static uint ICE_IPCSDK_InsertWhiteItem(System.IntPtr hSDK, string pcNumber, string pcDateBegin, string pcDateEnd, string pcTimeBegin, string pcTimeEnd, string pcRsrv1, string pcRsrv2, string pcRsrv3, string pcRsrv4)
        {
            return Put(hSDK, pcNumber, false, pcDateBegin, pcDateEnd, pcTimeBegin, pcTimeEnd, "W", pcRsrv1, pcRsrv2, pcRsrv3, pcRsrv4);
        }

        public static uint ICE_IPCSDK_WhiteListEditItem_ByNumber(System.IntPtr hSDK, string pcNumber, string pcDateBegin, string pcDateEnd, string pcTimeBegin, string pcTimeEnd, string pcType, string pcStandPerson, string pcOwnerNumber, string pcOwnerAddr, string pcOwnerTel)
        {
            return Put(hSDK, pcNumber, true, pcDateBegin, pcDateEnd, pcTimeBegin, pcTimeEnd, pcType, pcStandPerson, pcOwnerNumber, pcOwnerAddr, pcOwnerTel);
        }

        /// <summary>1 and the item's fields when the plate is on the camera's list, 0 otherwise.</summary>
        public static uint ICE_IPCSDK_WhiteListFindItem_ByNumber(System.IntPtr hSDK, string pcNumber, StringBuilder pcDateBegin, StringBuilder pcDateEnd, StringBuilder pcTimeBegin, StringBuilder pcTimeEnd, StringBuilder pcType, StringBuilder pcStandPerson, StringBuilder pcOwnerNumber, StringBuilder pcOwnerAddr, StringBuilder pcOwnerTel)
        {
            if (!Open(hSDK)) return 0;
            string[] fields;
            lock (items) if (!items.TryGetValue(hSDK + "/" + pcNumber, out fields)) return 0;
            StringBuilder[] outs = { pcDateBegin, pcDateEnd, pcTimeBegin, pcTimeEnd, pcType, pcStandPerson, pcOwnerNumber, pcOwnerAddr, pcOwnerTel };
            for (int i = 0; i < outs.Length; i++) outs[i]?.Append(fields[i]);
            return 1;
        }

        public static uint ICE_IPCSDK_WhiteListDeleteItem_ByNumber(System.IntPtr hSDK, string pcNumber)
        {
            if (!Open(hSDK)) return 0;
            lock (items) return items.Remove(hSDK + "/" + pcNumber) ? 1u : 0u;
        }

        /// <summary>Imports a white-list file: 1 (success) when it exists, 5 (no such file) when not; 0 with no device.</summary>
        public static uint ICE_IPCSDK_UpdateWhiteListBatch(System.IntPtr hSDK, string pcFilePath, int nMode)
        {
            if (!Open(hSDK)) return 0;
            return System.IO.File.Exists(pcFilePath) ? 1u : 5u;
        }
    }
}
