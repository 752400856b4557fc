/*
 * Holds a single compile-time constant, systemCode, fixed at zero.
 */
namespace Park_middleWare.config
{
    class MyConfig
    {
        //系统的code码
        public const int systemCode = 0;
    }
}
