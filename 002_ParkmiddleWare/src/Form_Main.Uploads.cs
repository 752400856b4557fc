/*
 * Runs the upload controls of the main form. A single button starts or stops the upload services,
 * and its caption records which state it is in. Each start or stop call is made only when that
 * platform's `SysUpload` setting equals 1. While uploads run, `timer1` copies the success and fail
 * counts from `uploadResult` into the labels. Other handlers save the auto-upload flag to the ini
 * file, open the window for each platform, launch an external database tool, and call single
 * platform actions by hand.
 */
using Park_common.config;
using Park_middleWare.config;
using Park_middleWare.other;
using Park_common.logs;
using Park_middleWare.quartz;
using System;
using System.IO;
using System.Windows.Forms;
using Park_charge.unit;

namespace Park_middleWare
{
    public partial class Form_Main : CCWin.Skin_DevExpress
    {
        //开始上传按钮
        private void btn_upload_Click(object sender, EventArgs e)
        {
            
            // The temp folder under the image root is created before the password check, so it
            // exists even if the check fails. `CreateDirectory` does nothing when the folder is
            // already there.
            string dirPath = ParkConfig.ParkImgUrl + "\\TempDir";
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            // Nothing starts or stops unless `CheckPwd` returns true.
            if(CheckPwd())
            {
                // The caption is the only state flag. "开始上传" means stopped, so any other caption
                // sends the click down the stop branch. Changing these strings in one place alone
                // breaks the toggle.
                if (btn_upload.Text.Equals("开始上传"))
                {
                    try
                    {                        
                        // The timer is enabled first so the count labels refresh even if a later
                        // start call throws.
                        timer1.Enabled = true;
                        //启动接母台账协议上传数据
                        QuartzUpload.Start();
                        // The heartbeat starts together with the base upload, whatever the
                        // per-platform settings are.
                        HeartBeat.Start();
                        //启动系统类型6
                        if (middleConfig.SysUpload6 == 1)
                        {
                            Quartz_6.Start();
                        }
                        //系统类型8
                        if (middleConfig.SysUpload8 == 1)
                        {
                            // ushort.Parse throws on a port outside 0..65535. The catch below shows
                            // the error, the finally block still changes the caption, and the
                            // services after this one are not started.
                            Park_middleWare.other._8.tcp.WebSocket_8.Connection(middleConfig.SysUpload8_serverIP, ushort.Parse(middleConfig.SysUpload8_serverPort.ToString()));
                        }
                        //系统类型9
                        if (middleConfig.SysUpload9 == 1)
                        {
                            // A failed login only shows a warning. It does not throw, so the
                            // platforms after type 9 still start.
                            Boolean result = Park_middleWare.other._9_苏州门禁台账上传.Upload_9.Login();
                            if(!result)
                            {
                                MessageBox.Show("接口登录失败,请查看日志了解详情！",
                                    "提示信息",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning
                                    );
                            }
                        }
                        //系统类型11
                        if (middleConfig.SysUpload11 == 1)
                        {
                            // The port is cast to `ushort` rather than parsed, unlike type 8.
                            Park_middleWare.other._11_衡水物料运输企业门禁.SocketClient_11.Connection(middleConfig.SysUpload11_IPAddress,
                                (ushort)middleConfig.SysUpload11_Port);
                        }
                        //系统类型15
                        if (middleConfig.SysUpload15 == 1)
                        {
                            Quartz_15.Start();
                        }
                        //系统类型16
                        if(middleConfig.SysUpload16 == 1)
                        {
                            Quartz_16.Start();
                        }
                        //系统类型18
                        if(middleConfig.SysUpload18 == 1)
                        {
                            // Type 18 gets a keepalive call here when uploads start.
                            Park_middleWare.other._18_潍坊环保局台账数据上传.Upload_18.keepalive();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A start call that throws ends the start there: the error is logged and
                        // shown, and the platforms after it are not started.
                        Log.Error("开始上传异常：" + ex.Message);
                        // The same text goes to the log and the dialog. The form stays usable once
                        // the dialog is closed.
                        MessageBox.Show("开始上传异常：" + ex.Message,
                            "提示信息",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning
                            );
                    }
                    finally
                    {
                        // The caption flips to stop even after an exception, so the next click
                        // runs the stop branch. That branch calls stop on every configured
                        // platform, including any that never started.
                        btn_upload.Text = "停止上传";
                    }
                }
                else
                {
                    // The stop branch has no catch. If a stop call throws, the finally still
                    // resets the caption, but the exception leaves this handler and the stops
                    // after it are skipped.
                    try
                    {                        
                        // Once the timer stops, the labels keep the last counts they showed.
                        timer1.Enabled = false;
                        //结束接母台账协议上传
                        QuartzUpload.Stop();
                        HeartBeat.Stop();
                        //关闭系统类型6定时器
                        if(middleConfig.SysUpload6 == 1)
                        {
                            Quartz_6.Stop();
                        }
                        //系统类型8
                        if (middleConfig.SysUpload8 == 1)
                        {
                            // The type 8 connection is closed only when type 8 is configured. This
                            // matches the condition it was opened under, provided the setting has
                            // not changed between start and stop.
                            Park_middleWare.other._8.tcp.WebSocket_8.UnConnection();
                        }
                        //系统类型11
                        if(middleConfig.SysUpload11 == 1)
                        {
                            // The type 11 socket is closed under the same condition as its
                            // connect.
                            Park_middleWare.other._11_衡水物料运输企业门禁.SocketClient_11.UnConnection();
                        }
                        //系统类型15
                        if (middleConfig.SysUpload15 == 1)
                        {
                            // The type 15 schedule stops only when type 15 is configured.
                            Quartz_15.Stop();
                        }
                        //系统类型16
                        if (middleConfig.SysUpload16 == 1)
                        {
                            // The type 16 schedule stops only when type 16 is configured.
                            Quartz_16.Stop();
                        }

                    }
                    finally
                    {
                        btn_upload.Text = "开始上传";                        
                    }
                }                
            }

                     
        }
        

        /// <summary>
        /// Refreshes the label pairs for platforms 1 to 18 on each tick while uploads run. A null
        /// `result_N` means that platform has no result object yet, and its labels keep their
        /// current text.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The 18 blocks are independent. A platform is shown once its result object is
                // set, whatever the others hold.
                if(uploadResult.result_1 != null)
                {
                    label_SysSuccess1.Text = uploadResult.result_1.SuccessCount.ToString();
                    label_SysFail1.Text = uploadResult.result_1.FailCount.ToString();
                }
                if (uploadResult.result_2 != null)
                {
                    label_SysSuccess2.Text = uploadResult.result_2.SuccessCount.ToString();
                    label_SysFail2.Text = uploadResult.result_2.FailCount.ToString();
                }
                if (uploadResult.result_3 != null)
                {
                    label_SysSuccess3.Text = uploadResult.result_3.SuccessCount.ToString();
                    label_SysFail3.Text = uploadResult.result_3.FailCount.ToString();
                }
                if (uploadResult.result_4 != null)
                {
                    label_SysSuccess4.Text = uploadResult.result_4.SuccessCount.ToString();
                    label_SysFail4.Text = uploadResult.result_4.FailCount.ToString();
                }
                if (uploadResult.result_5 != null)
                {
                    label_SysSuccess5.Text = uploadResult.result_5.SuccessCount.ToString();
                    label_SysFail5.Text = uploadResult.result_5.FailCount.ToString();
                }
                if (uploadResult.result_6 != null)
                {
                    label_SysSuccess6.Text = uploadResult.result_6.SuccessCount.ToString();
                    label_SysFail6.Text = uploadResult.result_6.FailCount.ToString();
                }
                if (uploadResult.result_7 != null)
                {
                    label_SysSuccess7.Text = uploadResult.result_7.SuccessCount.ToString();
                    label_SysFail7.Text = uploadResult.result_7.FailCount.ToString();
                }
                if (uploadResult.result_8 != null)
                {
                    label_SysSuccess8.Text = uploadResult.result_8.SuccessCount.ToString();
                    label_SysFail8.Text = uploadResult.result_8.FailCount.ToString();
                }
                if (uploadResult.result_9 != null)
                {
                    label_SysSuccess9.Text = uploadResult.result_9.SuccessCount.ToString();
                    label_SysFail9.Text = uploadResult.result_9.FailCount.ToString();
                }
                if (uploadResult.result_10 != null)
                {
                    label_SysSuccess10.Text = uploadResult.result_10.SuccessCount.ToString();
                    label_SysFail10.Text = uploadResult.result_10.FailCount.ToString();
                }
                if (uploadResult.result_11 != null)
                {
                    label_SysSuccess11.Text = uploadResult.result_11.SuccessCount.ToString();
                    label_SysFail11.Text = uploadResult.result_11.FailCount.ToString();
                }
                if (uploadResult.result_12 != null)
                {
                    label_SysSuccess12.Text = uploadResult.result_12.SuccessCount.ToString();
                    label_SysFail12.Text = uploadResult.result_12.FailCount.ToString();
                }
                if (uploadResult.result_13 != null)
                {
                    label_SysSuccess13.Text = uploadResult.result_13.SuccessCount.ToString();
                    label_SysFail13.Text = uploadResult.result_13.FailCount.ToString();
                }
                if (uploadResult.result_14 != null)
                {
                    label_SysSuccess14.Text = uploadResult.result_14.SuccessCount.ToString();
                    label_SysFail14.Text = uploadResult.result_14.FailCount.ToString();
                }
                if (uploadResult.result_15 != null)
                {
                    label_SysSuccess15.Text = uploadResult.result_15.SuccessCount.ToString();
                    label_SysFail15.Text = uploadResult.result_15.FailCount.ToString();
                }
                if (uploadResult.result_16 != null)
                {
                    label_SysSuccess16.Text = uploadResult.result_16.SuccessCount.ToString();
                    label_SysFail16.Text = uploadResult.result_16.FailCount.ToString();
                }
                if (uploadResult.result_17 != null)
                {
                    label_SysSuccess17.Text = uploadResult.result_17.SuccessCount.ToString();
                    label_SysFail17.Text = uploadResult.result_17.FailCount.ToString();
                }
                if(uploadResult.result_18 != null)
                {
                    label_SysSuccess18.Text = uploadResult.result_18.SuccessCount.ToString();
                    label_SysFail18.Text = uploadResult.result_18.FailCount.ToString();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged at debug level only, so a failing tick shows nothing and the
                // next tick tries again.
                Log.Debug("定时器异常：" + ex.Message);
            }
           
        }

