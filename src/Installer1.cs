using System.Collections;
using System.Configuration.Install;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace DroppingOddsMonitor
{
    [RunInstaller(true)]
    public partial class Installer1 : System.Configuration.Install.Installer
    {
        public Installer1()
            : base()
        {
            // Nazwy kontrolek i komponentów w tym kodzie muszę być zgodne z ich nazwami użytymi
            // w Projekcie instalacyjnym
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the install transaction commits. It launches selvinia.exe from the folder of
        /// the installed assembly, taken from the AssemblyPath context parameter.
        /// </summary>
        public override void Commit(IDictionary savedState)
        {
            // The base commit runs first, so the install is finished before the program starts. An
            // exception from Process.Start is not caught and leaves Commit.
            base.Commit(savedState);
            string path = System.Windows.Forms.Application.UserAppDataPath;
            Process.Start(Path.GetDirectoryName(Context.Parameters["AssemblyPath"]) + "\\selvinia.exe");    
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
