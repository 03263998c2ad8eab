/*
 * Dialog that takes a registration key: the Register button hands the trimmed key to
 * RegHelper.register and either shows the registered state or reports the key invalid.
 */
using System;
using System.Windows.Forms;

namespace MyYouTube
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
        }

        // show that this copy is registered
        public void updateLicenseInfo()
        {
            this.licenseLabel.Text = "Registered copy. Thank you!";
            this.keyTextBox.Enabled = false;
            this.registerButton.Enabled = false;
        }

        private void onRegisterButtonClicked(object sender, EventArgs e)
        {
            // RegHelper answers yes with a multiple of 13; trimming drops spaces around the key.
            if (RegHelper.register(keyTextBox.Text.Trim()) % 13 == 0)
            {
                updateLicenseInfo();
            }
            else
            {
                this.licenseLabel.Text = "This registration key is not valid!";
            }
        }
    }
}
