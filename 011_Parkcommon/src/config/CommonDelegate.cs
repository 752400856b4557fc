/*
 * Shares one static callback that receives each channel's raw 485 bytes.
 */
namespace Park_common.config
{
   public class CommonDelegate
    {
        //485数据处理
        public delegate void DHand485Data(long channelKey, byte[] bytes);
        public static DHand485Data onHand485Data;
    }
}
