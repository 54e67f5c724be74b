namespace DroppingOddsMonitor
{
    partial class License_Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(License_Form));
            this.panel1License = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1DonationText = new System.Windows.Forms.Label();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.btnDonate = new System.Windows.Forms.Button();
            this.btnDemoMode = new System.Windows.Forms.Button();
            this.button1_LicenseOK = new System.Windows.Forms.Button();
            this.errorProvider3 = new System.Windows.Forms.ErrorProvider(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.panel1License.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1License
            // 
            this.panel1License.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1License.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1License.Controls.Add(this.label2);
            this.panel1License.Controls.Add(this.groupBox1);
            this.panel1License.Controls.Add(this.btnDemoMode);
            this.panel1License.Controls.Add(this.button1_LicenseOK);
            this.panel1License.Location = new System.Drawing.Point(12, 11);
            this.panel1License.Name = "panel1License";
            this.panel1License.Size = new System.Drawing.Size(363, 316);
            this.panel1License.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1DonationText);
            this.groupBox1.Controls.Add(this.linkLabel3);
            this.groupBox1.Controls.Add(this.btnDonate);
            this.groupBox1.Location = new System.Drawing.Point(25, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(308, 157);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // label1DonationText
            // 
            this.label1DonationText.AutoEllipsis = true;
            this.label1DonationText.Location = new System.Drawing.Point(27, 16);
            this.label1DonationText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1DonationText.Name = "label1DonationText";
            this.label1DonationText.Size = new System.Drawing.Size(233, 20);
            this.label1DonationText.TabIndex = 6;
            this.label1DonationText.Text = "To extend your license go to payment page ";
            // 
            // linkLabel3
            // 
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Location = new System.Drawing.Point(87, 100);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(211, 13);
            this.linkLabel3.TabIndex = 9;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "www.selvinia.example/donation/";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // btnDonate
            // 
            this.btnDonate.Image = ((System.Drawing.Image)(resources.GetObject("btnDonate.Image")));
            this.btnDonate.Location = new System.Drawing.Point(5, 48);
            this.btnDonate.Name = "btnDonate";
            this.btnDonate.Size = new System.Drawing.Size(297, 34);
            this.btnDonate.TabIndex = 11;
            this.btnDonate.UseVisualStyleBackColor = true;
            this.btnDonate.Click += new System.EventHandler(this.btnDonate_Click);
            // 
            // btnDemoMode
            // 
            this.btnDemoMode.Image = global::DroppingOddsMonitor.Properties.Resources._36;
            this.btnDemoMode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDemoMode.Location = new System.Drawing.Point(258, 215);
            this.btnDemoMode.Name = "btnDemoMode";
            this.btnDemoMode.Size = new System.Drawing.Size(75, 23);
            this.btnDemoMode.TabIndex = 12;
            this.btnDemoMode.Text = "Close";
            this.btnDemoMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDemoMode.UseVisualStyleBackColor = true;
            this.btnDemoMode.Click += new System.EventHandler(this.btnDemoMode_Click);
            // 
            // button1_LicenseOK
            // 
            this.button1_LicenseOK.Location = new System.Drawing.Point(25, 215);
            this.button1_LicenseOK.Name = "button1_LicenseOK";
            this.button1_LicenseOK.Size = new System.Drawing.Size(75, 23);
            this.button1_LicenseOK.TabIndex = 10;
            this.button1_LicenseOK.Text = "OK";
            this.button1_LicenseOK.UseVisualStyleBackColor = true;
            this.button1_LicenseOK.Click += new System.EventHandler(this.button1Exit_Click);
            // 
            // errorProvider3
            // 
            this.errorProvider3.ContainerControl = this;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(52, 192);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(233, 20);
            this.label2.TabIndex = 14;
            this.label2.Text = "2. Just click button below:";
            this.label2.Visible = false;
            // 
            // License_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 340);
            this.Controls.Add(this.panel1License);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "License_Form";
            this.Text = "License Form";
            this.panel1License.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1License;
        private System.Windows.Forms.Button button1_LicenseOK;
        private System.Windows.Forms.ErrorProvider errorProvider3;
        private System.Windows.Forms.Label label1DonationText;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.Button btnDonate;
        private System.Windows.Forms.Button btnDemoMode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
    }
}
