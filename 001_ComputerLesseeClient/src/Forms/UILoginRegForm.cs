using Sunny.UI;
using System;

namespace ComputerLesseeClient.Forms
{
    /// <summary>
    /// 登录窗体：账号、密码，登录、注册、取消。The left side is a blank placeholder where the
    /// original shows artwork.
    /// </summary>
    public partial class UILoginRegForm : UIForm
    {
        /// <summary>登录处理，返回 true 表示登录成功</summary>
        public delegate bool OnLoginHandle(string userName, string password);

        /// <summary>左侧图片</summary>
        public enum UILoginImage
        {
            Login4
        }

        /// <summary>点击登录时调用</summary>
        public event OnLoginHandle OnLogin;

        /// <summary>点击注册时触发</summary>
        public event EventHandler ButtonRegClick;

        public UILoginRegForm()
        {
            InitializeComponent();
        }

        /// <summary>标题</summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        /// <summary>副标题（版本号）</summary>
        public string SubText
        {
            get { return lblSubText.Text; }
            set { lblSubText.Text = value; }
        }

        /// <summary>左侧图片；no art here, the placeholder panel stays blank.</summary>
        public UILoginImage LoginImage { get; set; }

        /// <summary>OnLogin 返回 true 后为 true</summary>
        public bool IsLogin { get; set; }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Without a handler nobody can check the account, so the login fails.
            if (OnLogin != null && OnLogin(txtUser.Text, txtPassword.Text))
            {
                IsLogin = true;
                Close();
            }
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            ButtonRegClick?.Invoke(this, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            IsLogin = false;
            Close();
        }
    }
}
