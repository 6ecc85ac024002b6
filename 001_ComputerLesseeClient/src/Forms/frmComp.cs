/*
 * Shows the user's rented machines in a grid and lets them restart machines, open remote sessions,
 * authorize machines to a member and edit remarks, either per row or for every checked row.
 * GetData loads the orders through GlobalAgent into listData, turns them into dtMain keyed on
 * CompID, binds that table to the grid and starts workRefreshData. The worker waits five seconds
 * off the UI thread and calls GetOrderLimit; its completion handler copies changed fields into
 * both listData and the matching dtMain row, then starts the worker again, so polling continues
 * while the page exists. dicLastPowerTime is shared by the single-row and batch restart paths, so
 * one 60-second limit applies to both.
 */
using CommonExtend;
using ComputerLesseeClient.Agent;
using ComputerLesseeClient.Class;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ComputerLesseeClient.Forms
{
    public partial class frmComp : UIPage
    {
        /// <summary>
        /// Order objects from the last successful GetData; the refresh handler matches incoming
        /// orders against this list by CompID to decide which fields changed.
        /// </summary>
        private List<Agent.Response.GetOrderResponse.OrderInfo> listData = new List<Agent.Response.GetOrderResponse.OrderInfo>();
        /// <summary>
        /// Smaller font for the per-row action button columns, so their captions fit the narrow
        /// fixed widths set in the constructor.
        /// </summary>
        private Font actionFont = new Font("微软雅黑", 10F);
        /// <summary>
        /// Table bound to the grid, built from listData with CompID as primary key; the refresh
        /// handler finds rows in it with Rows.Find, so edits to it show in the grid through the
        /// binding.
        /// </summary>
        DataTable dtMain;

        /// <summary>
        /// 备注修改之前的值
        /// </summary>
        private string lastRemark;

        /// <summary>
        /// 电源开关时间
        /// </summary>
        private Dictionary<string, DateTime> dicLastPowerTime = new Dictionary<string, DateTime>();

        /// <summary>
        /// 异步刷新列表的线程
        /// </summary>
        private BackgroundWorker workRefreshData = new BackgroundWorker();

        /// <summary>
        /// Builds the columns in display order and wires the polling worker; it does not load data,
        /// which happens in Init.
        /// </summary>
        public frmComp()
        {
            InitializeComponent();
            // The first argument of each AddColumn call is the string later used to find cells,
            // such as Cells["选择"] and Cells["机器编号"], so renaming a header means changing those
            // lookups too; the second argument must match a column of dtMain.
            uiDataGridView1.AddCheckBoxColumn("选择", "Selected", 100, false).SetFixedMode(50);
            uiDataGridView1.AddColumn("机器编号", "CompID", 100, DataGridViewContentAlignment.MiddleCenter, true).SetFixedMode(90).SetSortMode(DataGridViewColumnSortMode.Automatic);
            uiDataGridView1.AddColumn("备注", "CustomerRemark", 100, DataGridViewContentAlignment.MiddleCenter, true).SetFixedMode(130).SetSortMode(DataGridViewColumnSortMode.Automatic);
            uiDataGridView1.AddColumn("状态", "OnlineStateName", 100, DataGridViewContentAlignment.MiddleCenter, true).SetFixedMode(60).SetSortMode(DataGridViewColumnSortMode.Automatic);
            uiDataGridView1.AddColumn("授权", "Auth", 100, DataGridViewContentAlignment.MiddleCenter, true).SetFixedMode(60).SetSortMode(DataGridViewColumnSortMode.Automatic);
            uiDataGridView1.AddColumn("系统", "SystemOS", 100, DataGridViewContentAlignment.MiddleCenter, true).SetFixedMode(80).SetSortMode(DataGridViewColumnSortMode.Automatic);
            uiDataGridView1.AddColumn("套餐", "ConfigName", 100, DataGridViewContentAlignment.MiddleCenter, true).SetFixedMode(100).SetSortMode(DataGridViewColumnSortMode.Automatic);
            uiDataGridView1.AddColumn("配置", "ConfigDescribe", 100, DataGridViewContentAlignment.MiddleCenter, true).SetFixedMode(150).SetSortMode(DataGridViewColumnSortMode.Automatic);
            uiDataGridView1.AddColumn("开始时间", "BeginTime", 100, DataGridViewContentAlignment.MiddleCenter, true).SetFixedMode(150).SetSortMode(DataGridViewColumnSortMode.Automatic);
            uiDataGridView1.AddColumn("结束时间", "EndTime", 100, DataGridViewContentAlignment.MiddleCenter, true).SetFixedMode(150).SetSortMode(DataGridViewColumnSortMode.Automatic);
            uiDataGridView1.AddColumn("剩余时间", "ResidueTime", 100, DataGridViewContentAlignment.MiddleCenter, true).SetFixedMode(180).SetSortMode(DataGridViewColumnSortMode.Automatic);
            // The remote-connection credential columns are hidden but kept bound, because the
            // Radmin handlers read domain, account, password and port from these cells instead of
            // from listData.
            uiDataGridView1.AddColumn("Radmin域名", "RadminDomain", 100, DataGridViewContentAlignment.MiddleCenter, true).Visible = false;
            uiDataGridView1.AddColumn("Radmin端口", "RadminPort", 100, DataGridViewContentAlignment.MiddleCenter, true).Visible = false;
            uiDataGridView1.AddColumn("Radmin账号", "RadminID", 100, DataGridViewContentAlignment.MiddleCenter, true).Visible = false;
            uiDataGridView1.AddColumn("Radmin密码", "RadminPwd", 100, DataGridViewContentAlignment.MiddleCenter, true).Visible = false;
            uiDataGridView1.AddColumn("向日葵ID", "OrayID", 100, DataGridViewContentAlignment.MiddleCenter, true).Visible = false;
            uiDataGridView1.AddColumn("向日葵密码", "OrayPwd", 100, DataGridViewContentAlignment.MiddleCenter, true).Visible = false;

            // Button columns have no data property; UseColumnTextForButtonValue makes every cell's
            // value the column Text, and CellClick switches on that text, so the Text strings "重启"
            // and "Radmin" must stay in step with the case labels there.
            DataGridViewButtonColumn colBtnRestart = (DataGridViewButtonColumn)uiDataGridView1.AddButtonColumn("重启", "", 100, true).SetFixedMode(50);
            colBtnRestart.Text = "重启";
            colBtnRestart.UseColumnTextForButtonValue = true;
            colBtnRestart.DefaultCellStyle.Font = actionFont;
            colBtnRestart.HeaderText = "";
            colBtnRestart.Resizable = DataGridViewTriState.False;

            DataGridViewButtonColumn colBtnRadmin = (DataGridViewButtonColumn)uiDataGridView1.AddButtonColumn("Radmin", "", 100, true).SetFixedMode(70);
            colBtnRadmin.Text = "Radmin";
            colBtnRadmin.UseColumnTextForButtonValue = true;
            colBtnRadmin.DefaultCellStyle.Font = actionFont;
            colBtnRadmin.HeaderText = "";
            colBtnRadmin.Resizable = DataGridViewTriState.False;

            // Cancellation is enabled, but the polling loop stops only through the IsDisposed
            // check in the completion handler.
            workRefreshData.WorkerSupportsCancellation = true;
            workRefreshData.DoWork += WorkRefreshData_DoWork;
            workRefreshData.RunWorkerCompleted += WorkRefreshData_RunWorkerCompleted;
        }

        /// <summary>
        /// Loads the order list before the base page initialization runs, which also starts the
        /// background polling on success.
        /// </summary>
        public override void Init()
        {
            GetData();
            base.Init();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The select-all box is cleared only on success, since the rebind replaces every row
            // and leaves all checkboxes unset.
            if (GetData())
            {
                chkSelectAll.Checked = false;
                UIMessageTipCommon.ShowOk("刷新成功");
            }
        }

        /// <summary>
        /// Returns true when the server call reports Code 0 and the grid is rebound; otherwise it
        /// shows the server message, leaves the current grid as it is and returns false.
        /// </summary>
        private bool GetData()
        {
            var res = GlobalAgent.GetOrder();
            if (res.Code == 0)
            {
                //绑定数据
                listData = res.Data;
                // Rebuilding the table on each refresh drops any unsaved checkbox state and
                // replaces the rows the polling handler updates.
                dtMain = DataTableCommon.ListToDataTable(listData);
                // Rows.Find in the completion handler depends on this key; setting it throws if
                // two orders share a CompID.
                dtMain.PrimaryKey = new DataColumn[] { dtMain.Columns["CompID"] };
                uiDataGridView1.DataSource = dtMain;

                // With no orders nothing is polled; the worker itself also returns early when
                // listData is empty.
                if (listData.Count > 0)
                {
                    // Pressing Refresh while a poll is pending must not start the worker again,
                    // since RunWorkerAsync throws on a busy worker; the running loop will pick up
                    // the new listData and dtMain when it completes.
                    if (!workRefreshData.IsBusy)
                        workRefreshData.RunWorkerAsync(false);//异步线程刷新列表
                }
                return true;
            }
            else
            {
                UIMessageTipCommon.ShowError(res.Message);
                return false;
            }
        }

        /// <summary>
        /// Draws 1-based row numbers into the row header, whose width is fixed at 38 pixels in the
        /// designer.
        /// </summary>
        private void uiDataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            SolidBrush brush = new SolidBrush(uiDataGridView1.RowHeadersDefaultCellStyle.ForeColor);
            int offsetValue = 11;//第10行的偏移值
            // RowIndex 9 is displayed as 10, the first two-digit number, so from there the text
            // starts 6 pixels from the left instead of 11 to keep it inside the header.
            if (e.RowIndex >= 9)//从第9行开始，底下的行号要向左偏移，不然显示会超出边界
            {
                offsetValue = 6;
            }
            e.Graphics.DrawString((e.RowIndex + 1).ToString(System.Globalization.CultureInfo.CurrentUICulture), uiDataGridView1.DefaultCellStyle.Font, brush, e.RowBounds.Location.X + offsetValue, e.RowBounds.Location.Y);
            brush.Dispose();
        }

        private void uiDataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Handles the per-row action buttons and starts remark editing; clicks on headers report a
        /// negative index and are ignored.
        /// </summary>
        private void uiDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            if (uiDataGridView1.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                // The button text read here is the column Text from the constructor, which picks
                // the action below.
                string buttonValue = (uiDataGridView1.CurrentCell as DataGridViewButtonCell).Value.ToString();
                string compID = ConvertService.ConvertToString(uiDataGridView1.Rows[e.RowIndex].Cells["机器编号"].Value);
                switch (buttonValue)
                {
                    // The power timestamp is written after the user confirms, whether or not the
                    // command succeeds, so a failed attempt also starts the 60-second wait.
                    case "开机":
                        {
                            if (!CheckPowerTime(compID))
                                return;
                            if (ShowAskDialog(string.Format("确定开机【{0}】？", compID)))
                            {
                                var response = GlobalAgent.Power(new string[] { compID }, 0);
                                if (response.Code == 0)
                                    UIMessageTipCommon.ShowOk("开机命令下发成功!");
                                else
                                    UIMessageTipCommon.ShowError("开机命令下发失败!");
                                dicLastPowerTime[compID] = DateTime.Now;
                            }
                            break;
                        }
                    // A machine whose status starts with a booting or restarting state is refused
                    // first, before the time check, so no timestamp is recorded for it.
                    case "重启":
                        {
                            string state = ConvertService.ConvertToString(uiDataGridView1.Rows[e.RowIndex].Cells["状态"].Value);
                            if (state.StartsWith("开机中") || state.StartsWith("重启中"))
                            {
                                UIMessageTipCommon.ShowError("机器正在启动，请稍后再试!");
                                return;
                            }
                            if (!CheckPowerTime(compID))
                                return;
                            if (ShowAskDialog(string.Format("确定重启【{0}】？", compID)))
                            {
                                // Sends code 1 for this single machine, the same code the batch
                                // restart sends.
                                var response = GlobalAgent.Power(new string[] { compID }, 1);
                                if (response.Code == 0)
                                    UIMessageTipCommon.ShowOk("重启命令下发成功!");
                                else
                                    UIMessageTipCommon.ShowError("重启命令下发失败!");
                                dicLastPowerTime[compID] = DateTime.Now;
                            }
                            break;
                        }
                    // All four connection values must be present and the port positive; a missing
                    // value or a port of 0 stops the connection with an error tip.
                    case "Radmin":
                        {
                            string domain = ConvertService.ConvertToString(uiDataGridView1.Rows[e.RowIndex].Cells["Radmin域名"].Value);
                            string adminAccount = ConvertService.ConvertToString(uiDataGridView1.Rows[e.RowIndex].Cells["Radmin账号"].Value);
                            string adminPassword = ConvertService.ConvertToString(uiDataGridView1.Rows[e.RowIndex].Cells["Radmin密码"].Value);
                            int port = ConvertService.ConvertToInt(uiDataGridView1.Rows[e.RowIndex].Cells["Radmin端口"].Value);
                            if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(adminAccount) || string.IsNullOrEmpty(adminPassword) || port <= 0)
                            {
                                UIMessageTipCommon.ShowError("连接失败，请联系客服!");
                                return;
                            }
                            // The connection is logged through ServerLog before MachineGeneric
                            // opens it.
                            ServerLog.InsertInvoke("远程连接", string.Format("Radmin账号:{0}", adminAccount), compID);
                            MachineGeneric.ConnectRadmin(domain, adminAccount, adminPassword, port, compID);
                            break;
                        }
                    case "向日葵":
                        {
                            break;
                        }
                }
            }
            else if (uiDataGridView1.Columns[e.ColumnIndex].Name == "备注")
            {
                // Remark cells are made writable only when clicked, and editing starts at once so
                // one click is enough to type.
                var cell = uiDataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ReadOnly = false;
                uiDataGridView1.CurrentCell = cell;
                uiDataGridView1.BeginEdit(true);
                // Keeps the underlying value, not the placeholder text shown by CellFormatting, so
                // CellEndEdit sends an update only when the text really changed.
                lastRemark = cell.Value.ToString();
            }
        }
        /// <summary>
        /// 检查电源时间，1分钟之内不能进行开关机操作
        /// </summary>
        /// <returns></returns>
        private bool CheckPowerTime(string compID)
        {
            if (dicLastPowerTime.ContainsKey(compID))
            {
                // The comparison uses >=, so exactly 60 seconds still counts as too soon; with a
                // command recorded at t, a check at t+59 s or t+60 s is refused and one at t+61 s
                // passes.
                if (dicLastPowerTime[compID].AddSeconds(60) >= DateTime.Now)
                {
                    UIMessageTipCommon.ShowError("请勿频繁操作!");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Colors the status and authorization cells by their text each time they paint; the
        /// selection color is set as well so the color stays when a row is selected.
        /// </summary>
        private void uiDataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0)
            {
                return;
            }
            if (uiDataGridView1.Columns[e.ColumnIndex].Name == "状态")
            {
                // Status texts not listed below keep the default cell colors.
                if (e.Value is string value)
                {
                    switch (value)
                    {
                        case "在线":
                            e.CellStyle.ForeColor = Color.Green;
                            e.CellStyle.SelectionForeColor = Color.Green;
                            break;
                        case "离线":
                        case "开机失败":
                        case "重启失败":
                            e.CellStyle.ForeColor = Color.Red;
                            e.CellStyle.SelectionForeColor = Color.Red;
                            break;
                        case "重装中":
                            e.CellStyle.ForeColor = Color.Blue;
                            e.CellStyle.SelectionForeColor = Color.Blue;
                            break;
                        case "开机中":
                            e.CellStyle.ForeColor = Color.FromArgb(0xff, 0x7f, 0x27);
                            e.CellStyle.SelectionForeColor = Color.FromArgb(0xff, 0x7f, 0x27);
                            break;
                        case "重启中":
                            e.CellStyle.ForeColor = Color.FromArgb(0xff, 0x7f, 0x27);
                            e.CellStyle.SelectionForeColor = Color.FromArgb(0xff, 0x7f, 0x27);
                            break;
                    }
                }
            }
            else if (uiDataGridView1.Columns[e.ColumnIndex].Name == "授权")
            {
                if (e.Value.ToString() == "被授权")
                {
                    e.CellStyle.ForeColor = Color.FromArgb(0xff, 0x80, 0x00);
                    e.CellStyle.SelectionForeColor = Color.FromArgb(0xff, 0x80, 0x00);
                }
            }
        }

        /// <summary>
        /// Changes only what is displayed: remaining time becomes readable text and an empty remark
        /// shows a hint, while dtMain keeps the raw values.
        /// </summary>
        private void uiDataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e == null || e.Value == null)
                return;
            if (uiDataGridView1.Columns[e.ColumnIndex].Name == "剩余时间")
            {
                // The value is a signed number of minutes; Duration makes the span positive so
                // overdue time prints without a minus sign.
                double totalMinute = Convert.ToDouble(e.Value);
                TimeSpan timeSpan = TimeSpan.FromMinutes(totalMinute).Duration();
                // For example 1500 gives 1 day 1 hour 0 minutes in green because TotalHours is 25;
                // 600 gives 0 days 10 hours 0 minutes in orange; -90 gives an overdue text of 0
                // days 1 hour 30 minutes in red; 0 also takes the overdue branch.
                if (totalMinute > 0)
                {
                    e.Value = string.Format("剩余:{0}天{1}小时{2}分钟", timeSpan.Days, timeSpan.Hours, timeSpan.Minutes);
                    if (timeSpan.TotalHours >= 24)
                    {
                        e.CellStyle.ForeColor = Color.Green;
                        e.CellStyle.SelectionForeColor = Color.Green;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = Color.FromArgb(0xff, 0x7f, 0x27);
                        e.CellStyle.SelectionForeColor = Color.FromArgb(0xff, 0x7f, 0x27);
                    }
                }
                else
                {
                    e.Value = string.Format("超期:{0}天{1}小时{2}分钟", timeSpan.Days, timeSpan.Hours, timeSpan.Minutes);
                    e.CellStyle.ForeColor = Color.Red;
                    e.CellStyle.SelectionForeColor = Color.Red;
                }
            }
            else if (uiDataGridView1.Columns[e.ColumnIndex].Name == "备注")
            {
                if (e.Value.ToString() == "")
                    e.Value = "点击输入备注";
            }
        }

        /// <summary>
        /// Writes every row's checkbox cell to match the header box, then commits any edit in
        /// progress so the grid shows the new values.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in uiDataGridView1.Rows)
            {
                row.Cells["选择"].Value = chkSelectAll.Checked;
            }
            uiDataGridView1.EndEdit();
        }

        /// <summary>
        /// Opens one remote session per checked row; a row with incomplete connection data gets its
        /// own error tip and is skipped while the rest still connect.
        /// </summary>
        private void btnMulitRadmin_Click(object sender, EventArgs e)
        {
            // Commits a checkbox edit still in progress, otherwise the last toggled box may not be
            // in its cell Value when the rows are read.
            uiDataGridView1.EndEdit();
            foreach (DataGridViewRow row in uiDataGridView1.Rows)
            {
                if (ConvertService.ConvertToBool(row.Cells["选择"].Value))
                {
                    string compID = ConvertService.ConvertToString(row.Cells["机器编号"].Value);
                    string domain = ConvertService.ConvertToString(row.Cells["Radmin域名"].Value);
                    string adminAccount = ConvertService.ConvertToString(row.Cells["Radmin账号"].Value);
                    string adminPassword = ConvertService.ConvertToString(row.Cells["Radmin密码"].Value);
                    int port = ConvertService.ConvertToInt(row.Cells["Radmin端口"].Value);
                    if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(adminAccount) || string.IsNullOrEmpty(adminPassword) || port <= 0)
                    {
                        UIMessageTipCommon.ShowError(string.Format("【{0}】连接失败，请联系客服!", compID));
                        continue;
                    }
                    ServerLog.InsertInvoke("远程连接", string.Format("Radmin账号:{0}", adminAccount), compID);
                    MachineGeneric.ConnectRadmin(domain, adminAccount, adminPassword, port, compID);
                }
            }
        }

        /// <summary>
        /// Gathers all checked machines that pass the 60-second limit and are not booting or
        /// restarting, then sends one power command for the whole list after a single confirmation.
        /// </summary>
        private void btnMuliteRestart_Click(object sender, EventArgs e)
        {
            uiDataGridView1.EndEdit();
            List<string> list = new List<string>();
            foreach (DataGridViewRow row in uiDataGridView1.Rows)
            {
                if (ConvertService.ConvertToBool(row.Cells["选择"].Value))
                {
                    string compID = ConvertService.ConvertToString(row.Cells["机器编号"].Value);
                    // Each throttled machine shows its own error tip and is dropped; when every
                    // checked machine is dropped nothing is asked or sent.
                    if (CheckPowerTime(compID))
                    {
                        string state = ConvertService.ConvertToString(row.Cells["状态"].Value);
                        if (!state.StartsWith("开机中") && !state.StartsWith("重启中"))
                            list.Add(compID);
                    }
                }
            }
            if (list.Count > 0)
            {
                if (!ShowAskDialog("确定重启选中的机器？"))
                    return;
                // Timestamps are recorded for the whole list before the request, so they apply
                // even if the command fails.
                for (int i = 0; i < list.Count; i++)
                {
                    dicLastPowerTime[list[i]] = DateTime.Now;
                }
                var response = GlobalAgent.Power(list.ToArray(), 1);
                if (response.Code == 0)
                    UIMessageTipCommon.ShowOk("重启命令下发成功!");
                else
                    UIMessageTipCommon.ShowError("重启命令下发失败!");
            }
        }

        /// <summary>
        /// 异步刷新数据
        /// </summary>
        private void WorkRefreshData_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Cancel)
                return;
            //false需要等待5s，true不等待
            if (!ConvertService.ConvertToBool(e.Argument))
                Thread.Sleep(5000);//休眠5s

            if (e.Cancel) return;
            // listData is checked after the wait because a Refresh during the sleep may have
            // replaced it.
            if (listData == null || listData.Count == 0) return;

            // An exception or a non-zero Code leaves e.Result null, so the completion handler
            // skips the merge but still schedules the next round.
            try
            {
                var response = GlobalAgent.GetOrderLimit();
                if (response.Code == 0)
                {
                    e.Result = response.Data;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 异步获取数据完成
        /// </summary>
        private void WorkRefreshData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Once the page is disposed the handler returns before restarting, which ends the
            // loop.
            if (IsDisposed)
                return;
            if (e.Cancelled)
            {
                return;
            }
            if (e.Result != null)
            {
                try
                {
                    foreach (var order in e.Result as List<Agent.Response.GetOrderResponse.OrderInfo>)
                    {
                        // An order is applied only when it exists in both listData and dtMain;
                        // orders unknown to the current list are ignored, so new machines appear
                        // only after a full GetData.
                        var item = listData.FirstOrDefault(m => m.CompID == order.CompID);//找到原始订单
                        var dr = dtMain.Rows.Find(order.CompID);//根据主键获取行，把行绑定到列表
                        if (dr != null && item != null)
                        {
                            // Only status, the Radmin account and password, the OrayID and
                            // remaining time are copied, each only when changed; other columns
                            // such as the Radmin domain and port keep the values from the last
                            // full load.
                            if (item.OnlineStateName != order.OnlineStateName)
                            {
                                item.OnlineStateName = order.OnlineStateName;
                                dr["OnlineStateName"] = order.OnlineStateName;
                            }
                            if (item.RadminID != order.RadminID)
                            {
                                item.RadminID = order.RadminID;
                                dr["RadminID"] = order.RadminID;
                            }
                            if (item.RadminPwd != order.RadminPwd)
                            {
                                item.RadminPwd = order.RadminPwd;
                                dr["RadminPwd"] = order.RadminPwd;
                            }
                            if (item.OrayID != order.OrayID)
                            {
                                item.OrayID = order.OrayID;
                                dr["OrayID"] = order.OrayID;
                            }
                            if (item.ResidueTime != order.ResidueTime)
                            {
                                item.ResidueTime = order.ResidueTime;
                                dr["ResidueTime"] = order.ResidueTime;
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            //递归继续获取数据
            workRefreshData.RunWorkerAsync(false);
        }



        /// <summary>
        /// Collects all checked machines, asks for a member in frmSelectVIP, confirms, then
        /// authorizes the whole list in one call.
        /// </summary>
        private void btnMuliteAuthAdd_Click(object sender, EventArgs e)
        {
            uiDataGridView1.EndEdit();
            List<string> list = new List<string>();
            foreach (DataGridViewRow row in uiDataGridView1.Rows)
            {
                if (ConvertService.ConvertToBool(row.Cells["选择"].Value))
                {
                    string compID = ConvertService.ConvertToString(row.Cells["机器编号"].Value);
                    string auth = ConvertService.ConvertToString(row.Cells["授权"].Value);
                    // One already authorized machine among the checked rows cancels the entire
                    // batch with a warning before anything is sent.
                    if (auth.StartsWith("被授权"))
                    {
                        ShowWarningDialog($"机器{compID}是授权机器，不能再次授权!");
                        return;
                    }
                    list.Add(compID);
                }
            }
            if (list.Count > 0)
            {
                using (frmSelectVIP frm = new frmSelectVIP())
                {
                    // Only a Yes result from the selection dialog continues; closing it any other
                    // way sends nothing.
                    if (frm.ShowDialog() == DialogResult.Yes)
                    {
                        if (!ShowAskDialog($"确定授权机器给会员{frm.AuthVIP}使用？"))
                            return;
                        var response = GlobalAgent.CompAuthAdd(list.ToArray(), frm.AuthVIP);
                        if (response.Code == 0)
                            UIMessageTipCommon.ShowOk("授权成功!");
                        else
                            UIMessageTipCommon.ShowError(response.Message, 2000);
                    }
                    frm.Close();
                }
            }
            else
                UIMessageTipCommon.ShowWarning("请选择要操作的记录");
        }

        /// <summary>
        /// Finishes the remark edit started in CellClick: the new text is sent to the server only
        /// when it differs from lastRemark, and a failure is reported in a tip while the edited
        /// text stays in the grid.
        /// </summary>
        private void uiDataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (uiDataGridView1.Columns[e.ColumnIndex].Name == "备注")
            {
                var row = uiDataGridView1.Rows[e.RowIndex];
                string currentRemark = row.Cells[e.ColumnIndex].Value.ToString();
                if (currentRemark != lastRemark)
                {
                    var response = GlobalAgent.ModifyRemark(row.Cells["机器编号"].Value.ToString(), currentRemark);
                    if (response.Code == 0)
                        UIMessageTipCommon.ShowOk("修改成功");
                    else
                        UIMessageTipCommon.ShowError("修改失败", 2000);
                }
            }
        }

    }
}