        /// <summary>
        /// Builds a Base64 thumbnail of one fixed image path and writes it to the console. Nothing
        /// on the form changes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string img =  ImageUtil.GetThumImageToBase64("D:\\ParkImage\\20210305\\Plate-20210305095314-粤A55666UIn.JPG");
            Console.WriteLine(img);
        }

        //勾选是否自动上传到台账平台
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {            
            // The ini file is written only once `loaded` is true, so setting `Checked` before then
            // writes nothing and asks for no password.
            if (this.checkBox1.Checked && loaded)
             {
                if(CheckPwd())
                {
                    // `Checked` is always true in this branch, so the value written is always "1".
                    ini.IniWriteValue("ParkMiddle", "SysAutoUpload", (checkBox1.Checked ? "1" : "0"));
                }
                else
                {
                    // Unchecking here raises `CheckedChanged` again. With `loaded` true, that
                    // second call takes the else branch and writes "0", so a failed password check
                    // leaves auto-upload off in the ini file.
                    this.checkBox1.Checked = false;
                }

                 
             }
             else if(!this.checkBox1.Checked && loaded)
             {
                // Turning the option off needs no password.
                ini.IniWriteValue("ParkMiddle", "SysAutoUpload", "0");
             }


        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The settings window is modal, so `Dispose` runs only after the user closes it.
            Park_middleWare.other._2.Form_Set_2 f = new Park_middleWare.other._2.Form_Set_2();
            f.ShowDialog();           
            f.Dispose();
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.checkBox_SysUpload3.Checked)
            {
                // The type 3 info window is shown modeless and is not disposed here. Each click
                // opens a new one while type 3 upload is ticked.
                Park_middleWare.other._3.Form_Info3 f = new Park_middleWare.other._3.Form_Info3();
                f.Show();
            }
            else
            {
                MessageBox.Show("启用上传未打钩");
            }
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();

