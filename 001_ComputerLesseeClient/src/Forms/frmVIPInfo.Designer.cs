namespace ComputerLesseeClient.Forms
{
    partial class frmVIPInfo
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
            this.lblVIP = new Sunny.UI.UILabel();
            this.lblUserName = new Sunny.UI.UILabel();
            this.lblStatus = new Sunny.UI.UILabel();
            this.lblPhone = new Sunny.UI.UILabel();
            this.lblQQ = new Sunny.UI.UILabel();
            this.lblWeChat = new Sunny.UI.UILabel();
            this.lblAliNick = new Sunny.UI.UILabel();
            this.lblVIPType = new Sunny.UI.UILabel();
            this.btnModify = new Sunny.UI.UISymbolButton();
            this.SuspendLayout();

            this.lblVIP.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblVIP.Location = new System.Drawing.Point(40, 30);
            this.lblVIP.Name = "lblVIP";
            this.lblVIP.Size = new System.Drawing.Size(500, 30);
            this.lblVIP.TabIndex = 1;
            this.lblVIP.Text = "会员账号：";
            this.lblVIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lblUserName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblUserName.Location = new System.Drawing.Point(40, 70);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(500, 30);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "会员名称：";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblStatus.Location = new System.Drawing.Point(40, 110);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(500, 30);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "会员状态：";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lblPhone.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblPhone.Location = new System.Drawing.Point(40, 150);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(500, 30);
            this.lblPhone.TabIndex = 4;
            this.lblPhone.Text = "手机号码：";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lblQQ.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblQQ.Location = new System.Drawing.Point(40, 190);
            this.lblQQ.Name = "lblQQ";
            this.lblQQ.Size = new System.Drawing.Size(500, 30);
            this.lblQQ.TabIndex = 5;
            this.lblQQ.Text = "QQ：";
            this.lblQQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lblWeChat.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblWeChat.Location = new System.Drawing.Point(40, 230);
            this.lblWeChat.Name = "lblWeChat";
            this.lblWeChat.Size = new System.Drawing.Size(500, 30);
            this.lblWeChat.TabIndex = 6;
            this.lblWeChat.Text = "微信：";
            this.lblWeChat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lblAliNick.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblAliNick.Location = new System.Drawing.Point(40, 270);
            this.lblAliNick.Name = "lblAliNick";
            this.lblAliNick.Size = new System.Drawing.Size(500, 30);
            this.lblAliNick.TabIndex = 7;
            this.lblAliNick.Text = "旺旺/支付宝昵称：";
            this.lblAliNick.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lblVIPType.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblVIPType.Location = new System.Drawing.Point(40, 310);
            this.lblVIPType.Name = "lblVIPType";
            this.lblVIPType.Size = new System.Drawing.Size(500, 30);
            this.lblVIPType.TabIndex = 8;
            this.lblVIPType.Text = "实名状态：";
            this.lblVIPType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.btnModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModify.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnModify.Location = new System.Drawing.Point(40, 360);
            this.btnModify.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(100, 35);
            this.btnModify.Style = Sunny.UI.UIStyle.Custom;
            this.btnModify.Symbol = 61508;
            this.btnModify.TabIndex = 0;
            this.btnModify.Text = "修改";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.lblVIPType);
            this.Controls.Add(this.lblAliNick);
            this.Controls.Add(this.lblWeChat);
            this.Controls.Add(this.lblQQ);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblVIP);
            this.Name = "frmVIPInfo";
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "个人信息";
            this.ResumeLayout(false);
        }

        private Sunny.UI.UILabel lblVIP;
        private Sunny.UI.UILabel lblUserName;
        private Sunny.UI.UILabel lblStatus;
        private Sunny.UI.UILabel lblPhone;
        private Sunny.UI.UILabel lblQQ;
        private Sunny.UI.UILabel lblWeChat;
        private Sunny.UI.UILabel lblAliNick;
        private Sunny.UI.UILabel lblVIPType;
        private Sunny.UI.UISymbolButton btnModify;
    }
}
