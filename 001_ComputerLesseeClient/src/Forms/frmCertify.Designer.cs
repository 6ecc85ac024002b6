namespace ComputerLesseeClient.Forms
{
    partial class frmCertify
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
            this.rdoAliPay = new Sunny.UI.UIRadioButton();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.txtCertName = new Sunny.UI.UITextBox();
            this.txtCertNo = new Sunny.UI.UITextBox();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.btnGetCertUrl = new Sunny.UI.UIButton();
            this.SuspendLayout();

            this.uiLabel1.AutoSize = true;
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel1.Location = new System.Drawing.Point(45, 59);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(74, 21);
            this.uiLabel1.TabIndex = 0;
            this.uiLabel1.Text = "认证方式";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.rdoAliPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdoAliPay.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.rdoAliPay.Location = new System.Drawing.Point(125, 59);
            this.rdoAliPay.MinimumSize = new System.Drawing.Size(1, 1);
            this.rdoAliPay.Name = "rdoAliPay";
            this.rdoAliPay.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rdoAliPay.Size = new System.Drawing.Size(73, 25);
            this.rdoAliPay.TabIndex = 1;
            this.rdoAliPay.Text = "支付宝";

            this.uiLabel2.AutoSize = true;
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel2.Location = new System.Drawing.Point(44, 112);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(74, 21);
            this.uiLabel2.TabIndex = 2;
            this.uiLabel2.Text = "真实姓名";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.txtCertName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCertName.FillColor = System.Drawing.Color.White;
            this.txtCertName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCertName.Location = new System.Drawing.Point(125, 109);
            this.txtCertName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCertName.Maximum = 2147483647D;
            this.txtCertName.Minimum = -2147483648D;
            this.txtCertName.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtCertName.Name = "txtCertName";
            this.txtCertName.Size = new System.Drawing.Size(260, 29);
            this.txtCertName.TabIndex = 3;
            this.txtCertName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;

            this.txtCertNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCertNo.FillColor = System.Drawing.Color.White;
            this.txtCertNo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCertNo.Location = new System.Drawing.Point(125, 163);
            this.txtCertNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCertNo.Maximum = 2147483647D;
            this.txtCertNo.Minimum = -2147483648D;
            this.txtCertNo.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtCertNo.Name = "txtCertNo";
            this.txtCertNo.Size = new System.Drawing.Size(260, 29);
            this.txtCertNo.TabIndex = 5;
            this.txtCertNo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;

            this.uiLabel3.AutoSize = true;
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel3.Location = new System.Drawing.Point(28, 166);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(90, 21);
            this.uiLabel3.TabIndex = 4;
            this.uiLabel3.Text = "身份证号码";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.btnGetCertUrl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetCertUrl.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnGetCertUrl.Location = new System.Drawing.Point(125, 217);
            this.btnGetCertUrl.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnGetCertUrl.Name = "btnGetCertUrl";
            this.btnGetCertUrl.Size = new System.Drawing.Size(181, 35);
            this.btnGetCertUrl.TabIndex = 6;
            this.btnGetCertUrl.Text = "获取实名认证码";
            this.btnGetCertUrl.Click += new System.EventHandler(this.btnGetCertUrl_Click);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(425, 279);
            this.Controls.Add(this.btnGetCertUrl);
            this.Controls.Add(this.txtCertNo);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.txtCertName);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.rdoAliPay);
            this.Controls.Add(this.uiLabel1);
            this.Name = "frmCertify";
            this.Text = "实名认证";
            this.TextAlignment = System.Drawing.StringAlignment.Center;
            this.Load += new System.EventHandler(this.frmCertify_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UIRadioButton rdoAliPay;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UITextBox txtCertName;
        private Sunny.UI.UITextBox txtCertNo;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UIButton btnGetCertUrl;
    }
}
