namespace ComputerLesseeClient.Forms
{
    partial class frmModifyInfo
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
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.txtQQ = new Sunny.UI.UITextBox();
            this.txtWeChat = new Sunny.UI.UITextBox();
            this.txtAliNick = new Sunny.UI.UITextBox();
            this.SuspendLayout();

            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel1.Location = new System.Drawing.Point(15, 58);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(135, 23);
            this.uiLabel1.TabIndex = 3;
            this.uiLabel1.Text = "QQ";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.txtQQ.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtQQ.FillColor = System.Drawing.Color.White;
            this.txtQQ.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtQQ.Location = new System.Drawing.Point(155, 55);
            this.txtQQ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtQQ.Maximum = 2147483647D;
            this.txtQQ.Minimum = -2147483648D;
            this.txtQQ.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Size = new System.Drawing.Size(230, 29);
            this.txtQQ.TabIndex = 0;
            this.txtQQ.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtQQ.Watermark = "请输入QQ号";

            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel2.Location = new System.Drawing.Point(15, 103);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(135, 23);
            this.uiLabel2.TabIndex = 4;
            this.uiLabel2.Text = "微信";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.txtWeChat.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtWeChat.FillColor = System.Drawing.Color.White;
            this.txtWeChat.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtWeChat.Location = new System.Drawing.Point(155, 100);
            this.txtWeChat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtWeChat.Maximum = 2147483647D;
            this.txtWeChat.Minimum = -2147483648D;
            this.txtWeChat.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtWeChat.Name = "txtWeChat";
            this.txtWeChat.Size = new System.Drawing.Size(230, 29);
            this.txtWeChat.TabIndex = 1;
            this.txtWeChat.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtWeChat.Watermark = "请输入微信号";

            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel3.Location = new System.Drawing.Point(15, 148);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(135, 23);
            this.uiLabel3.TabIndex = 5;
            this.uiLabel3.Text = "旺旺/支付宝昵称";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.txtAliNick.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAliNick.FillColor = System.Drawing.Color.White;
            this.txtAliNick.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtAliNick.Location = new System.Drawing.Point(155, 145);
            this.txtAliNick.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAliNick.Maximum = 2147483647D;
            this.txtAliNick.Minimum = -2147483648D;
            this.txtAliNick.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtAliNick.Name = "txtAliNick";
            this.txtAliNick.Size = new System.Drawing.Size(230, 29);
            this.txtAliNick.TabIndex = 2;
            this.txtAliNick.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtAliNick.Watermark = "请输入旺旺或支付宝昵称";

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(410, 250);
            this.Controls.Add(this.txtAliNick);
            this.Controls.Add(this.txtWeChat);
            this.Controls.Add(this.txtQQ);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.uiLabel1);
            this.Name = "frmModifyInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改联系方式";
            this.TextAlignment = System.Drawing.StringAlignment.Center;
            this.Load += new System.EventHandler(this.frmModifyInfo_Load);
            this.ResumeLayout(false);
        }

        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UITextBox txtQQ;
        private Sunny.UI.UITextBox txtWeChat;
        private Sunny.UI.UITextBox txtAliNick;
    }
}
