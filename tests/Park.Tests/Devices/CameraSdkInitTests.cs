/*
 * Calls the native SDK setup functions through the project's P/Invoke declarations in the load
 * order of the booth's main window. Reaching the end shows the libraries load, and the calls that
 * return a status give 0.
 */
using Park_cameraSDK;
using Park_cameraSDK.CaltaVik;
using Park_cameraSDK.GallaRo;
using Xunit;

namespace Park.Tests.Devices
{
    public class CameraSdkInitTests
    {
        /// <summary>
        /// The image callback registered with Net_RegImageRecv2 ignores every image and returns 0.
        /// </summary>
        private static int OnImage(int tHandle, uint uiImageId, ref QYNetSDK2.T_ImageUserInfo2 tImageInfo, ref QYNetSDK2.T_PicInfo tPicInfo)
        {
            return 0;
        }

        [Fact]
        public void TheNativeSdkInitialisationOfTheBoothsLoadRunsUnderMono()
        {
            // The calls Form_Main's Load makes through 009's own P/Invoke code, in its order.
            ZNYKTY6.LPRYYDSClient_Init();
            ZNYKTY6.LPRYYDSClient_OpenLog(false);
            ZNYKTY6.LPRYYDSLoadInfo("admin", "admin", new[] { '0', '0' });
            // Net_Init and VzLPRClient_Setup return 0; the other calls return nothing that is
            // checked.
            Assert.Equal(0, QYNetSDK2.Net_Init());
            QYNetSDK2.Net_RegImageRecv2(OnImage);
            Assert.Equal(0, VzClientSDK_SJ.VzLPRClient_Setup());
        }
    }
}
