using System;
using System.Reflection;
using System.Windows.Forms;
using MultiF63xxController.LocalizedStrings;

namespace MultiF63xxController
{
    /// <summary>
    /// About box: product, version and build, company and a description of the program.
    /// </summary>
    public partial class ConfigAboutBox : Form
    {
        /// <summary>
        /// The product name and version come from this program's assembly. productType stands in
        /// for the product name and description for the description text when those are empty.
        /// </summary>
        public ConfigAboutBox(string description, string productType)
        {
            InitializeComponent();
            InitializeLiterals();

            Assembly assembly = typeof(ConfigAboutBox).Assembly;
            AssemblyProductAttribute product =
                (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            lblProductName.Text = (product == null || product.Product.Length == 0) ? productType : product.Product;

            Version version = assembly.GetName().Version;
            lblVersion.Text = string.Format(SR.ConfigAboutBox_TxtVersion, version.ToString(2), version.Build);

            if (txtDescription.Text.Length == 0)
            {
                txtDescription.Text = description;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeLiterals()
        {
            this.Text = SR.ConfigAboutBox_Title;
            this.lblCompanyName.Text = SR.ConfigAboutBox_TxtCompanyName;
            this.txtDescription.Text = SR.ConfigAboutBox_TxtBoxDescription;
            this.btnOK.Text = SR.MainForm_OK;
        }
    }
}
