namespace ComputerLesseeClient.Forms
{
    partial class frmTour
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.uiFlowLayoutPanel1 = new Sunny.UI.UIFlowLayoutPanel();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.cboRemote = new Sunny.UI.UIComboboxEx();
            this.btnSet = new Sunny.UI.UIButton();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.cboResolution = new Sunny.UI.UIComboboxEx();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.cboQuality = new Sunny.UI.UIComboboxEx();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.cboInterval = new Sunny.UI.UIComboboxEx();
            this.cboSort = new Sunny.UI.UIComboboxEx();
            this.uiPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiFlowLayoutPanel1
            // 
            this.uiFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiFlowLayoutPanel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiFlowLayoutPanel1.Location = new System.Drawing.Point(0, 37);
            this.uiFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiFlowLayoutPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiFlowLayoutPanel1.Name = "uiFlowLayoutPanel1";
            this.uiFlowLayoutPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.uiFlowLayoutPanel1.Size = new System.Drawing.Size(959, 404);
            this.uiFlowLayoutPanel1.TabIndex = 0;
            this.uiFlowLayoutPanel1.Text = null;
            this.uiFlowLayoutPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.uiLabel5);
            this.uiPanel1.Controls.Add(this.cboRemote);
            this.uiPanel1.Controls.Add(this.btnSet);
            this.uiPanel1.Controls.Add(this.uiLabel4);
            this.uiPanel1.Controls.Add(this.cboResolution);
            this.uiPanel1.Controls.Add(this.uiLabel3);
            this.uiPanel1.Controls.Add(this.cboQuality);
            this.uiPanel1.Controls.Add(this.uiLabel2);
            this.uiPanel1.Controls.Add(this.uiLabel1);
            this.uiPanel1.Controls.Add(this.cboInterval);
            this.uiPanel1.Controls.Add(this.cboSort);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(959, 37);
            this.uiPanel1.TabIndex = 3;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel5
            // 
            this.uiLabel5.AutoSize = true;
            this.uiLabel5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel5.Location = new System.Drawing.Point(609, 6);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(74, 21);
            this.uiLabel5.TabIndex = 10;
            this.uiLabel5.Text = "默认远程";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboRemote
            // 
            this.cboRemote.BackColor = System.Drawing.Color.White;
            this.cboRemote.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboRemote.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cboRemote.FormattingEnabled = true;
            this.cboRemote.IntegralHeight = false;
            this.cboRemote.ItemSelectForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.cboRemote.Location = new System.Drawing.Point(689, 3);
            this.cboRemote.MaxDropDownItems = 6;
            this.cboRemote.Name = "cboRemote";
            this.cboRemote.Size = new System.Drawing.Size(104, 30);
            this.cboRemote.TabIndex = 9;
            // 
            // btnSet
            // 
            this.btnSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSet.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSet.Location = new System.Drawing.Point(799, 3);
            this.btnSet.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(100, 30);
            this.btnSet.TabIndex = 8;
            this.btnSet.Text = "应用设置";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // uiLabel4
            // 
            this.uiLabel4.AutoSize = true;
            this.uiLabel4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel4.Location = new System.Drawing.Point(433, 6);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(58, 21);
            this.uiLabel4.TabIndex = 7;
            this.uiLabel4.Text = "分辨率";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboResolution
            // 
            this.cboResolution.BackColor = System.Drawing.Color.White;
            this.cboResolution.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboResolution.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cboResolution.FormattingEnabled = true;
            this.cboResolution.IntegralHeight = false;
            this.cboResolution.ItemSelectForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.cboResolution.Location = new System.Drawing.Point(497, 3);
            this.cboResolution.MaxDropDownItems = 6;
            this.cboResolution.Name = "cboResolution";
            this.cboResolution.Size = new System.Drawing.Size(104, 30);
            this.cboResolution.TabIndex = 6;
            // 
            // uiLabel3
            // 
            this.uiLabel3.AutoSize = true;
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel3.Location = new System.Drawing.Point(329, 6);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(42, 21);
            this.uiLabel3.TabIndex = 5;
            this.uiLabel3.Text = "画质";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboQuality
            // 
            this.cboQuality.BackColor = System.Drawing.Color.White;
            this.cboQuality.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboQuality.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cboQuality.FormattingEnabled = true;
            this.cboQuality.IntegralHeight = false;
            this.cboQuality.ItemSelectForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.cboQuality.Location = new System.Drawing.Point(377, 3);
            this.cboQuality.MaxDropDownItems = 6;
            this.cboQuality.Name = "cboQuality";
            this.cboQuality.Size = new System.Drawing.Size(50, 30);
            this.cboQuality.TabIndex = 4;
            // 
            // uiLabel2
            // 
            this.uiLabel2.AutoSize = true;
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel2.Location = new System.Drawing.Point(2, 6);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(42, 21);
            this.uiLabel2.TabIndex = 3;
            this.uiLabel2.Text = "排序";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel1.Location = new System.Drawing.Point(167, 6);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(100, 21);
            this.uiLabel1.TabIndex = 2;
            this.uiLabel1.Text = "刷新间隔(秒)";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboInterval
            // 
            this.cboInterval.BackColor = System.Drawing.Color.White;
            this.cboInterval.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboInterval.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cboInterval.FormattingEnabled = true;
            this.cboInterval.IntegralHeight = false;
            this.cboInterval.ItemSelectForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.cboInterval.Location = new System.Drawing.Point(273, 3);
            this.cboInterval.MaxDropDownItems = 6;
            this.cboInterval.Name = "cboInterval";
            this.cboInterval.Size = new System.Drawing.Size(50, 30);
            this.cboInterval.TabIndex = 1;
            // 
            // cboSort
            // 
            this.cboSort.BackColor = System.Drawing.Color.White;
            this.cboSort.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboSort.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cboSort.FormattingEnabled = true;
            this.cboSort.IntegralHeight = false;
            this.cboSort.ItemSelectForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.cboSort.Location = new System.Drawing.Point(50, 3);
            this.cboSort.MaxDropDownItems = 6;
            this.cboSort.Name = "cboSort";
            this.cboSort.Size = new System.Drawing.Size(112, 30);
            this.cboSort.TabIndex = 0;
            // 
            // frmTour
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(959, 441);
            this.Controls.Add(this.uiFlowLayoutPanel1);
            this.Controls.Add(this.uiPanel1);
            this.Name = "frmTour";
            this.Text = "设备巡视";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTour_FormClosed);
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIFlowLayoutPanel uiFlowLayoutPanel1;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIComboboxEx cboSort;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UIComboboxEx cboQuality;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UIComboboxEx cboInterval;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UIComboboxEx cboResolution;
        private Sunny.UI.UIButton btnSet;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UIComboboxEx cboRemote;
    }
}
