using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MultiF63xxController.LocalizedStrings;
using Obsaro.Licensing;

namespace MultiF63xxController
{
    /// <summary>
    /// Shows the licence status of the product and lets the user deactivate the licence.
    /// Deactivating changes the ProductInfo passed in, so the caller sees an empty activation key
    /// after the dialog closes.
    /// </summary>
    public partial class LicenseDialog : Form
    {
        private ProductInfo _productInfo;

        /// <summary>
        /// productInfo is null on alpha and beta builds, whose licence is not checked; the dialog
        /// then shows the licence as not activated and offers no deactivation.
        /// </summary>
        public LicenseDialog(ProductInfo productInfo)
        {
            InitializeComponent();
            InitializeLiterals();
            _productInfo = productInfo;
            ShowLicenseStatus();
        }

        private void btnDeactivateLicense_Click(object sender, EventArgs e)
        {
            NewLicensing.Deactivate();
            _productInfo.ActivationKey = NewLicensing.ActivationKey;
            _productInfo.IsLicenseActivated = NewLicensing.LicenseIsValid;
            ShowLicenseStatus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ShowLicenseStatus()
        {
            bool activated = _productInfo != null && _productInfo.IsLicenseActivated;
            // The status texts are HTML: line breaks and list items become new lines, other tags
            // are dropped.
            string status = activated ? SR.MsgLicenseIsValid : SR.MsgDeactivated;
            status = Regex.Replace(status, "<br>|<li>", Environment.NewLine, RegexOptions.IgnoreCase);
            lblLicenseStatus.Text = Regex.Replace(status, "<[^>]*>", string.Empty);
            btnDeactivateLicense.Enabled = activated;
        }

        private void InitializeLiterals()
        {
            this.Text = SR.LicenseDialog_Title;
            this.grpLicenseInfo.Text = SR.LicenseDialog_GrpLicenseInfo;
            this.lblCurrentLicense.Text = SR.LicenseDialog_lblCurrentLicense;
            this.btnDeactivateLicense.Text = SR.LicenseDialog_btnDeactivateLicense;
            this.btnClose.Text = SR.MainForm_Close;
        }
    }
}
