namespace ComputerLesseeClient.Forms
{
    partial class frmCertifyCode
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.btnCertifySuccess = new Sunny.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            this.pictureBox1.Location = new System.Drawing.Point(3, 38);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(320, 320);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;

            this.uiLabel1.AutoSize = true;
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLabel1.Location = new System.Drawing.Point(3, 361);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(319, 42);
            this.uiLabel1.TabIndex = 2;
            this.uiLabel1.Text = "①使用支付宝扫描上方二维码进行认证!\r\n②支付宝认证通过后点击下方认证完成按钮!";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.btnCertifySuccess.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCertifySuccess.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnCertifySuccess.Location = new System.Drawing.Point(109, 416);
            this.btnCertifySuccess.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCertifySuccess.Name = "btnCertifySuccess";
            this.btnCertifySuccess.Size = new System.Drawing.Size(100, 35);
            this.btnCertifySuccess.TabIndex = 3;
            this.btnCertifySuccess.Text = "认证完成";
            this.btnCertifySuccess.Click += new System.EventHandler(this.btnCertifySuccess_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(327, 462);
            this.Controls.Add(this.btnCertifySuccess);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "frmCertifyCode";
            this.Text = "实名认证码";
            this.TextAlignment = System.Drawing.StringAlignment.Center;
            this.Load += new System.EventHandler(this.frmCertifyCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UIButton btnCertifySuccess;
    }
}
