// Stand-in for the XLT plate camera's plate decryption. The camera encrypts the plate with the maker's own AES key
// and settings, which none of the project's files hold, so nothing can be decrypted here: every plate answers empty,
// and the caller (Form_Main.DaHuaHkXltCallbacks.cs) marks the pass "解密失败" as it does for a plate that fails to decrypt.
namespace Park_charge.unit
{
    public class XLTAesUtil
    {
        public static string DecryptString(string text)
        {
            return string.Empty;
        }
    }
}
