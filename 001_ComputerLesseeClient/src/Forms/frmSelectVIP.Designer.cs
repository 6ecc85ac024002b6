namespace ComputerLesseeClient.Forms
{
    partial class frmSelectVIP
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.txtVIP = new Sunny.UI.UITextBox();
            this.btnOK = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            this.SuspendLayout();

            this.uiLabel1.AutoSize = true;
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel1.Location = new System.Drawing.Point(20, 58);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(74, 21);
            this.uiLabel1.TabIndex = 3;
            this.uiLabel1.Text = "会员账号";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.txtVIP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtVIP.FillColor = System.Drawing.Color.White;
            this.txtVIP.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtVIP.Location = new System.Drawing.Point(100, 55);
            this.txtVIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtVIP.Maximum = 2147483647D;
            this.txtVIP.Minimum = -2147483648D;
            this.txtVIP.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtVIP.Name = "txtVIP";
            this.txtVIP.Size = new System.Drawing.Size(230, 29);
            this.txtVIP.Symbol = 57355;
            this.txtVIP.TabIndex = 0;
            this.txtVIP.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtVIP.Watermark = "请输入会员账号(手机号)";

            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnOK.Location = new System.Drawing.Point(100, 105);
            this.btnOK.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 35);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnCancel.Location = new System.Drawing.Point(230, 105);
            this.btnCancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtVIP);
            this.Controls.Add(this.uiLabel1);
            this.Name = "frmSelectVIP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "授权给会员";
            this.TextAlignment = System.Drawing.StringAlignment.Center;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox txtVIP;
        private Sunny.UI.UIButton btnOK;
        private Sunny.UI.UIButton btnCancel;
    }
}
