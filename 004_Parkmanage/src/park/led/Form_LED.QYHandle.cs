/*
 * Declares one static handle field on Form_LED, starting at -1 and shared by all instances.
 */
using Microsoft.Win32;
using Park_manage.unit;
using System.IO.Ports;
using System.Media;
using System.Timers;
using System.Windows.Forms;

namespace Park_manage.park.led
{
    public partial class Form_LED : CCWin.Skin_DevExpress
    {
        private static int QYHandle = -1;
    }
}
