using Park_common.config;

namespace Park_charge.otherPay.定制项目
{
    /// <summary>
    /// Holds startup configuration for the customer-specific integrations; it keeps no state of its
    /// own and only writes to ParkConfig.
    /// </summary>
    class DingZhiUtil
    {
        //初始化配置
        public static void init()
        {
            // Sets every listed integration switch to 0 (closed), so no customer integration runs
            // unless something turns its switch back on after this call. Calling init after that
            // configuration is loaded closes them all again, so it must run first. The list skips
            // 43, 77 and 115, and nothing at or above 133 appears; those switches keep whatever
            // value they already had. A newly added integration stays as configured until its
            // switch is added here.
            ParkConfig.ParkServer_DingZhi_JieKou120_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou121_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou122_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou123_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou124_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou125_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou126_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou127_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou128_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou129_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou130_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou131_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou132_Open = 0;


            // The second block is in no numeric order, so check the whole list before assuming a
            // number is covered. Setting a switch twice is harmless because each assignment only
            // writes 0.
            ParkConfig.ParkServer_DingZhi_JieKou90_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou91_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou92_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou93_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou94_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou95_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou96_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou97_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou98_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou99_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou100_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou101_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou102_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou103_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou104_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou105_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou106_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou107_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou108_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou109_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou110_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou111_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou112_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou113_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou114_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou116_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou117_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou118_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou119_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou7_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou8_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou9_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou10_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou11_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou12_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou13_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou14_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou15_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou16_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou17_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou18_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou19_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou20_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou21_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou22_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou23_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou24_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou25_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou26_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou27_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou28_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou29_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou30_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou31_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou32_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou33_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou34_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou35_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou36_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou37_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou38_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou39_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou40_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou41_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou42_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou44_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou45_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou46_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou47_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou48_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou49_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou50_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou51_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou52_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou53_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou54_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou55_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou56_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou57_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou58_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou59_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou60_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou61_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou62_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou63_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou64_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou65_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou66_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou67_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou68_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou69_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou70_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou71_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou72_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou73_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou74_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou75_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou76_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou78_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou79_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou80_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou81_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou82_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou83_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou84_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou85_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou86_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou87_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou88_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou89_Open = 0;
        }
    }
}
