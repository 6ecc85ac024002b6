/*
 * Loads the member's outgoing machine authorizations from GlobalAgent.GetCompAuth into the grid
 * and lets the user cancel the checked ones through GlobalAgent.CompAuthDel. Init, the refresh
 * button and a successful cancel all go through GetData. GetData replaces dtMain and rebinds it,
 * so every reload clears the checks. The cancel handler finds the check box and the hidden ID in
 * each grid row by header text, so it depends on the columns the constructor adds.
 */
using ComputerLesseeClient.Agent.Response;
using ComputerLesseeClient.Class;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ComputerLesseeClient.Forms
{
    /// <summary>
    /// 授权管理：列出本会员授权出去的机器，取消勾选的授权。
    /// </summary>
    public partial class frmCompAuth : UIPage
    {
        private DataTable dtMain;

        public frmCompAuth()
        {
            InitializeComponent();
            // Only the columns below are shown, whatever else the response carries.
            uiDataGridView1.AutoGenerateColumns = false;
            // Cells are looked up by these header texts ("选择", "ID").
            uiDataGridView1.AddCheckBoxColumn("选择", "Selected", 100, false).SetFixedMode(50);
            // Hidden, but the cancel handler reads each row's ID from this column.
            uiDataGridView1.AddColumn("ID", "ID", 100, DataGridViewContentAlignment.MiddleCenter, true).Visible = false;
            uiDataGridView1.AddColumn("机器编号", "CompID", 100, DataGridViewContentAlignment.MiddleCenter, true).SetSortMode(DataGridViewColumnSortMode.Automatic);
            uiDataGridView1.AddColumn("授权会员", "VIP", 100, DataGridViewContentAlignment.MiddleCenter, true).SetSortMode(DataGridViewColumnSortMode.Automatic);
            uiDataGridView1.AddColumn("授权时间", "CreateTime", 100, DataGridViewContentAlignment.MiddleCenter, true).SetSortMode(DataGridViewColumnSortMode.Automatic);
        }

        public override void Init()
        {
            GetData();
            base.Init();
        }

        private bool GetData()
        {
            GetCompAuthResponse res = GlobalAgent.GetCompAuth();
            // On a failed call the grid keeps showing its previous table, because DataSource is
            // not reassigned.
            if (res.Code != 0)
            {
                UIMessageTipCommon.ShowError(res.Message);
                return false;
            }
            // A null Data list is treated as no authorizations.
            dtMain = DataTableCommon.ListToDataTable(res.Data ?? new List<GetCompAuthResponse.CompAuthInfo>());
            // The check box column binds to Selected, which the response does not carry.
            if (!dtMain.Columns.Contains("Selected"))
            {
                dtMain.Columns.Add(new DataColumn("Selected", typeof(bool)) { DefaultValue = false });
            }
            // Every row starts unchecked, even when the response already carried a Selected value.
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["Selected"] = false;
            }
            uiDataGridView1.DataSource = dtMain;
            return true;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (GetData())
            {
                UIMessageTipCommon.ShowOk("刷新成功");
            }
        }

        private void btnAuthDel_Click(object sender, EventArgs e)
        {
            // Commits a check box that is still being edited.
            uiDataGridView1.EndEdit();
            List<int> ids = new List<int>();
            foreach (DataGridViewRow row in uiDataGridView1.Rows)
            {
                object selected = row.Cells["选择"].Value;
                // A null or DBNull cell counts as unchecked.
                if (selected is bool && (bool)selected)
                {
                    ids.Add(Convert.ToInt32(row.Cells["ID"].Value));
                }
            }
            // With nothing checked, the handler warns and sends no request.
            if (ids.Count == 0)
            {
                UIMessageTipCommon.ShowWarning("请选择要操作的记录");
                return;
            }
            if (!ShowAskDialog("确定取消选中的授权？"))
            {
                return;
            }
            var response = GlobalAgent.CompAuthDel(ids.ToArray());
            if (response.Code == 0)
            {
                UIMessageTipCommon.ShowOk("取消授权成功!");
                // Reloads so the cancelled rows drop out and the checks reset; a failed reload
                // shows its own error tip.
                GetData();
            }
            else
            {
                // On failure the checks stay as they were, so the user can try again.
                UIMessageTipCommon.ShowError(response.Message);
            }
        }
    }
}
