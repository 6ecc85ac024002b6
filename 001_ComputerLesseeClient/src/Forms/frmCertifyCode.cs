/*
 * Shows the certification URL as a QR code. When the user says they are done, it asks the server
 * whether the check passed. Only a pass marks the user as certified and closes the dialog with
 * Yes.
 */
using ComputerLesseeClient.Agent.Response;
using ComputerLesseeClient.Class;
using ComputerLesseeClient.Entity;
using Sunny.UI;
using System;
using System.Drawing;

namespace ComputerLesseeClient.Forms
{
    public partial class frmCertifyCode : UIForm
    {
        public string Url { get; set; }

        public frmCertifyCode()
        {
            InitializeComponent();
        }

        private void frmCertifyCode_Load(object sender, EventArgs e)
        {
            // Url must be set before the form is shown, because it is read only here, on load.
            if (!string.IsNullOrEmpty(Url))
            {
                pictureBox1.Image = (Bitmap)QrCodeUtil.Encode(Url);
            }
        }

        private void btnCertifySuccess_Click(object sender, EventArgs e)
        {
            CertifyQueryResponse response = GlobalAgent.CertifyQuery();
            if(response.Code == 0 && response.Data != null && response.Data.Passed)
            {
                GlobalObject.VIPType = VIPType.已实名;
                UIMessageTipCommon.ShowOk("实名通过!");
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
            else
            {
                UIMessageTipCommon.ShowError("实名不通过!");
            }
        }
    }
}
