/*
 * Collects a real name and ID number, prefilled from any stored certification info, and asks the
 * server for a certification link. The link is shown as a QR code in a modal frmCertifyCode. When
 * that dialog returns Yes, this form also closes with Yes, so a caller sees success only after the
 * server has confirmed the check.
 */
using ComputerLesseeClient.Agent.Response;
using ComputerLesseeClient.Class;
using Sunny.UI;
using System;

namespace ComputerLesseeClient.Forms
{
    public partial class frmCertify : UIForm
    {
        public frmCertify()
        {
            InitializeComponent();
        }

        private void frmCertify_Load(object sender, EventArgs e)
        {
            // Alipay is the only method offered, so it is selected on load.
            rdoAliPay.Checked = true;

            GetCertInfoResponse result = GlobalAgent.GetCertInfo();
            // On a non-zero code, or with no data, the boxes stay empty for manual entry.
            if (result.Code == 0)
            {
                if (result.Data != null)
                {
                    if (!string.IsNullOrEmpty(result.Data.CertName))
                    {
                        txtCertName.Text = result.Data.CertName;
                    }
                    if (!string.IsNullOrEmpty(result.Data.CertNo))
                    {
                        txtCertNo.Text = result.Data.CertNo;
                    }
                }
            }
        }

        private void btnGetCertUrl_Click(object sender, EventArgs e)
        {
            string certName = txtCertName.Text.Trim();
            string certNo = txtCertNo.Text.Trim();

            // Only 15 or 18 characters pass after trimming, so a 17-character entry is rejected
            // here without a server call.
            if (certName.Length == 0 || (certNo.Length != 15 && certNo.Length != 18))
            {
                UIMessageTipCommon.ShowError("请填写正确的真实姓名和身份证号码", 1500);
                return;
            }

            CertifyResponse result = GlobalAgent.Certify(certName, certNo);
            if (result.Code == 0)
            {
                if (result.Data != null)
                {
                    // The server returns a path that is appended to the base server address.
                    string url = GlobalObject.ServerUrl + result.Data.Url;

                    using (frmCertifyCode frm = new frmCertifyCode())
                    {
                        frm.Url = url;
                        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                        {
                            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                        }
                    }
                }
            }
            else
            {
                UIMessageTipCommon.ShowError(result.Message);
            }
        }
    }
}
