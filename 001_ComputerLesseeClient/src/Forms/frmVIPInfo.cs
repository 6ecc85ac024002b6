/*
 * Shows the signed-in member's profile as labels built from GlobalObject fields. FillData runs on
 * Init and again after frmModifyInfo closes with OK. By then that dialog has already stored the
 * new contacts in GlobalObject.
 */
using ComputerLesseeClient.Class;
using Sunny.UI;
using System;
using System.Windows.Forms;

namespace ComputerLesseeClient.Forms
{
    /// <summary>
    /// 个人信息：会员的账号、姓名、状态、手机、联系方式和实名状态，每次显示时刷新。
    /// </summary>
    public partial class frmVIPInfo : UIPage
    {
        public frmVIPInfo()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // Filled from GlobalObject before base.Init, so the page shows the current values.
            FillData();
            base.Init();
        }

        private void FillData()
        {
            lblVIP.Text = "会员账号：" + GlobalObject.VIP;
            lblUserName.Text = "会员名称：" + GlobalObject.UserName;
            // Status and VIPType appear as whatever their ToString returns.
            lblStatus.Text = "会员状态：" + GlobalObject.Status.ToString();
            lblPhone.Text = "手机号码：" + GlobalObject.Phone;
            lblQQ.Text = "QQ：" + GlobalObject.QQ;
            lblWeChat.Text = "微信：" + GlobalObject.WeChat;
            lblAliNick.Text = "旺旺/支付宝昵称：" + GlobalObject.AliNick;
            lblVIPType.Text = "实名状态：" + GlobalObject.VIPType.ToString();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            using (var frm = new frmModifyInfo())
            {
                // OK comes only from a successful save, so a cancelled dialog leaves the labels as
                // they were.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    FillData();
                }
            }
        }
    }
}
