/*
 * Shows a live grid of screen pictures for the machines in the user's orders. The constructor
 * fills five setting combo boxes from saved indexes under "Config"/"Tour". Init loads and sorts
 * the orders, builds one TourPanel per CompID, asks the server through OpenMachine to start
 * pictures, then starts a BackgroundWorker. The worker fetches base64 pictures and decodes them
 * off the UI thread; RunWorkerCompleted puts them into the matching panels and restarts the
 * worker, so refreshing loops until cancelled. Final and FormClosed call OpenMachinePic with true,
 * and FormClosed writes the selected indexes back.
 */
using CommonExtend;
using ComputerLesseeClient.Agent.Response;
using ComputerLesseeClient.Class;
using ComputerLesseeClient.CustomControl;
using ComputerLesseeClient.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static ComputerLesseeClient.Agent.Response.GetOrderResponse;

namespace ComputerLesseeClient.Forms
{
    public partial class frmTour : Sunny.UI.UIPage
    {
        #region 变量

        /// <summary>
        /// 订单列表
        /// </summary>
        private List<OrderInfo> listData = new List<OrderInfo>();

        /// <summary>
        /// 设备巡视控件
        /// </summary>
        private Dictionary<string, TourPanel> dicTourPanel = new Dictionary<string, TourPanel>();

        /// <summary>
        /// 实例化后台工作线程（刷新画面）
        /// </summary>
        private BackgroundWorker workRefreshData = new BackgroundWorker();

        /// <summary>
        /// 数据刷新间隔
        /// </summary>
        private int DataRefreshInterval = 5;

        /// <summary>
        /// 客户端
        /// </summary>
        private string[] CompID;

        /// <summary>
        /// 最后一次设置时间
        /// </summary>
        private DateTime lastSetTime = new DateTime(1970, 1, 1);

        /// <summary>
        /// 是否正在更新画面
        /// </summary>
        private bool IsOpenPic = false;

        /// <summary>
        /// One ToolTip instance is shared by every panel; InitTourControl registers each new panel
        /// on it.
        /// </summary>
        private ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// 当前数据排序
        /// </summary>
        private string _currentDataSort = "按编号";

        #endregion 变量

        /// <summary>
        /// 构造方法
        /// </summary>
        public frmTour()
        {
            // Must run first, because the combo boxes used below are created here.
            InitializeComponent();

            //排序
            cboSort.DropDownStyle = ComboBoxStyle.DropDownList;
            // SortListData switches on these exact texts, so the items and its cases must stay
            // identical.
            cboSort.Items.AddRange(new string[] { "按编号", "按剩余时间", "按备注" });
            // The saved value is a SelectedIndex, written by frmTour_FormClosed, not the item
            // text.
            string sortValue = Utils.ReadFromPrivateProfile("Config", "Tour", "Sort");
            if (!string.IsNullOrEmpty(sortValue))
            {
                cboSort.SelectedIndex = sortValue.ConvertToInt();
            }
            else
            {
                cboSort.SelectedIndex = 0;
            }
            // Holds the sort already applied; btnSet_Click compares it with cboSort.Text to decide
            // whether to re-sort and rebuild the panels.
            _currentDataSort = cboSort.Text;

            //间隔
            cboInterval.DropDownStyle = ComboBoxStyle.DropDownList;
            // 56 items, 5 to 60 seconds, so saved index 0 means 5 seconds and index 5 means 10
            // seconds; OpenMachine reads the text, not the index.
            for (int i = 5; i <= 60; i++)
            {
                cboInterval.Items.Add(i);//刷新时间间隔
            }
            string intervalValue = Utils.ReadFromPrivateProfile("Config", "Tour", "Interval");
            if (!string.IsNullOrEmpty(intervalValue))
            {
                cboInterval.SelectedIndex = intervalValue.ConvertToInt();
            }
            else
            {
                cboInterval.SelectedIndex = 0;
            }

            //画质
            cboQuality.DropDownStyle = ComboBoxStyle.DropDownList;
            // OpenMachine maps these texts to quality numbers 85, 90 and 95; the default index 1
            // gives 90.
            cboQuality.Items.AddRange(new string[] { "低", "中", "高" });
            string qualityValue = Utils.ReadFromPrivateProfile("Config", "Tour", "Quality");
            if (!string.IsNullOrEmpty(qualityValue))
            {
                cboQuality.SelectedIndex = qualityValue.ConvertToInt();
            }
            else
            {
                cboQuality.SelectedIndex = 1;
            }

            //分辨率
            cboResolution.DropDownStyle = ComboBoxStyle.DropDownList;
            // OpenMachine splits the chosen text at 'x', so "640x360" gives width 640 and height
            // 360.
            cboResolution.Items.AddRange(new string[] { "200x113", "320x180", "480x270", "640x360", "720x405", "854x480", "960x540", "1024x576", "1280x720", "1366x768", "1600x900" });
            string resolutionValue = Utils.ReadFromPrivateProfile("Config", "Tour", "Resolution");
            if (!string.IsNullOrEmpty(resolutionValue))
            {
                cboResolution.SelectedIndex = resolutionValue.ConvertToInt();
            }
            else
            {
                cboResolution.SelectedIndex = 0;
            }

            //默认远程
            cboRemote.DropDownStyle = ComboBoxStyle.DropDownList;
            // Panel_PictureDoubleClick compares the selected text with these strings to choose the
            // remote tool.
            cboRemote.Items.AddRange(new string[] { "Radmin", "向日葵" });
            string remoteValue = Utils.ReadFromPrivateProfile("Config", "Tour", "Remote");
            if (!string.IsNullOrEmpty(remoteValue))
            {
                cboRemote.SelectedIndex = remoteValue.ConvertToInt();
            }
            else
            {
                cboRemote.SelectedIndex = 0;
            }

            //线程初始化
            workRefreshData.WorkerSupportsCancellation = true;
            // Cancellation is enabled so InitTourControl and Final can call CancelAsync; DoWork
            // polls CancellationPending before and after its sleep.
            workRefreshData.DoWork += WorkRefreshData_DoWork;
            workRefreshData.RunWorkerCompleted += WorkRefreshData_RunWorkerCompleted;
        }

