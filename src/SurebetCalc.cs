/*
 * Spreads money over the outcomes of a 2-way or 3-way bet so that every outcome pays the same,
 * then reports the profit or loss. The constructor fills one odd from an odds-drop string and sets
 * the mode, and the radio handlers enable the X and side-stake boxes to fit that mode. On
 * Calculate, the inputs are parsed into the fields and the stakes are derived from either the
 * overall stake or one side stake. The result panel then stays shown until an odd is edited.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DroppingOddsMonitor.Properties;

namespace DroppingOddsMonitor
{
    public partial class SurebetCalc : Form
    {
        private double odd1=0;
        private double odd2=0;
        private double oddX=0;
        private double stake1=0;
        private double stake2=0;
        private double stakeX=0;
        private double stakeOverall=0;
        private double balance = 0;
        private double percentage = 0;
        

        /// <summary>
        /// The text after the first Consts.arrowRight goes into the odd box picked by oddType ('1',
        /// '2' or 'X'); any other oddType fills no box.
        /// </summary>
        public SurebetCalc(string oddDrop, bool threeWayEvent, char oddType)
        {
            InitializeComponent();
            textBoxStakeOverall.Text = Settings.Default.OverallStake.ToString();
            
            //For String oddDrop.. I take only second value after '->'
            string[] full = oddDrop.Split(new string[] { Consts.arrowRight.ToString() }, StringSplitOptions.None);
            try
            {
                // With no arrow, Split returns one element and full[1] throws; the catch logs this
                // and the odd boxes stay unchanged.
                oddDrop = full[1];
                //Set odd depend on which was clicked
                switch (oddType)
                {
                    case '1':
                        {
                            textboxOdd1.Text=oddDrop;
                            break;
                        }
                    case '2':
                        {
                            textboxOdd2.Text = oddDrop;
                            break;
                        }
                    case 'X':
                        {
                            textboxOddX.Text = oddDrop;
                            break;
                        }
                    default:
                        { 
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                LogTool.logAnAction("SurebetCalc" + ex.Message);
            }
            
            //set 2-way or 3 way event
            if (threeWayEvent)
            {
                // The designer starts with 3-way checked, so only the 2-way branch fires
                // radioButton3way_CheckedChanged, which disables the X boxes.
                radioButton3way.Checked = true;
                radioButton2way.Checked = false;
            }
            else
            {
                radioButton3way.Checked = false;
                radioButton2way.Checked = true;
            }

        }

        /// <summary>
        /// value is written before its sign is checked, so a zero or negative entry still lands in
        /// the field while false is returned. The error icon is set only when
        /// throwWarningIfNotSucceed is true.
        /// </summary>
        private bool tryToParseDoubleValue(Control control, ref double value, bool throwWarningIfNotSucceed)
        {
            try
            {
                value = (double) helper.convertStringToDouble(control.Text);
                if (value > 0)
                    return true;
                else
                    throw new Exception("Value must be positive");
            }
            catch (Exception)
            {
                if (throwWarningIfNotSucceed)
                {
                    errorProvider1.Clear();
                    errorProvider1.SetError(control, "Incorrect numeric data");
                }
                return false;
            }
        }

        private void button1Calculate_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            panelResultsInfo.Visible = false;
            // Without this reset, a stake left from the previous run could be taken as the base by
            // the stake1 > 0 tests below.
            stake1 = stake2 = stakeX = stakeOverall = balance = percentage = 0;
            if (!tryToParseDoubleValue(textboxOdd1, ref odd1, true))
                return;
            if (!tryToParseDoubleValue(textboxOdd2, ref odd2, true))
                return;
            
            if(textboxOddX.Enabled)
                if (!tryToParseDoubleValue(textboxOddX, ref oddX, true))
                    return;

            if (radioButtonOverallStake.Checked)
            {
                if (!tryToParseDoubleValue(textBoxStakeOverall, ref stakeOverall, true))
                    return;

                // The overall stake is saved to the settings, so the next form opens with it.
                Settings.Default.OverallStake = stakeOverall;
                helper.SaveSettingsAndGlobalData();
            }
            else
            {
                // A stake box the user edited since the last calculation is the base: the stakes
                // that calculation wrote in the other boxes are cleared.
                if (textBoxStake1.Modified || textBoxStake2.Modified || textBoxStakeX.Modified)
                    foreach (TextBox stakeBox in new[] { textBoxStake1, textBoxStake2, textBoxStakeX })
                        if (!stakeBox.Modified)
                            stakeBox.Text = "";
                // The first side stake that parses as positive becomes the base, tried in the
                // order 1, 2, then X in 3-way mode. Later boxes are not parsed and stay at 0.
                if (!tryToParseDoubleValue(textBoxStake1, ref stake1, false))
                    if(!tryToParseDoubleValue(textBoxStake2, ref stake2, false))
                        if (textboxOddX.Enabled)
                        {
                            if (!tryToParseDoubleValue(textBoxStakeX, ref stakeX, false))
                            {
                                errorProvider1.Clear();
                                errorProvider1.SetError(button1Calculate, "Enter a stake for any odd");
                                return;
                            }
                        }
                        else
                        {
                            errorProvider1.Clear();
                            errorProvider1.SetError(button1Calculate, "Enter a stake for any odd");
                            return;
                        }
            }

            if (radioButton2way.Checked)
            {
                // stake1 = odd2·S/(odd1+odd2) makes stake1·odd1 equal stake2·odd2. For example,
                // odds 2.1 and 2.1 with 300 give 150 each, which pays 315.
                if (radioButtonOverallStake.Checked)
                {
                    //Calc stakes
                    stake1 = odd2 * stakeOverall / (odd1 + odd2);
                    stake2 = stakeOverall - stake1;
                }
                else
                {
                    // The missing side gets the stake with the same payout; for example, stake1
                    // 100 at 2.0 with odd2 2.5 gives stake2 80.
                    if(stake1>0)
                        stake2 = odd1*stake1/odd2;
                    else if(stake2 >0)
                        stake1 = odd2 * stake2 / odd1;
                    stakeOverall = stake1 + stake2;
                }

            }
            else
            {
                //Calculate stakes here
                if (radioButtonOverallStake.Checked)
                {
                    // This makes stake1·odd1, stake2·odd2 and stakeX·oddX equal while the stakes
                    // sum to S. For example, odds 3, 3, 3 with 300 give 100 each.
                    stake2 = stakeOverall/(odd2/odd1+1+odd2/oddX);
                    stake1 = odd2*stake2/odd1;
                    stakeX = odd2*stake2/oddX;
                }
                else
                {
                    if (stake1 > 0)
                    {
                        stake2 = odd1*stake1/odd2;
                        stakeX = odd1*stake1/oddX;
                        
                    }
                    else if (stake2 > 0)
                    {
                        stake1 = odd2*stake2/odd1;
                        stakeX = odd2*stake2/oddX;
                    }
                    else if (stakeX > 0)
                    {
                        stake1 = oddX*stakeX/odd1;
                        stake2 = oddX*stakeX/odd2;
                    }
                    stakeOverall = stake1 + stake2 + stakeX;
                }

                // Only 3-way mode writes the X stake; in 2-way that box keeps its text and is
                // disabled.
                textBoxStakeX.Text = stakeX.ToString("0.00");
                
            }
            
            textBoxStake1.Text = stake1.ToString("0.00");
            textBoxStake2.Text = stake2.ToString("0.00");
            // Mono keeps Modified when Text is set, so the written stakes count as not edited.
            textBoxStake1.Modified = textBoxStake2.Modified = textBoxStakeX.Modified = false;
            // Every outcome pays stake1·odd1, so balance is that payout minus the total stake.
            // With odds 2.1/2.1 and 300 it is 15, or 5%. Odds 3/3/3 give 0, which is reported as
            // not a surebet because the test is strictly above zero.
            balance = (stake1*odd1) - stakeOverall;
            percentage = (balance/stakeOverall)*100;

            if (balance > 0)
            {
                labelSurebetInfo.ForeColor = Color.Green;
                labelSurebetInfo.Text = "Surebet with " + percentage.ToString("0.00") + "% profit";
                labelScore.Text = "Sure income is  " +balance.ToString("0.00");
            }
            else
            {
                labelSurebetInfo.ForeColor = Color.Red;
                labelSurebetInfo.Text = "Not a surebet! (Arb " + percentage.ToString("0.00") + "% )";
                labelScore.Text = "Money loss is " + balance.ToString("0.00");
            }

            panelResultsInfo.Visible = true;
             
        }

        /// <summary>
        /// The X stake box is enabled only in manual stake mode, because overall mode computes
        /// every stake.
        /// </summary>
        private void radioButton3way_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3way.Checked)
            {
                labelX.Enabled = textboxOddX.Enabled = true;
                if(!radioButtonOverallStake.Checked)
                    textBoxStakeX.Enabled = true;
            }
            else
            {
                labelX.Enabled = textboxOddX.Enabled = textBoxStakeX.Enabled=false;
            }
        }

        /// <summary>
        /// Both stake radio buttons sit in panel1, so choosing Overall stake unchecks this one and
        /// runs this handler, which disables every side stake box.
        /// </summary>
        private void radioButtonManualStake_CheckedChanged(object sender, EventArgs e)
        {
           
            if (radioButtonManualStake.Checked)
            {
                textBoxStake1.Enabled = textBoxStake2.Enabled = true;
                if(radioButton3way.Checked)
                    textBoxStakeX.Enabled = true;
            }
            else
            {
                textBoxStake1.Enabled = textBoxStake2.Enabled = textBoxStakeX.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to all three odd boxes, so editing any odd hides a result computed from the old
        /// odds.
        /// </summary>
        private void textboxOdd_TextChanged(object sender, EventArgs e)
        {
            panelResultsInfo.Visible = false;
        }


    }
}
