/*
 * Main header window that opens hosted pages from the header buttons, loads the member profile
 * into GlobalObject on Load, asks for contact details on Shown, and checks for updates on a timer.
 * Navigation works because each button's Tag matches the page id passed to AddPage. Closing asks
 * for confirmation once, whether it starts from the exit button or the window's own close.
 */
using CommonExtend;
using AutoUpdaterDotNET;
using ComputerLesseeClient.Agent.Response;
using ComputerLesseeClient.Class;
using ComputerLesseeClient.Entity;
using ComputerLesseeClient.Forms;
using Sunny.UI;
using System;
using System.Timers;
using System.Windows.Forms;

namespace ComputerLesseeClient
{
    public partial class frmMain : UIHeaderMainFrame
    {
        /// <summary>
        /// Periodic update-check timer, created and started in the constructor.
        /// </summary>
        private System.Timers.Timer timerAutoUpdate;

        public frmMain()
        {
            InitializeComponent();
            // Page ids 1, 2, 5 and 6 must equal the Tag strings of btnComp, btnTour, btnVIPInfo
            // and btnAuth, because btn_Click selects pages by Tag.
            this.AddPage(new frmComp(), 1);
            this.AddPage(new frmTour(), 2);
            this.AddPage(new frmVIPInfo(), 5);
            this.AddPage(new frmCompAuth(), 6);
            this.btnComp.Click += this.btn_Click;
            this.btnTour.Click += this.btn_Click;
            this.btnPurchase.Click += this.btn_Click;
            this.btnOrder.Click += this.btn_Click;
            this.btnVIPInfo.Click += this.btn_Click;
            this.btnAuth.Click += this.btn_Click;
            
            // Shows whatever GlobalObject.VIP holds at construction time, before frmMain_Load
            // fetches the profile.
            this.lblVIP.Text = GlobalObject.VIP;
            // 600000 ms is ten minutes. SynchronizingObject raises Elapsed on the form's UI
            // thread, so the handler can touch controls.
            this.timerAutoUpdate = new System.Timers.Timer()
            {
                Interval = 600000,
                SynchronizingObject = this
            };
            this.timerAutoUpdate.Elapsed += TimerAutoUpdate_Elapsed;
            this.timerAutoUpdate.Start();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            var response = GlobalAgent.GetVIPInfo();
            // Code 0 counts as success; any other code leaves GlobalObject unchanged and shows the
            // returned message.
            if (response.Code == 0)
            {
                GlobalObject.VIP = response.Data.VIP;
                GlobalObject.UserName = response.Data.UserName;
                // Status and VIPType arrive as integers and are cast straight to the enums.
                GlobalObject.Status = (VIPStatus)response.Data.Status;
                GlobalObject.Phone = response.Data.Phone;
                GlobalObject.QQ = response.Data.QQ;
                GlobalObject.WeChat = response.Data.WeChat;
                GlobalObject.AliNick = response.Data.AliNick;
                GlobalObject.VIPType = (VIPType)response.Data.VIPType;
                this.lblVIPType.Text = GlobalObject.VIPType.ToString();
            }
            else
            {
                UIMessageTipCommon.ShowError(response.Message);
            }

        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Runs only when QQ, WeChat and AliNick are all empty; the dialog opens with its
            // cancel button disabled.
            if (string.IsNullOrEmpty(GlobalObject.QQ) && string.IsNullOrEmpty(GlobalObject.WeChat) && string.IsNullOrEmpty(GlobalObject.AliNick))
            {
                using (var frmModifyInfo = new frmModifyInfo())
                {
                    frmModifyInfo.ButtonCancelEnabled = false;
                    frmModifyInfo.ShowDialog();
                }
            }
        }


        private void TimerAutoUpdate_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (!string.IsNullOrEmpty(GlobalObject.AutoUpadterUrl))
            {
                AutoUpdater.Start(GlobalObject.AutoUpadterUrl);
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            var btn = sender as UIHeaderButton;
            if (btn != null)
            {
                // Buttons with no Tag, such as btnPurchase and btnOrder, show the in-development
                // warning instead of opening a page.
                if (btn.Tag != null)
                {
                    this.SelectPage(btn.Tag.ConvertToInt());
                }
                else
                {
                    UIMessageTipCommon.ShowWarning("功能正在开发中，敬请期待!");
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (this.ShowAskDialog("确定退出系统？"))
            {
                // Application.Exit raises FormClosing with ApplicationExitCall, which
                // frmMain_FormClosing skips, so the question is not asked twice.
                Application.Exit();
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }
            // Every other close reason asks here, and answering no cancels the close.
            if (!this.ShowAskDialog("确定退出系统？"))
            {
                e.Cancel = true;
            }
        }

        private void btnCertify_Click(object sender, EventArgs e)
        {
            // Members already in the 已实名 state get a notice and no dialog.
            if(GlobalObject.VIPType == VIPType.已实名)
            {
                UIMessageTipCommon.ShowOk("您已实名!");
                return;
            }
            using (var frmCertify = new frmCertify())
            {
                frmCertify.ShowDialog();
            }
        }
    }
}
