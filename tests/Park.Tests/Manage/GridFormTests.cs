using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Park.Tests.ManageSettings;
using Park_common.unit;
using Park_manage;
using Xunit;

namespace Park.Tests.Manage
{
    /// <summary>
    /// A grid form of the back office: its load fills the grid from its query, and a mouse click on a row
    /// reaches its row-click handler, which reads that row's cells.
    /// </summary>
    public class GridFormTests
    {
        /// <summary>
        /// A left click on the cell, sent to the grid as the windowing system sends a user's click.
        /// </summary>
        private static void ClickCell(DataGridView grid, int column, int row)
        {
            Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            IntPtr at = (IntPtr)((cell.Y + cell.Height / 2) << 16 | (cell.X + cell.Width / 2));
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            wndProc.Invoke(grid, new object[] { Message.Create(grid.Handle, 0x0201, (IntPtr)1, at) });
            wndProc.Invoke(grid, new object[] { Message.Create(grid.Handle, 0x0202, IntPtr.Zero, at) });
        }

        [Fact]
        public void ClickingACoverRecordShowsThatRowsEntryImage()
        {
            string images = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName());
            Directory.CreateDirectory(images);
            using (Bitmap photo = new Bitmap(4, 3))
            {
                photo.Save(Path.Combine(images, "a_in.png"), ImageFormat.Png);
                photo.Save(Path.Combine(images, "a_cover.png"), ImageFormat.Png);
            }
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // the back office sets its date format at start (Form_Main); the form's date filter is read as text
            DateUtil.SetDateTimeFormat();
            try
            {
                using (SettingsWindow w = new SettingsWindow("ParkImgUrl=" + images))
                {
                    DBHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords_cover(plateNumber,InParkControlImageName,coverParkControlImageName,coverTime) values"
                        + "('京A11111','a_in.png','a_cover.png',datetime('now','localtime','start of day','+1 hour')),"
                        + "('京B22222','b_in.png','b_cover.png',datetime('now','localtime','start of day','+2 hour'))");
                    w.Open(new Form_coverRecords());
                    DataGridView grid = w.Get<GridControl>("gridControl1").Controls.OfType<DataGridView>().Single();
                    Assert.Equal(new object[] { "京B22222", "京A11111" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["plateNumber"]));

                    ClickCell(grid, 0, 1);

                    PictureBox inPark = w.Get<PictureBox>("pictureBox_InPark1"), cover = w.Get<PictureBox>("pictureBox_cover");
                    Assert.Equal(images + "\\a_in.png", inPark.Tag);
                    Assert.Equal(images + "\\a_cover.png", cover.Tag);
                    Assert.Equal(new Size(4, 3), inPark.Image.Size);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
        }
    }
}
