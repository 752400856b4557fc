// Stand-in for the GallaRo camera SDK's JSON message classes (namespace Park_cameraSDK.GallaRo.Json) that the booth
// sends through QYNetSDK2.Net_TransMsg to switch the camera's plate encryption: the fields it sets and the result
// code it reads back ("return": {"nResult": 0} on success).
namespace Park_cameraSDK.GallaRo.Json
{
    public class TransMsgReturn
    {
        public int nResult;
    }

    public class ModifyEncPwdReq
    {
        public string sOldPwd;
        public string sNewPwd;
        public TransMsgReturn @return;
    }

    public class EnableEncReq
    {
        public int nEnable;
        public string sModifyPwd;
        public TransMsgReturn @return;
    }

    public class DecPwdReq
    {
        public string sDecPwd;
        public TransMsgReturn @return;
    }
}
