/*
 * Shows a small license window whose buttons open external payment pages in the shell or close the
 * form.
 */
using System;
using System.Diagnostics;
using System.Management;
using System.Security;
using System.Windows.Forms;

namespace DroppingOddsMonitor
{
    public partial class License_Form : Form
    {
        public License_Form()
        {
            InitializeComponent();
        }

        public License_Form(bool verifyButtonClicked)
        {
            InitializeComponent();
            this.verifyButtonClicked = verifyButtonClicked;
            // When the flag is true the OK button starts disabled.
            if (verifyButtonClicked)
            {
                button1_LicenseOK.Enabled = false;
            }
        }

        private void button1Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any failure to start the page is swallowed, so a click that can't open it does
            // nothing.
            try
            {
                System.Diagnostics.Process.Start("www.selvinia.wordpress.com/donation/");
            }
            catch { }
        }

        private void btnDonate_Click(object sender, EventArgs e)
        {
            // Unlike the link handler this call is not wrapped, so a failure to start propagates
            // to the caller.
            System.Diagnostics.Process.Start("http://selvinia.com/pricing/");
        }

        private void btnDemoMode_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
