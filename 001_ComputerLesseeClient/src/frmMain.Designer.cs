namespace ComputerLesseeClient
{
    partial class frmMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lblVIPType = new Sunny.UI.UISymbolLabel();
            this.lblVIP = new Sunny.UI.UISymbolLabel();
            this.uiStyleManager1 = new Sunny.UI.UIStyleManager(this.components);
            this.btnComp = new Sunny.UI.UIHeaderButton();
            this.btnTour = new Sunny.UI.UIHeaderButton();
            this.btnPurchase = new Sunny.UI.UIHeaderButton();
            this.btnOrder = new Sunny.UI.UIHeaderButton();
            this.btnVIPInfo = new Sunny.UI.UIHeaderButton();
            this.btnExit = new Sunny.UI.UIHeaderButton();
            this.btnCertify = new Sunny.UI.UIHeaderButton();
            this.btnAuth = new Sunny.UI.UIHeaderButton();
            this.Header.SuspendLayout();
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.Header.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Header.Controls.Add(this.btnAuth);
            this.Header.Controls.Add(this.btnCertify);
            this.Header.Controls.Add(this.btnExit);
            this.Header.Controls.Add(this.btnVIPInfo);
            this.Header.Controls.Add(this.btnOrder);
            this.Header.Controls.Add(this.btnPurchase);
            this.Header.Controls.Add(this.btnTour);
            this.Header.Controls.Add(this.btnComp);
            this.Header.MenuStyle = Sunny.UI.UIMenuStyle.Custom;
            this.Header.Size = new System.Drawing.Size(1440, 110);
            this.Header.Style = Sunny.UI.UIStyle.Custom;
            // 
            // lblVIPType
            // 
            this.lblVIPType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVIPType.BackColor = System.Drawing.Color.Transparent;
            this.lblVIPType.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblVIPType.Location = new System.Drawing.Point(3, 869);
            this.lblVIPType.MinimumSize = new System.Drawing.Size(1, 1);
            this.lblVIPType.Name = "lblVIPType";
            this.lblVIPType.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.lblVIPType.Size = new System.Drawing.Size(162, 30);
            this.lblVIPType.Symbol = 61484;
            this.lblVIPType.TabIndex = 6;
            this.lblVIPType.Text = "正式会员";
            this.lblVIPType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVIP
            // 
            this.lblVIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVIP.BackColor = System.Drawing.Color.Transparent;
            this.lblVIP.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblVIP.Location = new System.Drawing.Point(3, 834);
            this.lblVIP.MinimumSize = new System.Drawing.Size(1, 1);
            this.lblVIP.Name = "lblVIP";
            this.lblVIP.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.lblVIP.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.lblVIP.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.lblVIP.Size = new System.Drawing.Size(162, 30);
            this.lblVIP.Symbol = 62141;
            this.lblVIP.TabIndex = 5;
            this.lblVIP.Text = "99999999999";
            this.lblVIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnComp
            // 
            this.btnComp.CircleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnComp.CircleHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnComp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnComp.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnComp.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnComp.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnComp.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnComp.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnComp.ForeColor = System.Drawing.Color.Black;
            this.btnComp.ForeHoverColor = System.Drawing.Color.Black;
            this.btnComp.ForePressColor = System.Drawing.Color.Black;
            this.btnComp.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnComp.Location = new System.Drawing.Point(16, 13);
            this.btnComp.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnComp.Name = "btnComp";
            this.btnComp.Padding = new System.Windows.Forms.Padding(0, 8, 0, 3);
            this.btnComp.Radius = 0;
            this.btnComp.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.btnComp.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.btnComp.ShowCircleHoverColor = true;
            this.btnComp.Size = new System.Drawing.Size(100, 88);
            this.btnComp.Style = Sunny.UI.UIStyle.Custom;
            this.btnComp.Symbol = 61704;
            this.btnComp.SymbolOffset = new System.Drawing.Point(2, 5);
            this.btnComp.TabIndex = 1;
            this.btnComp.Tag = "1";
            this.btnComp.Text = "设备管理";
            // 
            // btnTour
            // 
            this.btnTour.CircleColor = System.Drawing.Color.DarkGreen;
            this.btnTour.CircleHoverColor = System.Drawing.Color.DarkSeaGreen;
            this.btnTour.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTour.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnTour.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnTour.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnTour.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnTour.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnTour.ForeColor = System.Drawing.Color.Black;
            this.btnTour.ForeHoverColor = System.Drawing.Color.Black;
            this.btnTour.ForePressColor = System.Drawing.Color.Black;
            this.btnTour.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnTour.Location = new System.Drawing.Point(122, 13);
            this.btnTour.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnTour.Name = "btnTour";
            this.btnTour.Padding = new System.Windows.Forms.Padding(0, 8, 0, 3);
            this.btnTour.Radius = 0;
            this.btnTour.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.btnTour.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.btnTour.ShowCircleHoverColor = true;
            this.btnTour.Size = new System.Drawing.Size(100, 88);
            this.btnTour.Style = Sunny.UI.UIStyle.Custom;
            this.btnTour.Symbol = 61501;
            this.btnTour.SymbolOffset = new System.Drawing.Point(1, 4);
            this.btnTour.TabIndex = 2;
            this.btnTour.Tag = "2";
            this.btnTour.Text = "设备巡视";
            // 
            // btnPurchase
            // 
            this.btnPurchase.CircleColor = System.Drawing.Color.Red;
            this.btnPurchase.CircleHoverColor = System.Drawing.Color.LightCoral;
            this.btnPurchase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPurchase.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnPurchase.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnPurchase.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnPurchase.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnPurchase.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnPurchase.ForeColor = System.Drawing.Color.Black;
            this.btnPurchase.ForeHoverColor = System.Drawing.Color.Black;
            this.btnPurchase.ForePressColor = System.Drawing.Color.Black;
            this.btnPurchase.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnPurchase.Location = new System.Drawing.Point(228, 13);
            this.btnPurchase.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Padding = new System.Windows.Forms.Padding(0, 8, 0, 3);
            this.btnPurchase.Radius = 0;
            this.btnPurchase.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.btnPurchase.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.btnPurchase.ShowCircleHoverColor = true;
            this.btnPurchase.Size = new System.Drawing.Size(100, 88);
            this.btnPurchase.Style = Sunny.UI.UIStyle.Custom;
            this.btnPurchase.Symbol = 61783;
            this.btnPurchase.SymbolOffset = new System.Drawing.Point(2, 7);
            this.btnPurchase.TabIndex = 3;
            this.btnPurchase.Text = "自助下单";
            // 
            // btnOrder
            // 
            this.btnOrder.CircleColor = System.Drawing.Color.DodgerBlue;
            this.btnOrder.CircleHoverColor = System.Drawing.Color.LightSteelBlue;
            this.btnOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOrder.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnOrder.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnOrder.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnOrder.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnOrder.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnOrder.ForeColor = System.Drawing.Color.Black;
            this.btnOrder.ForeHoverColor = System.Drawing.Color.Black;
            this.btnOrder.ForePressColor = System.Drawing.Color.Black;
            this.btnOrder.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnOrder.Location = new System.Drawing.Point(334, 13);
            this.btnOrder.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Padding = new System.Windows.Forms.Padding(0, 8, 0, 3);
            this.btnOrder.Radius = 0;
            this.btnOrder.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.btnOrder.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.btnOrder.ShowCircleHoverColor = true;
            this.btnOrder.Size = new System.Drawing.Size(100, 88);
            this.btnOrder.Style = Sunny.UI.UIStyle.Custom;
            this.btnOrder.Symbol = 61474;
            this.btnOrder.SymbolOffset = new System.Drawing.Point(2, 5);
            this.btnOrder.TabIndex = 4;
            this.btnOrder.Text = "订单管理";
            // 
            // btnVIPInfo
            // 
            this.btnVIPInfo.CircleColor = System.Drawing.Color.BlueViolet;
            this.btnVIPInfo.CircleHoverColor = System.Drawing.Color.MediumPurple;
            this.btnVIPInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVIPInfo.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnVIPInfo.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnVIPInfo.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnVIPInfo.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnVIPInfo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnVIPInfo.ForeColor = System.Drawing.Color.Black;
            this.btnVIPInfo.ForeHoverColor = System.Drawing.Color.Black;
            this.btnVIPInfo.ForePressColor = System.Drawing.Color.Black;
            this.btnVIPInfo.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnVIPInfo.Location = new System.Drawing.Point(546, 13);
            this.btnVIPInfo.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnVIPInfo.Name = "btnVIPInfo";
            this.btnVIPInfo.Padding = new System.Windows.Forms.Padding(0, 8, 0, 3);
            this.btnVIPInfo.Radius = 0;
            this.btnVIPInfo.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.btnVIPInfo.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.btnVIPInfo.ShowCircleHoverColor = true;
            this.btnVIPInfo.Size = new System.Drawing.Size(100, 88);
            this.btnVIPInfo.Style = Sunny.UI.UIStyle.Custom;
            this.btnVIPInfo.Symbol = 61447;
            this.btnVIPInfo.SymbolOffset = new System.Drawing.Point(1, 2);
            this.btnVIPInfo.TabIndex = 6;
            this.btnVIPInfo.Tag = "5";
            this.btnVIPInfo.Text = "个人信息";
            // 
            // btnExit
            // 
            this.btnExit.CircleColor = System.Drawing.Color.Gray;
            this.btnExit.CircleHoverColor = System.Drawing.Color.DarkGray;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnExit.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnExit.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnExit.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnExit.ForeColor = System.Drawing.Color.Black;
            this.btnExit.ForeHoverColor = System.Drawing.Color.Black;
            this.btnExit.ForePressColor = System.Drawing.Color.Black;
            this.btnExit.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnExit.Location = new System.Drawing.Point(758, 13);
            this.btnExit.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Padding = new System.Windows.Forms.Padding(0, 8, 0, 3);
            this.btnExit.Radius = 0;
            this.btnExit.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.btnExit.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.btnExit.ShowCircleHoverColor = true;
            this.btnExit.Size = new System.Drawing.Size(100, 88);
            this.btnExit.Style = Sunny.UI.UIStyle.Custom;
            this.btnExit.Symbol = 61457;
            this.btnExit.SymbolOffset = new System.Drawing.Point(1, 3);
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "退出系统";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnCertify
            // 
            this.btnCertify.CircleColor = System.Drawing.Color.Blue;
            this.btnCertify.CircleHoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnCertify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCertify.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnCertify.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnCertify.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnCertify.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnCertify.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnCertify.ForeColor = System.Drawing.Color.Black;
            this.btnCertify.ForeHoverColor = System.Drawing.Color.Black;
            this.btnCertify.ForePressColor = System.Drawing.Color.Black;
            this.btnCertify.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnCertify.Location = new System.Drawing.Point(652, 13);
            this.btnCertify.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCertify.Name = "btnCertify";
            this.btnCertify.Padding = new System.Windows.Forms.Padding(0, 8, 0, 3);
            this.btnCertify.Radius = 0;
            this.btnCertify.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.btnCertify.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.btnCertify.ShowCircleHoverColor = true;
            this.btnCertify.Size = new System.Drawing.Size(100, 88);
            this.btnCertify.Style = Sunny.UI.UIStyle.Custom;
            this.btnCertify.Symbol = 262146;
            this.btnCertify.SymbolOffset = new System.Drawing.Point(1, 5);
            this.btnCertify.TabIndex = 7;
            this.btnCertify.Text = "实名认证";
            this.btnCertify.Click += new System.EventHandler(this.btnCertify_Click);
            // 
            // btnAuth
            // 
            this.btnAuth.CircleColor = System.Drawing.Color.Orchid;
            this.btnAuth.CircleHoverColor = System.Drawing.Color.Violet;
            this.btnAuth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAuth.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnAuth.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnAuth.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnAuth.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btnAuth.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnAuth.ForeColor = System.Drawing.Color.Black;
            this.btnAuth.ForeHoverColor = System.Drawing.Color.Black;
            this.btnAuth.ForePressColor = System.Drawing.Color.Black;
            this.btnAuth.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnAuth.Location = new System.Drawing.Point(440, 13);
            this.btnAuth.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnAuth.Name = "btnAuth";
            this.btnAuth.Padding = new System.Windows.Forms.Padding(0, 8, 0, 3);
            this.btnAuth.Radius = 0;
            this.btnAuth.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.btnAuth.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.btnAuth.ShowCircleHoverColor = true;
            this.btnAuth.Size = new System.Drawing.Size(100, 88);
            this.btnAuth.Style = Sunny.UI.UIStyle.Custom;
            this.btnAuth.Symbol = 61641;
            this.btnAuth.SymbolOffset = new System.Drawing.Point(1, 2);
            this.btnAuth.TabIndex = 5;
            this.btnAuth.Tag = "6";
            this.btnAuth.Text = "授权管理";
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1440, 900);
            this.Controls.Add(this.lblVIPType);
            this.Controls.Add(this.lblVIP);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "设备管理客户端";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this.lblVIP, 0);
            this.Controls.SetChildIndex(this.lblVIPType, 0);
            this.Header.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UISymbolLabel lblVIPType;
        private Sunny.UI.UISymbolLabel lblVIP;
        private Sunny.UI.UIStyleManager uiStyleManager1;
        private Sunny.UI.UIHeaderButton btnComp;
        private Sunny.UI.UIHeaderButton btnTour;
        private Sunny.UI.UIHeaderButton btnVIPInfo;
        private Sunny.UI.UIHeaderButton btnOrder;
        private Sunny.UI.UIHeaderButton btnPurchase;
        private Sunny.UI.UIHeaderButton btnExit;
        private Sunny.UI.UIHeaderButton btnCertify;
        private Sunny.UI.UIHeaderButton btnAuth;
    }
}
