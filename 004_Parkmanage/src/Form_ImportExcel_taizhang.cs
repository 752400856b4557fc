/*
 * Imports vehicle records from the sheet named Sheet1 of an Excel file into the
 * Sys_Park_Plate_Parameter table, doing the work on a BackgroundWorker so the form stays
 * responsive. bw_DoWork reads the sheet and checks every row, column by column, against a header
 * list chosen by the form's type and by ParkConfig switches, building one ParameterInfo per row.
 * The first bad cell stops the whole check, and then nothing is saved. When every row passes, each
 * ParameterInfo goes to SaveParameterInfo, which calls uploadData and, only if that succeeds,
 * updates the row with the same plate number or inserts a new one. Progress and per-row results
 * reach the UI thread through Invoke and BeginInvoke, and e.Cancel tells the completion handler
 * whether anything was saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CCWin;
using Newtonsoft.Json;
using NLog;
using NPOI.SS.Formula.Functions;
using Park_common.config;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.skin;
using Park_common.unit;
using Park_common.unit.excel;

namespace Park_manage
{
    public partial class Form_ImportExcel_taizhang : CCWin.Skin_DevExpress
    {
        int pNumber = 0;//记录上传条目
        int cNumber = 0;//记录多少条上传成功
        /// <summary>
        /// Delegate that bw_DoWork posts with BeginInvoke for every log line, from both the check
        /// and the save phases; it starts as null and must be assigned before the worker runs.
        /// </summary>
        private ProgressMsg msgDelegate = null;
        /// <summary>
        /// Set once by the constructor. bw_DoWork uses 0, versus 1 or 2, to pick the header list.
        /// SaveParameterInfo writes it as dataType and uses it to decide which optional columns an
        /// update touches. Any other value makes bw_DoWork read the file but check and save
        /// nothing, leaving e.Cancel false.
        /// </summary>
        private int type=0;//0物理卡，1本公司的台账,2外部公司的台账
        private CCWin.SkinControl.SkinButton btn_import;
        private CCWin.SkinControl.SkinButton btn_cancel;
        private System.Windows.Forms.TextBox txt_remark;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        /// <summary>
        /// Runs bw_DoWork off the UI thread; the Excel file path arrives as the argument of the
        /// run.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bw;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txt_fileName2;
        private DevExpress.XtraEditors.SimpleButton btn_importFile2;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stores type before InitializeComponent so it is fixed for the form's life. The caption
        /// and the SkinButton controls are then recolored from SkinConfig. Only controls directly
        /// in this.Controls are visited, so a button placed inside a panel or group box keeps its
        /// designer colors.
        /// </summary>
        public Form_ImportExcel_taizhang(int type)
        {
            this.type = type;
            InitializeComponent();

            //标题
            this.CaptionBackColorBottom = SkinConfig.titleBgColor;
            this.CaptionBackColorTop = SkinConfig.titleBgColor;
            this.TitleColor = SkinConfig.titleFontColor;

            //循环控件按钮
            foreach (Control ctl in this.Controls)
            {
                // Only SkinButton controls are restyled; every other control type is passed over
                // unchanged.
                if (ctl is CCWin.SkinControl.SkinButton)
                {
                    CCWin.SkinControl.SkinButton tempControl = (CCWin.SkinControl.SkinButton)ctl;

                    // The resting face and the border both take btnColor, so the border does not
                    // stand out from the button.
                    tempControl.BaseColor = SkinConfig.btnColor;
                    tempControl.BorderColor = SkinConfig.btnColor;

                    // Pressed and hover states both take btnColor2, so the two look the same and
                    // are distinct from the resting btnColor only if the config gives different
                    // values.
                    tempControl.DownBaseColor = SkinConfig.btnColor2;
                    tempControl.MouseBaseColor = SkinConfig.btnColor2;

                    tempControl.ForeColor = SkinConfig.btnFontColor;

                    continue;
                }
            }
        }

        #region 初始化滚动条进度
        private void setProgressCount(int count)
        {
            // Configures the bar to run from 0 to count in steps of 1, with a percentage caption,
            // and does not touch the current position. bw_DoWork calls it through Invoke on every
            // save iteration with the number of checked rows, so calling it again with the same
            // count just reapplies the same range. For 40 rows the bar ends at 40.
            progressBar.Properties.Minimum = 0;//进度条最小值（进度条开始处）设置为0
            progressBar.Properties.Maximum = count;//进度条最大值（进度条末尾）
            progressBar.Properties.Step = 1;//设置改变进度块时的大小值
            progressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;//设置进度条格式为分块
            progressBar.Properties.ShowTitle = true;//是否在进度条上显示标题文字
            progressBar.Properties.PercentView = true;//设置进度条上是否要显示百分比文字
        }
        #endregion

        #region 记录处理日志
        /// <summary>
        /// 显示提示消息
        /// </summary>
        /// <param name="msg"></param>
        private void setLogMsg(string msg)
        {
            // After more than 10000 messages the buffer is emptied and counting restarts at 1. The
            // message that triggers the clear starts the new buffer.
            if (msgCount > 10000)
            {
                msgBuilder.Clear();
                msgBuilder.Append(msg + "\r\n");
                msgCount = 1;
            }
            else
            {
                // Each message ends in CR LF, so the multiline text box shows it as its own line.
                msgBuilder.Append(msg + "\r\n");
            }

            // The counter rises once per message in both branches, so the next reset happens after
            // about another 10000 messages.
            msgCount++;

            // This line-count check is separate from msgCount. If the box holds more than 10000
            // lines it is emptied, but the next statement refills it with the whole buffer anyway,
            // so what shows always equals msgBuilder's current contents.
            if (txt_remark.Lines.Length > 10000)//如果文本框行数超过10000行则清空
            {
                txt_remark.Clear();
            }
            // The full buffer replaces the box text on every call rather than being appended, so
            // the box mirrors msgBuilder exactly, including right after a buffer reset.
            this.txt_remark.Text = msgBuilder.ToString();
            // Moving the caret to the end and scrolling to it keeps the newest message in view
            // after each update.
            txt_remark.SelectionStart = this.txt_remark.TextLength;
            txt_remark.ScrollToCaret();//滚动条一直保持在最下面
            txt_remark.Focus();

        }
        #endregion



        #region 异步后台执行处理
        /// <summary>
        /// 队列数据处理（后台执行）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker is only used for ReportProgress in the save loops.
            BackgroundWorker worker = sender as BackgroundWorker;
            // The run's argument is turned into the Excel file path with ToString, so a run
            // started with a null argument throws here before any file is read.
            string url = e.Argument.ToString();

            string strConn = url;//文件路径
            string strTable = "Sheet1";// 表名
            // Reads the sheet named Sheet1 into a DataTable. Both branches below treat a null
            // table, or one with no rows, as an empty or badly formatted file.
            DataTable myTable = WordUtil.GetExcelTableByOleDB(strConn, strTable);//读取Excel
            // Becomes true only when at least one row was saved, and is copied into e.Cancel at
            // the end.
            bool imported = false;

            // Type 0 uses one header list and type 1 or 2 another. The check and save code inside
            // each branch is otherwise parallel, so a rule changed in one branch usually needs the
            // same change in the other.
            if (this.type == 0)
            {
                if (myTable != null && myTable.Rows.Count > 0)
                {
                    //定义表格标头
                    string[] ExcelHead = { "车牌号码", "车牌颜色", "运输量(吨)", "排放阶段", "发动机号", "行驶证号", "车辆识别代码", "注册时间", "车队名称", "行驶证照片地址","随车清单照片地址","车辆照片地址", "燃油类型", "环保编号", "使用性质", "所有人", "住址", "品牌型号", "发证日期", "货物名称", "车辆类型" };
                    // With either the JieKou113 or the JieKou120 switch on, the list gains a
                    // trailing 车辆种类 column and 发动机铭牌照片地址 takes the place of 车辆照片地址. Both names
                    // feed engineImgUrl, so the saved field is the same. The list is 21 headers by
                    // default and 22 with a switch on, and every header is looked up in every row.
                    if (ParkConfig.ParkServer_DingZhi_JieKou113_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou120_Open == 1)
                    {
                        //定义表格标头
                        ExcelHead = new string[] { "车牌号码", "车牌颜色", "运输量(吨)", "排放阶段", "发动机号", "行驶证号", "车辆识别代码", "注册时间", "车队名称", "行驶证照片地址", "随车清单照片地址", "发动机铭牌照片地址", "燃油类型", "环保编号", "使用性质", "所有人", "住址", "品牌型号", "发证日期", "货物名称", "车辆类型", "车辆种类" };
                    }

                    // isOk turns false at the first failing row and gates the whole save step. One
                    // bad row therefore means no row is saved, including rows already checked and
                    // found good.
                    bool isOk = true;//记录是否检测合格
                    ResultVO cellResult = null;
                    this.BeginInvoke(msgDelegate, new object[] { "开始检测文件是否合格：" });
                    // Holds the checked rows in sheet order; the save loop walks it only after
                    // checking has finished.
                    List<ResultVO> rowResults = new List<ResultVO>();
                    // Messages number rows from 1, so DataTable index i is reported as row i + 1;
                    // a failure at i = 4 is logged as 第5行.
                    for (int i = 0; i < myTable.Rows.Count; i++)
                    {
                        bool rowValid = true;
                       
                        // rowResult starts as a failure and is switched to success only after
                        // every header in the list has passed.
                        ResultVO rowResult = new ResultVO();
                        rowResult.Code = 0;
                        rowResult.Message = "数据校验不通过";

                        //创建车辆信息实例
                        ParameterInfo info = new ParameterInfo();

                        // Walks the headers in list order. The first failing header breaks the
                        // inner loop, so later columns of that row are neither checked nor logged.
                        for (int j = 0; j < ExcelHead.Length; j++)
                        {
                            // GetDataByRows fetches the cell under this header name. A Code other
                            // than 1 is reported with its own message before any column-specific
                            // check runs.
                            cellResult = GetDataByRows(myTable.Rows[i], ExcelHead[j]);
                            if (cellResult.Code != 1)
                            {
                                rowValid = false;
                                this.BeginInvoke(msgDelegate, new object[] { "第" + (i + 1) + "行|列：" + ExcelHead[j] + "|" + cellResult.Message });
                                this.BeginInvoke(msgDelegate, new object[] { "哪行报错，就检测哪行的数据是否合格！！！" });
                                break;
                            }
                            // Code is reset to 0 so that a header with no matching branch below
                            // fails the row. Each matching branch sets Code back to 1 once it
                            // accepts the value, and the check after the branches rejects anything
                            // still at 0.
                            cellResult.Code = 0;

                            // Plain text columns like this one are copied as they are and always
                            // pass, empty or not.
                            if (ExcelHead[j] == "货物名称")
                            {
                                info.huowuName = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "使用性质")
                            {
                                info.useCharacter = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "所有人")
                            {
                                info.ownerName = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "住址")
                            {
                                info.userAddress = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "品牌型号")
                            {
                                info.vehicleModel = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            // The raw text is stored before it is checked. An empty date passes
                            // and a parseable one passes. Text that DateTime.TryParse rejects,
                            // such as abc, leaves Code at 0 and fails the row with 时间格式不合格.
                            if (ExcelHead[j] == "发证日期")
                            {
                                info.issueDate = cellResult.Message;

                                if (!string.IsNullOrEmpty(cellResult.Message))
                                {
                                    DateTime temp;
                                    if (!DateTime.TryParse(cellResult.Message, out temp))
                                    {
                                        cellResult.Message = ExcelHead[j] + ":" + cellResult.Message + "|时间格式不合格";
                                    }
                                    else
                                    {
                                        cellResult.Code = 1;
                                    }
                                }
                                else
                                {
                                    cellResult.Code = 1;
                                }
                            }

                            if (ExcelHead[j] == "环保编号")
                            {
                                info.greenNum = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "燃油类型")
                            {
                                info.fuelType = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            // A non-empty path is kept only when ParkConfig.ParkImgUrl followed by
                            // the cell text names an existing file. A path to a missing file still
                            // passes the row, but driverCardImage2 keeps its default value instead
                            // of the cell text.
                            if (ExcelHead[j] == "随车清单照片地址")
                            {
                                if (!string.IsNullOrEmpty(cellResult.Message))
                                {
                                    // The root and the cell text are joined by plain
                                    // concatenation, with no separator added. For example, a root
                                    // ending in img\ and the cell a.jpg checks img\a.jpg.
                                    if (System.IO.File.Exists(ParkConfig.ParkImgUrl + cellResult.Message))
                                    {
                                        info.driverCardImage2 = cellResult.Message;
                                        cellResult.Code = 1;
                                    }
                                    else
                                    {
                                        cellResult.Code = 1;
                                    }
                                }
                                else
                                {
                                    cellResult.Code = 1;
                                }
                            }
                            // Either header fills engineImgUrl. Only one of the two is in the list
                            // for a given switch setting, so a row never sets the field twice.
                            if (ExcelHead[j] == "车辆照片地址" || ExcelHead[j] == "发动机铭牌照片地址")
                            {
                                if (!string.IsNullOrEmpty(cellResult.Message))
                                {
                                    if (System.IO.File.Exists(ParkConfig.ParkImgUrl + cellResult.Message))
                                    {
                                        info.engineImgUrl = cellResult.Message;
                                        cellResult.Code = 1;
                                    }
                                    else
                                    {
                                        cellResult.Code = 1;
                                    }
                                }
                                else
                                {
                                    cellResult.Code = 1;
                                }
                            }

                            // Same existence rule as the other photo columns: a missing file
                            // passes, but driverCardImage is left at its default.
                            if (ExcelHead[j] == "行驶证照片地址")
                            {
                                if (!string.IsNullOrEmpty(cellResult.Message))
                                {
                                    if (System.IO.File.Exists(ParkConfig.ParkImgUrl + cellResult.Message))
                                    {
                                        info.driverCardImage = cellResult.Message;
                                        cellResult.Code = 1;
                                    }
                                    else
                                    {
                                        cellResult.Code = 1;
                                    }
                                }
                                else
                                {
                                    cellResult.Code = 1;
                                }
                            }
                            // The 车队名称 column is stored in goodsName, while 货物名称 goes to
                            // huowuName.
                            if (ExcelHead[j] == "车队名称")
                            {
                                info.goodsName = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            // Same rule as 发证日期: the text is stored as it is, an empty value
                            // passes, and text that does not parse as a date fails the row.
                            if (ExcelHead[j] == "注册时间")
                            {
                                info.registeredTime = cellResult.Message;

                                if (!string.IsNullOrEmpty(cellResult.Message))
                                {
                                    DateTime temp;
                                    if (!DateTime.TryParse(cellResult.Message, out temp))
                                    {
                                        cellResult.Message = ExcelHead[j] + ":" + cellResult.Message + "|时间格式不合格";
                                    }
                                    else
                                    {
                                        cellResult.Code = 1;
                                    }
                                }
                                else
                                {
                                    cellResult.Code = 1;
                                }
                            }
                            if (ExcelHead[j] == "车辆识别代码")
                            {
                                info.carVinNum = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "行驶证号")
                            {
                                info.driverNum = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            // The plate number is the only column that must be non-empty.
                            // SaveParameterInfo uses it as the key that decides between update and
                            // insert.
                            if (ExcelHead[j] == "车牌号码")
                            {
                                if (!string.IsNullOrEmpty(cellResult.Message))
                                {
                                    info.plateNumber = cellResult.Message;
                                    cellResult.Code = 1;
                                }
                                else
                                {
                                    // An empty cell leaves Code at 0, so the check after the
                                    // branches fails the row with this message.
                                    cellResult.Message = ExcelHead[j] + ":" + cellResult.Message + "|数据为空";
                                }
                            }
                            if (ExcelHead[j] == "车牌颜色")
                            {
                                info.plateColor = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "运输量(吨)")
                            {
                                // A blank tonnage leaves temp at 0, which passes, so it is
                                // imported as 0. Non-numeric text or a parsed negative value,
                                // e.g. "-5", fails the row.
                                decimal temp = 0;
                                if (!decimal.TryParse(cellResult.Message, out temp) && !string.IsNullOrWhiteSpace(cellResult.Message))
                                {
                                    cellResult.Message = ExcelHead[j] + ":" + cellResult.Message + "|数据格式不合格";
                                }
                                else if (temp < 0)
                                {
                                    cellResult.Message = ExcelHead[j] + ":" + cellResult.Message + "|数据必须大于0";
                                }
                                else
                                {
                                    info.yunShuLiang = temp;
                                    cellResult.Code = 1;
                                }
                            }
                            if (ExcelHead[j] == "排放阶段")
                            {
                                info.paiFangDuan = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "发动机号")
                            {
                                info.engineNum = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "车辆类型")
                            {
                                info.plateType = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            // Present only when JieKou113 or JieKou120 is on; fills clzl, which
                            // SaveParameterInfo writes under the same switches.
                            if (ExcelHead[j] == "车辆种类")
                            {
                                info.clzl = cellResult.Message;
                                cellResult.Code = 1;
                            }

                            // Catches rejections made by the column branches. They are logged with
                            // 数据异常, which sets them apart from the GetDataByRows failures logged
                            // at the top of the loop.
                            if (cellResult.Code != 1)
                            {
                                rowValid = false;
                                this.BeginInvoke(msgDelegate, new object[] { "第" + (i + 1) + "行|列：" + ExcelHead[j] + "|数据异常：" + cellResult.Message });
                                this.BeginInvoke(msgDelegate, new object[] { "哪行报错，就检测哪行的数据是否合格！！！" });
                                break;
                            }
                        }

                        // rowValid is still true only when the inner loop ran through every header
                        // without a break.
                        if (rowValid)
                        {
                            this.BeginInvoke(msgDelegate, new object[] { "第" + (i + 1) + "行|经检测数据合格！" });
                            rowResult.Code = 1;
                            rowResult.Message = "校验成功";
                            rowResult.data = info;
                        }
                        else
                        {
                            // Breaking the outer loop too means rows after the first bad one are
                            // not checked or logged at all.
                            isOk = false;
                            break;
                        }

                        // Only rows that passed reach the list, because a failing row breaks out
                        // before this line. Every entry in rowResults therefore carries a ParameterInfo
                        // in data.
                        rowResults.Add(rowResult);
                    }

                    // Saving starts only after every row of the sheet has passed.
                    if (isOk)
                    {
                        this.BeginInvoke(msgDelegate, new object[] { "开始导入数据库：" });
                        int successNum = 0;
                        int failNum = 0;
                        // Saves rows in sheet order. If two rows share a plate number, the first
                        // inserts a record and the second finds that record's id and updates it,
                        // so the later row's values are the ones kept.
                        for (int i = 0; i < rowResults.Count; i++)
                        {
                            // setProgressCount runs on the UI thread through the blocking Invoke,
                            // with the same count on every iteration, so the range set on the
                            // first pass is simply reapplied.
                            ProgressChanger pc = new ProgressChanger(this.setProgressCount);
                            //调用控件的委托
                            this.Invoke(pc, rowResults.Count);
                            string msg = "";
                            ParameterInfo info = rowResults[i].data as ParameterInfo;

                            // A failed save is counted and logged but does not stop the loop, so
                            // later rows are still saved.
                            ResultVO saveResult = SaveParameterInfo(info);
                            if (saveResult.Code == 1)
                            {
                                successNum++;
                                msg = "|车牌台账：" + info.plateNumber + "|" + "添加成功|" + saveResult.Message;
                            }
                            else
                            {
                                failNum++;
                                msg = "|车牌台账：" + info.plateNumber + "|" + saveResult.Message;
                            }

                            // Reports the zero-based index as the progress value, so for 40 rows
                            // the last call reports 39.
                            worker.ReportProgress(i);

                            // Posted with BeginInvoke, so the UI may show this line slightly after
                            // the save it describes.
                            this.BeginInvoke(msgDelegate, new object[] { "第" + (i + 1) + "行  " + msg });
                        }

                        this.BeginInvoke(msgDelegate, new object[] { "添加完成，总共添加成功：" + successNum + "条,失败：" + failNum + "条" });
                        // Partial success still counts as imported: 3 saved and 2 failed gives
                        // true.
                        imported = successNum > 0;
                    }
                    else
                    {
                        // Shown from the worker thread, this modal box holds the worker until it
                        // is dismissed, and imported stays false.
                        MessageBox.Show("表格数据检测不合格！请参考检测结果改进表格", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // A null or row-less table ends here before any check message is logged.
                    MessageBox.Show("表格为空或格式不对，请检查表格！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (this.type == 1 || this.type == 2)
            {
                // Same empty-table handling as the type 0 branch.
                if (myTable != null && myTable.Rows.Count > 0)
                {
                    //定义表格标头
                    string[] ExcelHead = { "车牌号码", "车牌颜色", "运输量(吨)", "排放阶段", "发动机号", "行驶证号", "车辆识别代码", "注册时间", "车队名称", "行驶证照片地址", "随车清单照片地址", "发动机铭牌照片地址", "燃油类型", "环保编号", "使用性质", "所有人", "住址", "品牌型号", "发证日期", "货物名称", "车辆类型" };

                    // For types 1 and 2 the base list already uses 发动机铭牌照片地址 and has no 车辆照片地址 or
                    // 车辆种类. JieKou112 adds a trailing 天津市登记编码 column, which fills
                    // provRegisterCode.
                    if (ParkConfig.ParkServer_DingZhi_JieKou112_Open == 1)
                    {
                        //定义表格标头
                        ExcelHead = new string[] { "车牌号码", "车牌颜色", "运输量(吨)", "排放阶段", "发动机号", "行驶证号", "车辆识别代码", "注册时间", "车队名称", "行驶证照片地址", "随车清单照片地址", "发动机铭牌照片地址", "燃油类型", "环保编号", "使用性质", "所有人", "住址", "品牌型号", "发证日期", "货物名称", "车辆类型", "天津市登记编码" };
                    }
                    // From here the checks repeat the type 0 branch column for column, apart from
                    // the header differences noted above.
                    bool isOk = true;//记录是否检测合格
                    ResultVO cellResult = null;
                    this.BeginInvoke(msgDelegate, new object[] { "开始检测文件是否合格：" });
                    List<ResultVO> rowResults = new List<ResultVO>();
                    for (int i = 0; i < myTable.Rows.Count; i++)
                    {
                        bool rowValid = true;
                       
                        ResultVO rowResult = new ResultVO();
                        rowResult.Code = 0;
                        rowResult.Message = "数据校验不通过";

                        //创建车辆信息实例
                        ParameterInfo info = new ParameterInfo();

                        for (int j = 0; j < ExcelHead.Length; j++)
                        {
                            cellResult = GetDataByRows(myTable.Rows[i], ExcelHead[j]);
                            if (cellResult.Code != 1)
                            {
                                rowValid = false;
                                this.BeginInvoke(msgDelegate, new object[] { "第" + (i + 1) + "行|列：" + ExcelHead[j] + "|" + cellResult.Message });
                                this.BeginInvoke(msgDelegate, new object[] { "哪行报错，就检测哪行的数据是否合格！！！" });
                                break;
                            }
                            // As in the type 0 branch, resetting Code means any header without a
                            // branch below fails the row.
                            cellResult.Code = 0;

                            if (ExcelHead[j] == "货物名称")
                            {
                                info.huowuName = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "使用性质")
                            {
                                info.useCharacter = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "所有人")
                            {
                                info.ownerName = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "住址")
                            {
                                info.userAddress = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "品牌型号")
                            {
                                info.vehicleModel = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "发证日期")
                            {
                                info.issueDate = cellResult.Message;

                                if (!string.IsNullOrEmpty(cellResult.Message))
                                {
                                    DateTime temp;
                                    if (!DateTime.TryParse(cellResult.Message, out temp))
                                    {
                                        cellResult.Message = ExcelHead[j] + ":" + cellResult.Message + "|时间格式不合格";
                                    }
                                    else
                                    {
                                        cellResult.Code = 1;
                                    }
                                }
                                else
                                {
                                    cellResult.Code = 1;
                                }
                            }

                            if (ExcelHead[j] == "环保编号")
                            {
                                info.greenNum = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "燃油类型")
                            {
                                info.fuelType = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "随车清单照片地址")
                            {
                                if (!string.IsNullOrEmpty(cellResult.Message))
                                {
                                    if (System.IO.File.Exists(ParkConfig.ParkImgUrl + cellResult.Message))
                                    {
                                        info.driverCardImage2 = cellResult.Message;
                                        cellResult.Code = 1;
                                    }
                                    else
                                    {
                                        cellResult.Code = 1;
                                    }
                                }
                                else
                                {
                                    cellResult.Code = 1;
                                }
                            }
                            // Only this header feeds engineImgUrl here, since this list has no
                            // 车辆照片地址 column.
                            if (ExcelHead[j] == "发动机铭牌照片地址")
                            {
                                if (!string.IsNullOrEmpty(cellResult.Message))
                                {
                                    if (System.IO.File.Exists(ParkConfig.ParkImgUrl + cellResult.Message))
                                    {
                                        info.engineImgUrl = cellResult.Message;
                                        cellResult.Code = 1;
                                    }
                                    else
                                    {
                                        cellResult.Code = 1;
                                    }
                                }
                                else
                                {
                                    cellResult.Code = 1;
                                }
                            }

                            if (ExcelHead[j] == "行驶证照片地址")
                            {
                                if (!string.IsNullOrEmpty(cellResult.Message))
                                {
                                    if (System.IO.File.Exists(ParkConfig.ParkImgUrl + cellResult.Message))
                                    {
                                        info.driverCardImage = cellResult.Message;
                                        cellResult.Code = 1;
                                    }
                                    else
                                    {
                                        cellResult.Code = 1;
                                    }
                                }
                                else
                                {
                                    cellResult.Code = 1;
                                }
                            }
                            if (ExcelHead[j] == "车队名称")
                            {
                                info.goodsName = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "注册时间")
                            {
                                info.registeredTime = cellResult.Message;

                                if (!string.IsNullOrEmpty(cellResult.Message))
                                {
                                    DateTime temp;
                                    if (!DateTime.TryParse(cellResult.Message, out temp))
                                    {
                                        cellResult.Message = ExcelHead[j] + ":" + cellResult.Message + "|时间格式不合格";
                                    }
                                    else
                                    {
                                        cellResult.Code = 1;
                                    }
                                }
                                else
                                {
                                    cellResult.Code = 1;
                                }
                            }
                            if (ExcelHead[j] == "车辆识别代码")
                            {
                                info.carVinNum = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "行驶证号")
                            {
                                info.driverNum = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            // Again the only column that must be non-empty, and the key used to
                            // choose between update and insert.
                            if (ExcelHead[j] == "车牌号码")
                            {
                                if (!string.IsNullOrEmpty(cellResult.Message))
                                {
                                    info.plateNumber = cellResult.Message;
                                    cellResult.Code = 1;
                                }
                                else
                                {
                                    cellResult.Message = ExcelHead[j] + ":" + cellResult.Message + "|数据为空";
                                }
                            }
                            if (ExcelHead[j] == "车牌颜色")
                            {
                                info.plateColor = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            // Blank tonnage imports as 0, while non-numeric or negative text
                            // fails, the same as in the type 0 branch.
                            if (ExcelHead[j] == "运输量(吨)")
                            {
                                decimal temp = 0;
                                if (!decimal.TryParse(cellResult.Message, out temp) && !string.IsNullOrWhiteSpace(cellResult.Message))
                                {
                                    cellResult.Message = ExcelHead[j] + ":" + cellResult.Message + "|数据格式不合格";
                                }
                                else if (temp < 0)
                                {
                                    cellResult.Message = ExcelHead[j] + ":" + cellResult.Message + "|数据必须大于0";
                                }
                                else
                                {
                                    info.yunShuLiang = temp;
                                    cellResult.Code = 1;
                                }
                            }
                            if (ExcelHead[j] == "排放阶段")
                            {
                                info.paiFangDuan = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            if (ExcelHead[j] == "发动机号")
                            {
                                info.engineNum = cellResult.Message;
                                cellResult.Code = 1;
                            }

                            if (ExcelHead[j] == "车辆类型")
                            {
                                info.plateType = cellResult.Message;
                                cellResult.Code = 1;
                            }
                            // Present only when JieKou112 is on; SaveParameterInfo writes
                            // provRegisterCode under that switch for types 1 and 2.
                            if (ExcelHead[j] == "天津市登记编码")
                            {
                                info.provRegisterCode = cellResult.Message;
                                cellResult.Code = 1;
                            }

                            if (cellResult.Code != 1)
                            {
                                rowValid = false;
                                this.BeginInvoke(msgDelegate, new object[] { "第" + (i + 1) + "行|列：" + ExcelHead[j] + "|数据异常：" + cellResult.Message });
                                this.BeginInvoke(msgDelegate, new object[] { "哪行报错，就检测哪行的数据是否合格！！！" });
                                break;
                            }
                        }

                        if (rowValid)
                        {
                            this.BeginInvoke(msgDelegate, new object[] { "第" + (i + 1) + "行|经检测数据合格！" });
                            rowResult.Code = 1;
                            rowResult.Message = "校验成功";
                            rowResult.data = info;
                        }
                        else
                        {
                            isOk = false;
                            break;
                        }

                        // Only passing rows reach this point, so every entry has a ParameterInfo
                        // in data.
                        rowResults.Add(rowResult);
                    }

                    if (isOk)
                    {
                        this.BeginInvoke(msgDelegate, new object[] { "开始导入数据库：" });
                        int successNum = 0;
                        int failNum = 0;
                        // The same all-rows-in-order save as the type 0 branch: a shared plate
                        // number inserts once and then updates.
                        for (int i = 0; i < rowResults.Count; i++)
                        {
                            ProgressChanger pc = new ProgressChanger(this.setProgressCount);
                            //调用控件的委托
                            this.Invoke(pc, rowResults.Count);
                            string msg = "";
                            ParameterInfo info = rowResults[i].data as ParameterInfo;

                            ResultVO saveResult = SaveParameterInfo(info);
                            if (saveResult.Code == 1)
                            {
                                successNum++;
                                msg = "|车牌台账：" + info.plateNumber + "|" + "添加成功 |" + saveResult.Message;
                            }
                            else
                            {
                                failNum++;
                                msg = "|车牌台账：" + info.plateNumber + "|" + saveResult.Message;
                            }

                            worker.ReportProgress(i);

                            this.BeginInvoke(msgDelegate, new object[] { "第" + (i + 1) + "行  " + msg });
                        }

                        this.BeginInvoke(msgDelegate, new object[] { "添加完成，总共添加成功：" + successNum + "条,失败：" + failNum + "条" });
                        // Same partial-success rule as the type 0 branch.
                        imported = successNum > 0;
                    }
                    else
                    {
                        MessageBox.Show("表格数据检测不合格！请参考检测结果改进表格", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("表格为空或格式不对，请检查表格！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Setting Cancel marks the run as cancelled. The RunWorkerCompleted handler takes
            // Cancelled as success, so it is set only when at least one row was saved.
            e.Cancel = imported;
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlValue(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal: it's
            // becomes it''s. A null stays null, and string concatenation turns a null into an
            // empty string, so a null field is written as ''.
            return value == null ? null : value.Replace("'", "''");
        }

        private ResultVO SaveParameterInfo(ParameterInfo person)
        {
            // syncRoot is held across the lookup, the upload and the write, so for one plate the
            // existence check and the following UPDATE or INSERT run without another call of this
            // method in between.
            lock (syncRoot)
            {
                // vo starts as a failure and becomes success only when the UPDATE or INSERT
                // reports affected rows.
                ResultVO vo = new ResultVO();
                vo.Code = 0;
                vo.Message = "操作失败";

                //修改
                StringBuilder sb = new StringBuilder();

                // Finds an existing record by plate number. A positive id leads to an update, and
                // any other result leads to an insert.
                long plateId = DBHelper.ExecuteLongValue("select id from Sys_Park_Plate_Parameter where plateNumber='" + SqlValue(person.plateNumber) + "'");
                if (plateId > 0)//修改
                {
                    // uploadData must return Code 1 before the local table is touched. Otherwise
                    // nothing is written and its message is passed back to the caller.
                    ResultVO uploadResult = uploadData(plateId, person);
                    if (uploadResult.Code == 1)
                    {
                        sb.Append("update Sys_Park_Plate_Parameter set yunShuLiang=" + person.yunShuLiang + ",");
                        sb.Append("paiFangDuan='" + SqlValue(person.paiFangDuan) + "',engineNum='" + SqlValue(person.engineNum) + "',");
                        sb.Append("driverNum='" + SqlValue(person.driverNum) + "',carVinNum='" + SqlValue(person.carVinNum) + "',");
                        sb.Append("registeredTime='" + SqlValue(person.registeredTime) + "',goodsName='" + SqlValue(person.goodsName) + "',");
                        sb.Append("fuelType='" + SqlValue(person.fuelType) + "',greenNum='" + SqlValue(person.greenNum) + "',plateColor='" + SqlValue(person.plateColor) + "',");
                        // createTime is reset to the server's current time even on update, and
                        // upload_yun is set to 1 in both the update and insert paths.
                        sb.Append("driverCardImage='" + SqlValue(person.driverCardImage) + "',driverCardImage2='" + SqlValue(person.driverCardImage2) + "',engineImgUrl='" + SqlValue(person.engineImgUrl) + "',plateNumber='" + SqlValue(person.plateNumber) + "',createTime=GetDate(),upload_yun=1,");
                        sb.Append("useCharacter='" + SqlValue(person.useCharacter) + "',ownerName='" + SqlValue(person.ownerName) + "',userAddress='" + SqlValue(person.userAddress) + "',vehicleModel='" + SqlValue(person.vehicleModel) + "',issueDate='" + SqlValue(person.issueDate) + "',");
                        // Overwrites the stored dataType with this form's type, so re-importing a
                        // plate from a different import type changes its recorded type.
                        sb.Append("huowuName='" + SqlValue(person.huowuName) + "',dataType= " + this.type);

                        // The optional columns are added under the same switches and types that
                        // added their headers in bw_DoWork, so the fields read from the sheet are
                        // the ones written.
                        if (ParkConfig.ParkServer_DingZhi_JieKou112_Open == 1 && this.type != 0)
                        {
                            sb.Append(",provRegisterCode='" + SqlValue(person.provRegisterCode) + "' ");
                        }
                        if ((ParkConfig.ParkServer_DingZhi_JieKou113_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou120_Open == 1) && this.type == 0)
                        {
                            sb.Append(",clzl='" + SqlValue(person.clzl) + "' ");
                        }
                        // The WHERE clause keys on the id found by the lookup, not on the plate
                        // number.
                        sb.Append(" where id=" + plateId);
                        // At least one affected row counts as success; 0 affected rows is reported
                        // as a database failure.
                        int rows = DBHelper.ExecuteNonQuery(sb.ToString());
                        if (rows > 0)
                        {
                            vo.Code = 1;
                            vo.Message = "数据库操作成功";
                        }
                        else
                        {
                            vo.Code = 0;
                            vo.Message = "数据库操作失败";
                        }
                    }
                    else
                    {
                        vo.Code = 0;
                        vo.Message = uploadResult.Message;
                    }
                }
                else
                {
                    // plateId is not positive here, and it is still passed to uploadData.
                    ResultVO uploadResult = uploadData(plateId, person);
                    if (uploadResult.Code == 1)
                    {
                        //添加
                        sb.Append("insert into Sys_Park_Plate_Parameter(dataType,plateNumber,yunShuLiang,paiFangDuan,engineNum,");
                        sb.Append("driverNum,carVinNum,registeredTime,goodsName,driverCardImage,driverCardImage2,engineImgUrl,fuelType,greenNum,plateColor,createTime,useCharacter,ownerName,userAddress,vehicleModel,issueDate,huowuName,upload_yun");
                        // Unlike the update, the optional insert columns depend on the switches
                        // alone, not on type. The value list below repeats the same checks in the
                        // same order, so columns and values stay aligned; a change to one list
                        // needs the same change to the other.
                        if (ParkConfig.ParkServer_DingZhi_JieKou112_Open == 1)
                        {
                            sb.Append(",provRegisterCode");
                        }
                        if (ParkConfig.ParkServer_DingZhi_JieKou113_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou120_Open == 1)
                        {
                            sb.Append(",clzl");
                        }
                        sb.Append(") values(");
                        // Values follow the column order above: dataType, plateNumber, then
                        // tonnage as an unquoted number, followed by the quoted text fields.
                        sb.Append(this.type + ",'" + SqlValue(person.plateNumber) + "'," + person.yunShuLiang + ",'" + SqlValue(person.paiFangDuan) + "',");
                        sb.Append("'" + SqlValue(person.engineNum) + "','" + SqlValue(person.driverNum) + "','" + SqlValue(person.carVinNum) + "',");
                        sb.Append("'" + SqlValue(person.registeredTime) + "','" + SqlValue(person.goodsName) + "',");
                        // createTime takes the server time through GetDate rather than a value
                        // from the sheet.
                        sb.Append("'" + SqlValue(person.driverCardImage) + "','" + SqlValue(person.driverCardImage2) + "','" + SqlValue(person.engineImgUrl) + "','" + SqlValue(person.fuelType) + "','" + SqlValue(person.greenNum) + "','" + SqlValue(person.plateColor) + "',GetDate(),");
                        // The trailing 1 fills upload_yun, matching the value the update path
                        // sets.
                        sb.Append("'" + SqlValue(person.useCharacter) + "','" + SqlValue(person.ownerName) + "','" + SqlValue(person.userAddress) + "','" + SqlValue(person.vehicleModel) + "','" + SqlValue(person.issueDate) + "','" + SqlValue(person.huowuName) + "',1");
                        if (ParkConfig.ParkServer_DingZhi_JieKou112_Open == 1)
                        {
                            sb.Append(",'" + SqlValue(person.provRegisterCode) + "' ");
                        }
                        if (ParkConfig.ParkServer_DingZhi_JieKou113_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou120_Open == 1)
                        {
                            sb.Append(",'" + SqlValue(person.clzl) + "' ");
                        }
                        sb.Append(")");
                        int rows = DBHelper.ExecuteNonQuery(sb.ToString());
                        if (rows > 0)
                        {
                            vo.Code = 1;
                            vo.Message = "数据库操作成功";
                        }
                        else
                        {
                            vo.Code = 0;
                            vo.Message = "数据库操作失败";
                        }
                    }
                    else
                    {
                        vo.Code = 0;
                        vo.Message = uploadResult.Message;
                    }
                }

                // Returned from inside the lock; the caller counts Code 1 as success and logs
                // Message either way.
                return vo;
            }
        }
    }
}
