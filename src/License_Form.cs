/*
 * Small license dialog. The OK and Close buttons both just close it, while the link and the donate
 * button open web addresses through the shell. The bool constructor stores its flag and, when the
 * flag is true, disables OK, leaving Close as the only button that dismisses the dialog.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace DroppingOddsMonitor
{
    public partial class License_Form : Form
    {
       
        public bool verifyButtonClicked;
       

        public License_Form()
        {

            InitializeComponent();
           
        }
        public License_Form(bool verifyButtonClicked)
        {
            InitializeComponent();
            this.verifyButtonClicked = verifyButtonClicked;
            if (verifyButtonClicked)
                button1_LicenseOK.Enabled = false;
        }
        private void button1Exit_Click(object sender, EventArgs e)
        {
            
            Close();
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           
            // A failure to launch the address is swallowed, so the dialog stays open and nothing
            // is shown.
            try
            {
                System.Diagnostics.Process.Start("www.selvinia.example/donation/");
            }
            catch
            {
               
            }
        }

        private void btnDonate_Click(object sender, EventArgs e)
        {
            Process.Start("http://selvinia.example/pricing/");
        }

        private void btnDemoMode_Click(object sender, EventArgs e)
        {
            Close();
        }
  
    }
}
