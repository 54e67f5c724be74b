/*
 * Installer picked up through RunInstaller. After the install is committed, it launches the
 * application executable from the folder where the installed assembly was placed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace DroppingOddsMonitor
{
    [RunInstaller(true)]
    public class Installer1 : Installer
    {
        private IContainer components;

        public Installer1()
        {
            InitializeComponent();
        }


        public override void Commit(System.Collections.IDictionary savedState)
        {
            base.Commit(savedState);
            
            string dataDirectory = Application.UserAppDataPath;

            // AssemblyPath is the installer context parameter holding the full path of the
            // installed assembly. Its directory plus the executable name gives the program to
            // start.
            Process.Start(Path.GetDirectoryName(Context.Parameters["AssemblyPath"]) + @"\selvinia.exe");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

    }
}