            try
            {
                // With shell execute off, `FileName` must point straight to an executable. Here
                // that is the tool in the program's start-up folder.
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.FileName = Application.StartupPath + "\\数据库管理.exe";
                process.StartInfo.CreateNoWindow = true;//不显示dos命令行窗口
                // `Start` does not wait for the tool to finish, so the UI is not blocked.
                process.Start();
            }
            catch (Exception ex)
            {
                // A failure to launch, such as a missing exe, is logged but not shown to the user.
                Log.Error("调用数据库管理.exe异常：" + ex.Message);
            }
            finally
            {
                // Disposing the `Process` object only frees its handle. The launched tool keeps
                // running.
                process.Dispose();
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Asks platform 4 for a token by hand. Any result or error is handled inside
            // `GetToken`, not here.
            Park_middleWare.other._4.Upload_4.GetToken();
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.checkBox_SysUpload4.Checked)
            {
                // The type 4 info window is modeless and opens only while type 4 upload is ticked.
                Form_Info4 f = new Form_Info4();
                f.Show();
            }
            else
            {
                MessageBox.Show("启用上传未打钩");
            }
        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.checkBox_SysUpload5.Checked)
            {
                // The type 5 info window follows the same rule, gated on its own checkbox.
                Form_Info5 f = new Form_Info5();
                f.Show();
            }
            else
            {
                MessageBox.Show("启用上传未打钩");
            }
        }

        private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.checkBox_SysUpload12.Checked)
            {
                // This link is gated on the type 12 checkbox, not on a sixth platform.
                Park_middleWare.other._12_beltalia上传.Form_Info12 f = new Park_middleWare.other._12_beltalia上传.Form_Info12();
                f.Show();
            }
            else
            {
                MessageBox.Show("启用上传未打钩");
            }
        }

        private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(this.checkBox_SysUpload14.Checked)
            {
                // This link is gated on the type 14 checkbox.
                Park_middleWare.other._14_青岛即墨区停车数据上传.Form_Info14 f = new Park_middleWare.other._14_青岛即墨区停车数据上传.Form_Info14();
                f.Show();
            }   
            else
            {
                MessageBox.Show("启用上传未打钩");
            }
        }

        private void linkLabel8_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(this.checkBox_SysUpload17.Checked)
            {
                // This link is gated on the type 17 checkbox.
                Park_middleWare.other._17_淄博市台账数据上传.Form_Info17 f = new Park_middleWare.other._17_淄博市台账数据上传.Form_Info17();
                f.Show();
            }
            else
            {
                MessageBox.Show("启用上传未打钩");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // `components` is disposed only on an explicit dispose and only if the designer
            // created it. The base form then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    }
