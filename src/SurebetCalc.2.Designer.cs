namespace DroppingOddsMonitor
{
    partial class SurebetCalc
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurebetCalc));
            this.textBoxStakeOverall = new System.Windows.Forms.TextBox();
            this.radioButton2way = new System.Windows.Forms.RadioButton();
            this.radioButton3way = new System.Windows.Forms.RadioButton();
            this.label01 = new System.Windows.Forms.Label();
            this.textboxOdd1 = new System.Windows.Forms.TextBox();
            this.textboxOddX = new System.Windows.Forms.TextBox();
            this.labelX = new System.Windows.Forms.Label();
            this.textboxOdd2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button1Calculate = new System.Windows.Forms.Button();
            this.textBoxStake1 = new System.Windows.Forms.TextBox();
            this.textBoxStakeX = new System.Windows.Forms.TextBox();
            this.textBoxStake2 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.radioButtonOverallStake = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonManualStake = new System.Windows.Forms.RadioButton();
            this.panelResultsInfo = new System.Windows.Forms.Panel();
            this.labelSurebetInfo = new System.Windows.Forms.Label();
            this.labelScore = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelResultsInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxStakeOverall
            // 
            this.textBoxStakeOverall.Location = new System.Drawing.Point(106, 5);
            this.textBoxStakeOverall.Name = "textBoxStakeOverall";
            this.textBoxStakeOverall.Size = new System.Drawing.Size(53, 20);
            this.textBoxStakeOverall.TabIndex = 0;
            this.textBoxStakeOverall.Text = "300";
            // 
            // radioButton2way
            // 
            this.radioButton2way.AutoSize = true;
            this.radioButton2way.Location = new System.Drawing.Point(59, 114);
            this.radioButton2way.Name = "radioButton2way";
            this.radioButton2way.Size = new System.Drawing.Size(74, 17);
            this.radioButton2way.TabIndex = 11;
            this.radioButton2way.Text = "2-way (12)";
            this.radioButton2way.UseVisualStyleBackColor = true;
            // 
            // radioButton3way
            // 
            this.radioButton3way.AutoSize = true;
            this.radioButton3way.Checked = true;
            this.radioButton3way.Location = new System.Drawing.Point(147, 114);
            this.radioButton3way.Name = "radioButton3way";
            this.radioButton3way.Size = new System.Drawing.Size(81, 17);
            this.radioButton3way.TabIndex = 12;
            this.radioButton3way.TabStop = true;
            this.radioButton3way.Text = "3 way (1X2)";
            this.radioButton3way.UseVisualStyleBackColor = true;
            this.radioButton3way.CheckedChanged += new System.EventHandler(this.radioButton3way_CheckedChanged);
            // 
            // label01
            // 
            this.label01.AutoSize = true;
            this.label01.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label01.Location = new System.Drawing.Point(6, 3);
            this.label01.Name = "label01";
            this.label01.Size = new System.Drawing.Size(21, 24);
            this.label01.TabIndex = 13;
            this.label01.Text = "1";
            this.label01.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // textboxOdd1
            // 
            this.textboxOdd1.Location = new System.Drawing.Point(6, 38);
            this.textboxOdd1.Name = "textboxOdd1";
            this.textboxOdd1.Size = new System.Drawing.Size(47, 20);
            this.textboxOdd1.TabIndex = 1;
            this.textboxOdd1.TextChanged += new System.EventHandler(this.textboxOdd_TextChanged);
            // 
            // textboxOddX
            // 
            this.textboxOddX.Location = new System.Drawing.Point(71, 38);
            this.textboxOddX.Name = "textboxOddX";
            this.textboxOddX.Size = new System.Drawing.Size(47, 20);
            this.textboxOddX.TabIndex = 2;
            this.textboxOddX.TextChanged += new System.EventHandler(this.textboxOdd_TextChanged);
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelX.Location = new System.Drawing.Point(71, 3);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(25, 24);
            this.labelX.TabIndex = 14;
            this.labelX.Text = "X";
            this.labelX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textboxOdd2
            // 
            this.textboxOdd2.Location = new System.Drawing.Point(137, 38);
            this.textboxOdd2.Name = "textboxOdd2";
            this.textboxOdd2.Size = new System.Drawing.Size(47, 20);
            this.textboxOdd2.TabIndex = 3;
            this.textboxOdd2.TextChanged += new System.EventHandler(this.textboxOdd_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(137, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 24);
            this.label6.TabIndex = 15;
            this.label6.Text = "2";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 182);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "odds";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 214);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "stake";
            // 
            // button1Calculate
            // 
            this.button1Calculate.Location = new System.Drawing.Point(175, 243);
            this.button1Calculate.Name = "button1Calculate";
            this.button1Calculate.Size = new System.Drawing.Size(75, 30);
            this.button1Calculate.TabIndex = 7;
            this.button1Calculate.Text = "Calculate";
            this.button1Calculate.UseVisualStyleBackColor = true;
            this.button1Calculate.Click += new System.EventHandler(this.button1Calculate_Click);
            // 
            // textBoxStake1
            // 
            this.textBoxStake1.Enabled = false;
            this.textBoxStake1.Location = new System.Drawing.Point(6, 70);
            this.textBoxStake1.Name = "textBoxStake1";
            this.textBoxStake1.Size = new System.Drawing.Size(47, 20);
            this.textBoxStake1.TabIndex = 4;
            // 
            // textBoxStakeX
            // 
            this.textBoxStakeX.Enabled = false;
            this.textBoxStakeX.Location = new System.Drawing.Point(71, 70);
            this.textBoxStakeX.Name = "textBoxStakeX";
            this.textBoxStakeX.Size = new System.Drawing.Size(47, 20);
            this.textBoxStakeX.TabIndex = 5;
            // 
            // textBoxStake2
            // 
            this.textBoxStake2.Enabled = false;
            this.textBoxStake2.Location = new System.Drawing.Point(137, 70);
            this.textBoxStake2.Name = "textBoxStake2";
            this.textBoxStake2.Size = new System.Drawing.Size(47, 20);
            this.textBoxStake2.TabIndex = 6;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Controls.Add(this.textBoxStake2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxStakeX, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxStake1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textboxOdd1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textboxOdd2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.textboxOddX, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelX, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label01, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(49, 137);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(201, 100);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // radioButtonOverallStake
            // 
            this.radioButtonOverallStake.AutoSize = true;
            this.radioButtonOverallStake.Checked = true;
            this.radioButtonOverallStake.Location = new System.Drawing.Point(13, 6);
            this.radioButtonOverallStake.Name = "radioButtonOverallStake";
            this.radioButtonOverallStake.Size = new System.Drawing.Size(87, 17);
            this.radioButtonOverallStake.TabIndex = 8;
            this.radioButtonOverallStake.TabStop = true;
            this.radioButtonOverallStake.Text = "Overall stake";
            this.radioButtonOverallStake.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radioButtonManualStake);
            this.panel1.Controls.Add(this.radioButtonOverallStake);
            this.panel1.Controls.Add(this.textBoxStakeOverall);
            this.panel1.Location = new System.Drawing.Point(49, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(201, 58);
            this.panel1.TabIndex = 10;
            // 
            // radioButtonManualStake
            // 
            this.radioButtonManualStake.AutoSize = true;
            this.radioButtonManualStake.Location = new System.Drawing.Point(14, 31);
            this.radioButtonManualStake.Name = "radioButtonManualStake";
            this.radioButtonManualStake.Size = new System.Drawing.Size(111, 17);
            this.radioButtonManualStake.TabIndex = 9;
            this.radioButtonManualStake.Text = "Stake for one side";
            this.radioButtonManualStake.UseVisualStyleBackColor = true;
            this.radioButtonManualStake.CheckedChanged += new System.EventHandler(this.radioButtonManualStake_CheckedChanged);
            // 
            // panelResultsInfo
            // 
            this.panelResultsInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelResultsInfo.Controls.Add(this.labelSurebetInfo);
            this.panelResultsInfo.Controls.Add(this.labelScore);
            this.panelResultsInfo.Controls.Add(this.pictureBox1);
            this.panelResultsInfo.Location = new System.Drawing.Point(17, 289);
            this.panelResultsInfo.Name = "panelResultsInfo";
            this.panelResultsInfo.Size = new System.Drawing.Size(233, 42);
            this.panelResultsInfo.TabIndex = 18;
            this.panelResultsInfo.Visible = false;
            // 
            // labelSurebetInfo
            // 
            this.labelSurebetInfo.AutoSize = true;
            this.labelSurebetInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelSurebetInfo.Location = new System.Drawing.Point(39, 3);
            this.labelSurebetInfo.Name = "labelSurebetInfo";
            this.labelSurebetInfo.Size = new System.Drawing.Size(76, 13);
            this.labelSurebetInfo.TabIndex = 19;
            this.labelSurebetInfo.Text = "Surebet info";
            // 
            // labelScore
            // 
            this.labelScore.AutoSize = true;
            this.labelScore.Location = new System.Drawing.Point(39, 21);
            this.labelScore.Name = "labelScore";
            this.labelScore.Size = new System.Drawing.Size(42, 13);
            this.labelScore.TabIndex = 20;
            this.labelScore.Text = "Results";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 31);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // SurebetCalc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(273, 337);
            this.Controls.Add(this.panelResultsInfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.button1Calculate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.radioButton3way);
            this.Controls.Add(this.radioButton2way);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SurebetCalc";
            this.Text = "Surebet calculator";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelResultsInfo.ResumeLayout(false);
            this.panelResultsInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxStakeOverall;
        private System.Windows.Forms.RadioButton radioButton2way;
        private System.Windows.Forms.RadioButton radioButton3way;
        private System.Windows.Forms.Label label01;
        private System.Windows.Forms.TextBox textboxOdd1;
        private System.Windows.Forms.TextBox textboxOddX;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.TextBox textboxOdd2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button1Calculate;
        private System.Windows.Forms.TextBox textBoxStake1;
        private System.Windows.Forms.TextBox textBoxStake2;
        private System.Windows.Forms.TextBox textBoxStakeX;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonManualStake;
        private System.Windows.Forms.RadioButton radioButtonOverallStake;
        private System.Windows.Forms.Panel panelResultsInfo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelScore;
        private System.Windows.Forms.Label labelSurebetInfo;
    }
}
