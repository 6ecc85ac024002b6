namespace ComputerLesseeClient.Forms
{
    partial class frmReg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPhone = new Sunny.UI.UITextBox();
            this.txtCode = new Sunny.UI.UITextBox();
            this.btnSendCode = new Sunny.UI.UIButton();
            this.txtPwd = new Sunny.UI.UITextBox();
            this.txtRePwd = new Sunny.UI.UITextBox();
            this.chkUserAgreement = new Sunny.UI.UICheckBox();
            this.btnReg = new Sunny.UI.UIButton();
            this.uiLinkLabelAgreement = new Sunny.UI.UILinkLabel();
            this.SuspendLayout();
            // 
            // txtPhone
            // 
            this.txtPhone.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPhone.EnterAsTab = true;
            this.txtPhone.FillColor = System.Drawing.Color.White;
            this.txtPhone.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPhone.Location = new System.Drawing.Point(19, 50);
            this.txtPhone.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPhone.Maximum = 2147483647D;
            this.txtPhone.Minimum = -2147483648D;
            this.txtPhone.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(230, 29);
            this.txtPhone.Symbol = 57355;
            this.txtPhone.TabIndex = 0;
            this.txtPhone.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPhone.Watermark = "请输入手机号";
            // 
            // txtCode
            // 
            this.txtCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCode.EnterAsTab = true;
            this.txtCode.FillColor = System.Drawing.Color.White;
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCode.Location = new System.Drawing.Point(19, 94);
            this.txtCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCode.Maximum = 2147483647D;
            this.txtCode.Minimum = -2147483648D;
            this.txtCode.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(122, 29);
            this.txtCode.Symbol = 362637;
            this.txtCode.TabIndex = 2;
            this.txtCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCode.Watermark = "短信验证码";
            // 
            // btnSendCode
            // 
            this.btnSendCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSendCode.Location = new System.Drawing.Point(149, 91);
            this.btnSendCode.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSendCode.Name = "btnSendCode";
            this.btnSendCode.Size = new System.Drawing.Size(100, 35);
            this.btnSendCode.TabIndex = 1;
            this.btnSendCode.Text = "发送验证码";
            this.btnSendCode.Click += new System.EventHandler(this.btnSendCode_Click);
            // 
            // txtPwd
            // 
            this.txtPwd.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPwd.EnterAsTab = true;
            this.txtPwd.FillColor = System.Drawing.Color.White;
            this.txtPwd.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPwd.Location = new System.Drawing.Point(19, 134);
            this.txtPwd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPwd.Maximum = 2147483647D;
            this.txtPwd.Minimum = -2147483648D;
            this.txtPwd.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(230, 29);
            this.txtPwd.Symbol = 126;
            this.txtPwd.TabIndex = 3;
            this.txtPwd.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPwd.Watermark = "请输入密码";
            // 
            // txtRePwd
            // 
            this.txtRePwd.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtRePwd.EnterAsTab = true;
            this.txtRePwd.FillColor = System.Drawing.Color.White;
            this.txtRePwd.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtRePwd.Location = new System.Drawing.Point(19, 173);
            this.txtRePwd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtRePwd.Maximum = 2147483647D;
            this.txtRePwd.Minimum = -2147483648D;
            this.txtRePwd.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtRePwd.Name = "txtRePwd";
            this.txtRePwd.PasswordChar = '*';
            this.txtRePwd.Size = new System.Drawing.Size(230, 29);
            this.txtRePwd.Symbol = 126;
            this.txtRePwd.TabIndex = 4;
            this.txtRePwd.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtRePwd.Watermark = "请重复输入密码";
            // 
            // chkUserAgreement
            // 
            this.chkUserAgreement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkUserAgreement.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.chkUserAgreement.Location = new System.Drawing.Point(19, 214);
            this.chkUserAgreement.MinimumSize = new System.Drawing.Size(1, 1);
            this.chkUserAgreement.Name = "chkUserAgreement";
            this.chkUserAgreement.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.chkUserAgreement.Size = new System.Drawing.Size(57, 25);
            this.chkUserAgreement.TabIndex = 5;
            this.chkUserAgreement.Text = "同意";
            // 
            // btnReg
            // 
            this.btnReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReg.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnReg.Location = new System.Drawing.Point(19, 245);
            this.btnReg.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(230, 35);
            this.btnReg.TabIndex = 6;
            this.btnReg.Text = "立即注册";
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // uiLinkLabelAgreement
            // 
            this.uiLinkLabelAgreement.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.uiLinkLabelAgreement.AutoSize = true;
            this.uiLinkLabelAgreement.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLinkLabelAgreement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.uiLinkLabelAgreement.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.uiLinkLabelAgreement.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.uiLinkLabelAgreement.Location = new System.Drawing.Point(79, 215);
            this.uiLinkLabelAgreement.Name = "uiLinkLabelAgreement";
            this.uiLinkLabelAgreement.Size = new System.Drawing.Size(170, 21);
            this.uiLinkLabelAgreement.Style = Sunny.UI.UIStyle.Custom;
            this.uiLinkLabelAgreement.TabIndex = 9;
            this.uiLinkLabelAgreement.TabStop = true;
            this.uiLinkLabelAgreement.Text = "《租机会员服务条款》";
            this.uiLinkLabelAgreement.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.uiLinkLabelAgreement.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uiLinkLabel1_LinkClicked);
            // 
            // frmReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(265, 289);
            this.Controls.Add(this.uiLinkLabelAgreement);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.chkUserAgreement);
            this.Controls.Add(this.txtRePwd);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.btnSendCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtPhone);
            this.Name = "frmReg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注册";
            this.Load += new System.EventHandler(this.frmReg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Sunny.UI.UITextBox txtPhone;
        private Sunny.UI.UITextBox txtCode;
        private Sunny.UI.UIButton btnSendCode;
        private Sunny.UI.UITextBox txtPwd;
        private Sunny.UI.UITextBox txtRePwd;
        private Sunny.UI.UICheckBox chkUserAgreement;
        private Sunny.UI.UIButton btnReg;
        private Sunny.UI.UILinkLabel uiLinkLabelAgreement;
    }
}
