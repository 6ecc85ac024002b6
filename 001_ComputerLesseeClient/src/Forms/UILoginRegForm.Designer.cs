namespace ComputerLesseeClient.Forms
{
    partial class UILoginRegForm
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
            this.pnlImage = new Sunny.UI.UIPanel();
            this.lblTitle = new Sunny.UI.UILabel();
            this.lblSubText = new Sunny.UI.UILabel();
            this.txtUser = new Sunny.UI.UITextBox();
            this.txtPassword = new Sunny.UI.UITextBox();
            this.btnLogin = new Sunny.UI.UIButton();
            this.btnReg = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            this.SuspendLayout();
            this.pnlImage.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.pnlImage.Location = new System.Drawing.Point(15, 50);
            this.pnlImage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlImage.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pnlImage.Size = new System.Drawing.Size(330, 280);
            this.pnlImage.Style = Sunny.UI.UIStyle.Custom;
            this.pnlImage.TabIndex = 7;
            this.pnlImage.Text = null;
            this.pnlImage.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(365, 50);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(270, 45);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "系统登录";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.lblSubText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblSubText.Location = new System.Drawing.Point(365, 95);
            this.lblSubText.Name = "lblSubText";
            this.lblSubText.Size = new System.Drawing.Size(270, 20);
            this.lblSubText.TabIndex = 6;
            this.lblSubText.Text = "1.0.0.0";
            this.lblSubText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.txtUser.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUser.EnterAsTab = true;
            this.txtUser.FillColor = System.Drawing.Color.White;
            this.txtUser.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtUser.Location = new System.Drawing.Point(385, 135);
            this.txtUser.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtUser.Maximum = 2147483647D;
            this.txtUser.Minimum = -2147483648D;
            this.txtUser.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(230, 29);
            this.txtUser.Symbol = 61447;
            this.txtUser.TabIndex = 0;
            this.txtUser.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUser.Watermark = "请输入账号";

            this.txtPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPassword.FillColor = System.Drawing.Color.White;
            this.txtPassword.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPassword.Location = new System.Drawing.Point(385, 180);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPassword.Maximum = 2147483647D;
            this.txtPassword.Minimum = -2147483648D;
            this.txtPassword.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(230, 29);
            this.txtPassword.Symbol = 126;
            this.txtPassword.TabIndex = 1;
            this.txtPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPassword.Watermark = "请输入密码";

            this.btnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogin.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnLogin.Location = new System.Drawing.Point(385, 230);
            this.btnLogin.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(230, 35);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);

            this.btnReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReg.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnReg.Location = new System.Drawing.Point(385, 280);
            this.btnReg.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(110, 35);
            this.btnReg.TabIndex = 3;
            this.btnReg.Text = "注册";
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);

            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnCancel.Location = new System.Drawing.Point(505, 280);
            this.btnCancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 35);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.AcceptButton = this.btnLogin;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(650, 350);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblSubText);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlImage);
            this.Name = "UILoginRegForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.TextAlignment = System.Drawing.StringAlignment.Center;
            this.ResumeLayout(false);
        }

        private Sunny.UI.UIPanel pnlImage;
        private Sunny.UI.UILabel lblTitle;
        private Sunny.UI.UILabel lblSubText;
        private Sunny.UI.UITextBox txtUser;
        private Sunny.UI.UITextBox txtPassword;
        private Sunny.UI.UIButton btnLogin;
        private Sunny.UI.UIButton btnReg;
        private Sunny.UI.UIButton btnCancel;
    }
}