        /// <summary>
        /// GetData fills listData, InitTourControl builds panels and sets CompID, and only then can
        /// OpenMachine send those IDs; the worker starts only if the server accepts.
        /// </summary>
        public override void Init()
        {
            try
            {
                GetData();
                InitTourControl(listData);
                if (listData != null && listData.Count > 0)
                {
                    if (OpenMachine())
                    {
                        IsOpenPic = true;
                        if (!workRefreshData.IsBusy)
                        {
                            // Argument true marks a first run, so DoWork skips its sleep and the
                            // first pictures are fetched at once.
                            workRefreshData.RunWorkerAsync(true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only written to the console; base.Init still runs.
                Console.WriteLine(ex.Message);
            }
            base.Init();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="list"></param>
        private void InitTourControl(List<OrderInfo> list)
        {
            // With a cancel pending, RunWorkerCompleted discards the run in flight instead of
            // applying old pictures to the rebuilt panels, and restarts the worker if IsOpenPic is
            // set.
            if (workRefreshData.IsBusy)
            {
                workRefreshData.CancelAsync();
            }

            // Both are cleared together so dictionary keys always match the panels on screen.
            dicTourPanel.Clear();
            uiFlowLayoutPanel1.Clear();

            if (list.Count > 0)
            {
                foreach (OrderInfo m in list)
                {
                    TourPanel panel = new TourPanel();
                    // With CompID "12" and remark "x" the title is "12(x)"; an empty remark shows
                    // only "12".
                    if (m.CustomerRemark != "")
                    {
                        panel.Text = string.Format("{0}({1})", m.CompID, m.CustomerRemark);
                    }
                    else
                    {
                        panel.Text = m.CompID;
                    }
                    panel.CompID = m.CompID;
                    panel.Name = "TourPanel" + m.CompID;
                    uiFlowLayoutPanel1.AddControl(panel);
                    // A second order with the same CompID makes Dictionary.Add throw
                    // ArgumentException, which reaches the caller's catch.
                    dicTourPanel.Add(m.CompID, panel);
                    panel.PictureDoubleClick += Panel_PictureDoubleClick;
                    _toolTip.SetToolTip(panel, "双击画面连接远程");
                }

                // Only reassigned for a non-empty list; an empty list leaves the previous CompID
                // array in place.
                CompID = list.Select(m => m.CompID).ToArray();
            }
        }

        /// <summary>
        /// 双击画面
        /// </summary>
        private void Panel_PictureDoubleClick(object sender, EventArgs e)
        {
            if (listData == null || listData.Count == 0)
            {
                return;
            }

            // The sender is the picture control inside a TourPanel, so its Parent carries the
            // CompID used to find the order's credentials.
            var listbody = listData.FirstOrDefault(m => m.CompID == ((sender as Control).Parent as TourPanel).CompID);
            if (listbody == null)
            {
                return;
            }

            if (cboRemote.Text == "Radmin")
            {
                // All four Radmin values are required and the port must be positive; otherwise an
                // error tip is shown and nothing is logged or launched.
                if (string.IsNullOrEmpty(listbody.RadminDomain) || string.IsNullOrEmpty(listbody.RadminID) || string.IsNullOrEmpty(listbody.RadminPwd) || listbody.RadminPort <= 0)
                {
                    UIMessageTipCommon.ShowError("连接失败，请联系客服!");
                    return;
                }
                // The connection is logged with ServerLog.InsertInvoke before the remote tool is
                // started.
                ServerLog.InsertInvoke("远程连接", $"Radmin账号:{listbody.RadminID}", listbody.CompID);
                MachineGeneric.ConnectRadmin(listbody.RadminDomain, listbody.RadminID, listbody.RadminPwd, listbody.RadminPort, listbody.CompID);
            }
            else if (cboRemote.Text == "向日葵")
            {
                if (string.IsNullOrEmpty(listbody.OrayID) || string.IsNullOrEmpty(listbody.OrayPwd))
                {
                    UIMessageTipCommon.ShowError("连接失败，请联系客服!");
                    return;
                }
                ServerLog.InsertInvoke("远程连接", $"向日葵账号:{listbody.OrayID}", listbody.CompID);
                MachineGeneric.ConnectSunlogin(listbody.OrayID, listbody.OrayPwd);
            }
        }

        /// <summary>
        /// IsOpenPic is cleared only on code 0; the worker is cancelled either way.
        /// </summary>
        public override void Final()
        {
            try
            {
                var result = GlobalAgent.OpenMachinePic(CompID, true);
                if (result.Code == 0)
                {
                    IsOpenPic = false;
                }

                if (workRefreshData.IsBusy)
                {
                    workRefreshData.CancelAsync();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            base.Final();
        }

        /// <summary>
        /// 获取订单信息
        /// </summary>
        /// <returns></returns>
        private bool GetData()
        {
            // On a non-zero code listData keeps its previous content; Init ignores the returned
            // false.
            var result = GlobalAgent.GetOrder();
            if (result.Code == 0)
            {
                listData = SortListData(result.Data);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 后台线程(dowork)
        /// </summary>
        private void WorkRefreshData_DoWork(object sender, DoWorkEventArgs e)
        {
            // First check catches a cancel requested before this run began.
            if (workRefreshData.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // On later runs the worker thread sleeps DataRefreshInterval seconds, e.g. 10 gives
            // 10000 ms, so the UI thread is never blocked.
            bool isFirst = e.Argument.ConvertToBool();
            if (!isFirst)
            {
                System.Threading.Thread.Sleep(DataRefreshInterval * 1000);
            }

            // Second check catches a cancel requested during the sleep.
            if (workRefreshData.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // Returns with no Result; RunWorkerCompleted still schedules the next run.
            if (!IsOpenPic)
            {
                return;
            }

            try
            {
                if (CompID != null && CompID.Length > 0)
                {
                    var result = GlobalAgent.GetMachinePic(CompID);
                    if (result.Code == 0 && result.Data.Count > 0)
                    {
                        List<MachinePic> list = new List<MachinePic>();
                        foreach (var body in result.Data)
                        {
                            var info = new MachinePic();
                            info.CompID = body.CompID;
                            // Machines with an empty picture still get an entry with Pic null;
                            // RunWorkerCompleted skips those, so the panel keeps its last image.
                            if (!string.IsNullOrEmpty(body.Picture))
                            {
                                byte[] bt = Convert.FromBase64String(body.Picture);
                                info.Pic = Utils.ByteArrayToImage(bt);
                            }
                            list.Add(info);
                        }
                        // Result is set only for code 0 with at least one item; otherwise it stays
                        // null and the completed handler just restarts.
                        e.Result = list;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 后台线程(RunWorkerCompleted)
        /// </summary>
        private void WorkRefreshData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancel that came while the pictures were being fetched counts as well.
            if (e.Cancelled || workRefreshData.CancellationPending)
            {
                // Init or btnSet may have opened the pictures again while the cancelled run was
                // still busy, so they could not start a run themselves.
                if (IsOpenPic && !this.IsDisposed)
                {
                    workRefreshData.RunWorkerAsync(true);
                }
                return;
            }
            // After disposal the loop stops here without a restart.
            if (this.IsDisposed)
            {
                return;
            }
            if (e.Result != null)
            {
                try
                {
                    var result = e.Result as List<MachinePic>;
                    if (result.Count > 0)
                    {
                        foreach (MachinePic info in result)
                        {
                            // ContainsKey skips pictures for machines whose panels are gone after
                            // a rebuild.
                            if (dicTourPanel.ContainsKey(info.CompID) && info.Pic != null)
                            {
                                dicTourPanel[info.CompID].SetImage(info.Pic);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            // This restarts the worker with false after every run that was not cancelled, which
            // forms the refresh loop. A cancelled run returns above and ends the loop, unless the
            // pictures were opened again meanwhile.
            workRefreshData.RunWorkerAsync(false);
        }

        /// <summary>
        /// Re-sorts and rebuilds only when the sort changed, then always resends the settings; if
        /// the worker is still busy, RunWorkerCompleted restarts it because IsOpenPic is true.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            if (_currentDataSort != cboSort.Text)
            {
                _currentDataSort = cboSort.Text;
                listData = SortListData(listData);
                InitTourControl(listData);
            }

            if (OpenMachine())
            {
                IsOpenPic = true;
                if (!workRefreshData.IsBusy)
                {
                    workRefreshData.RunWorkerAsync(true);
                }
                UIMessageTipCommon.ShowOk("设置成功");
            }
        }

        /// <summary>
        /// 打开设备监控画面
        /// </summary>
        /// <returns></returns>
        private bool OpenMachine()
        {
            // Also updates the sleep length used by DoWork on its next run.
            DataRefreshInterval = cboInterval.Text.ConvertToInt();
            // Stays 85 when the selected text matches none of the cases.
            int quality = 85;
            switch (cboQuality.Text)
            {
                case "低":
                    quality = 85;
                    break;

                case "中":
                    quality = 90;
                    break;

                case "高":
                    quality = 95;
                    break;
            }

            int width = 320;
            int height = 180;
            string[] res = cboResolution.Text.Split('x');
            if (res != null && res.Length > 0)
            {
                width = res[0].ConvertToInt();
                height = res[1].ConvertToInt();
            }

            // Sends the open request with false plus size, quality and interval for every CompID.
            var result = GlobalAgent.OpenMachinePic(CompID, false, width, height, quality, DataRefreshInterval);
            if (result.Code == 0)
            {
                // Panels are sized to the picture plus 6 by 41, so 640x360 gives 646x401.
                var size = new Size((width + 6), (height + 41));
                foreach (var item in dicTourPanel)
                {
                    item.Value.Size = size;
                }

                return true;
            }
            else
            {
                // The server's message is shown and callers leave IsOpenPic and the worker
                // unchanged.
                UIMessageTipCommon.ShowError(result.Message);
                return false;
            }
        }

        /// <summary>
        /// 数据排序
        /// </summary>
        private List<OrderInfo> SortListData(List<OrderInfo> list)
        {
            IOrderedEnumerable<OrderInfo> orderby = null;

            switch (_currentDataSort)
            {
                case "按编号":
                    orderby = list.OrderBy(items => items.CompID);
                    break;

                case "按剩余时间":
                    // Ascending, so the smallest remaining time comes first.
                    orderby = list.OrderBy(items => items.ResidueTime);
                    break;

                case "按备注":
                    orderby = list.OrderBy(items => items.CustomerRemark);
                    break;

                default:
                    break;
            }
            // OrderBy is stable, so items with equal keys keep the server's order.
            return orderby.ToList();
        }

        private void frmTour_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only calls the server when pictures were opened; IsOpenPic is cleared only on code
            // 0.
            if (IsOpenPic)
            {
                var result = GlobalAgent.OpenMachinePic(CompID, true);
                if (result.Code == 0)
                {
                    IsOpenPic = false;
                }
            }

            // Indexes are saved, not texts, so reordering the items in the constructor changes
            // what saved values mean.
            Utils.WriteToPrivateProfile("Config", "Tour", "Sort", cboSort.SelectedIndex.ToString());
            Utils.WriteToPrivateProfile("Config", "Tour", "Interval", cboInterval.SelectedIndex.ToString());
            Utils.WriteToPrivateProfile("Config", "Tour", "Quality", cboQuality.SelectedIndex.ToString());
            Utils.WriteToPrivateProfile("Config", "Tour", "Resolution", cboResolution.SelectedIndex.ToString());
            Utils.WriteToPrivateProfile("Config", "Tour", "Remote", cboRemote.SelectedIndex.ToString());
        }
    }
}
