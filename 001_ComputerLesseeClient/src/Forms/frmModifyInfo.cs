/*
 * Edits the member's QQ, WeChat and AliNick contacts. Load copies them from GlobalObject and shows
 * null as empty. CheckData trims the three boxes and requires at least one to be non-empty. It
 * then sends all three to GlobalAgent.ModifyVIPInfo and writes them back to GlobalObject only when
 * the call returns code 0.
 */
using ComputerLesseeClient.Class;
using Sunny.UI;
using System;

namespace ComputerLesseeClient.Forms
{
    /// <summary>
    /// 修改联系方式（QQ、微信、旺旺/支付宝昵称），至少填写一种。
    /// </summary>
    public partial class frmModifyInfo : UIEditForm
    {
        public frmModifyInfo()
        {
            InitializeComponent();
        }

        private void frmModifyInfo_Load(object sender, EventArgs e)
        {
            txtQQ.Text = GlobalObject.QQ ?? "";
            txtWeChat.Text = GlobalObject.WeChat ?? "";
            txtAliNick.Text = GlobalObject.AliNick ?? "";
        }

        /// <summary>
        /// Called by the OK button; true closes the form with DialogResult.OK.
        /// </summary>
        protected override bool CheckData()
        {
            string qq = txtQQ.Text.Trim();
            string weChat = txtWeChat.Text.Trim();
            string aliNick = txtAliNick.Text.Trim();
            // Whitespace-only boxes count as empty; for example, a QQ of "  " trims to "".
            if (qq.Length == 0 && weChat.Length == 0 && aliNick.Length == 0)
            {
                UIMessageTipCommon.ShowError("请至少填写一种联系方式");
                return false;
            }

            // Blank fields are sent as empty strings.
            var response = GlobalAgent.ModifyVIPInfo(qq, weChat, aliNick);
            if (response.Code == 0)
            {
                GlobalObject.QQ = qq;
                GlobalObject.WeChat = weChat;
                GlobalObject.AliNick = aliNick;
                UIMessageTipCommon.ShowOk("修改成功");
                return true;
            }
            UIMessageTipCommon.ShowError(response.Message);
            return false;
        }
    }
}
