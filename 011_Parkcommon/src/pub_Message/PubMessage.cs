/*
 * Holds the cCameraState value 3 as a const, which is compiled into each caller that uses it.
 */
namespace Park_common.pub_Message
{
    public class PubMessage
    {
        /// <summary>
        /// 通道的cCameraState
        /// </summary>
        public static class C_CAMERASTATE
        {
            /// <summary>不参与本机识别的通道（查询通道时都排除cCameraState=3）</summary>
            public const int QUIT = 3;
        }
    }
}
