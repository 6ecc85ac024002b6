/*
 * Asks for the account to authorize. OK trims the text, checks it with ValidateHelper.IsPhone and,
 * if it passes, stores it in AuthVIP. Cancel closes with DialogResult.Cancel and leaves AuthVIP
 * unset.
 */
using ComputerLesseeClient.Class;
using Sunny.UI;
using System;
using System.Windows.Forms;

namespace ComputerLesseeClient.Forms
{
    /// <summary>
    /// 选择被授权的会员：输入会员账号（手机号），确定后以 DialogResult.Yes 关闭。
    /// </summary>
    public partial class frmSelectVIP : UIForm
    {
        /// <summary>被授权的会员账号，确定后有值</summary>
        public string AuthVIP { get; set; }

        public frmSelectVIP()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string vip = txtVIP.Text.Trim();
            // An invalid value keeps the form open, with focus back in the box.
            if (!ValidateHelper.IsPhone(vip))
            {
                txtVIP.Focus();
                UIMessageTipCommon.ShowError("会员账号不正确!");
                return;
            }
            AuthVIP = vip;
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
