/*
 * Stake calculator window for arbitrage bets. It takes decimal odds for outcomes 1 and 2, plus X
 * in three-way mode, and either an overall stake or the stake for one leg, then splits the stakes
 * so every outcome pays the same amount. The constructor fills one odd box from the drop text and
 * picks two-way or three-way mode. The CheckedChanged handlers keep the X and stake boxes enabled
 * to match the chosen modes, and button1Calculate_Click uses that Enabled state to decide which
 * inputs to parse. Results appear in panelResultsInfo, which is hidden again whenever an odd box
 * changes.
 */
using System;
using System.Windows.Forms;
using DroppingOddsMonitor.Properties;

namespace DroppingOddsMonitor
{
    public partial class SurebetCalc : Form
    {
        /// <summary>
        /// These hold the last parsed odds and stakes. button1Calculate_Click resets the stakes,
        /// balance and percentage to zero on each run, but each odd keeps its previous value until
        /// it is parsed again, so oddX is left unread in two-way mode.
        /// </summary>
        private double odd1;
        private double odd2;
        private double oddX;
        private double stake1;
        private double stake2;
        private double stakeX;
        private double stakeOverall;
        private double balance;
        private double percentage;

        /// <summary>
        /// Initializes a new instance of the <see cref="SurebetCalc"/> class.
        /// </summary>
        /// <param name="oddDrop">The odd drop.</param>
        /// <param name="threeWayEvent">if set to <c>true</c> [three way event].</param>
        /// <param name="oddType">Type of the odd.</param>
        public SurebetCalc(string oddDrop, bool threeWayEvent, char oddType)
        {
            InitializeComponent();

            // Starts from the overall stake saved by the last calculation run in overall-stake
            // mode.
            textBoxStakeOverall.Text = Settings.Default.OverallStake.ToString();

            // Only odds[1] is used, the text between the first arrow and the next arrow or the
            // end, so "1.90→2.05" gives "2.05". Without an arrow the index throws, the catch logs
            // it and every odd box stays empty.
            var odds = oddDrop.Split(new[] { "→" }, StringSplitOptions.None);

            try
            {
                oddDrop = odds[1];
                // An oddType other than '1', '2' or 'X' fills no box.
                switch (oddType)
                {
                    case '1':
                        {
                            textboxOdd1.Text = oddDrop;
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
                }
            }
            catch (Exception ex)
            {
                LogTool.logAnAction("SurebetCalc" + ex.Message);
            }

            // Setting Checked raises radioButton3way_CheckedChanged only when the value actually
            // changes. The designer starts in three-way mode, so only the two-way case here
            // disables the X controls.
            if (threeWayEvent)
            {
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
        /// Returns true only when the conversion yields a number above zero. A non-positive number
        /// is still written into value before false is returned, while a failed conversion leaves
        /// value unchanged. With the flag set, other error markers are cleared and the marker moves
        /// to this control.
        /// </summary>
        private bool tryToParseDoubleValue(Control control, ref double value, bool throwWarningIfNotSucceed)
        {
            try
            {
                value = helper.convertStringToDouble(control.Text);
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
            // Stakes start at zero on each run, so the later checks such as stake1 > 0 only see
            // stakes parsed in this run.
            stake1 = stake2 = stakeX = stakeOverall = balance = percentage = 0;

            if (!tryToParseDoubleValue(textboxOdd1, ref odd1, true))
                return;

            if (!tryToParseDoubleValue(textboxOdd2, ref odd2, true))
                return;

            // The Enabled state of the X odd box stands for three-way mode, as
            // radioButton3way_CheckedChanged sets it.
            if (textboxOddX.Enabled &&
                !tryToParseDoubleValue(textboxOddX, ref oddX, true))
                return;

            if (radioButtonOverallStake.Checked)
            {
                if (!tryToParseDoubleValue(textBoxStakeOverall, ref stakeOverall, true))
                    return;

                // Saved so that the next window opens with this stake.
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

                // The && short-circuits, so the stakes are tried in the order 1, 2, X and only the
                // first positive one is parsed. The others stay zero and are derived below. The
                // error appears only when none of them parses.
                if (!tryToParseDoubleValue(textBoxStake1, ref stake1, false)
                    && !tryToParseDoubleValue(textBoxStake2, ref stake2, false)
                    )
                {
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
            }

            // Every branch sizes the stakes so that stake times odd is the same for each outcome,
            // which fixes the payout whichever outcome wins.
            if (radioButton2way.Checked)
            {
                if (radioButtonOverallStake.Checked)
                {
                    // Example: odd1 2.10, odd2 2.00 and an overall stake of 300 give stake1 = 600
                    // / 4.10 = 146.34 and stake2 = 153.66, and both legs pay 307.32.
                    stake1 = (odd2 * stakeOverall) / (odd1 + odd2);
                    stake2 = stakeOverall - stake1;
                }
                else
                {
                    // Example: stake1 100 at odd1 2.10 with odd2 2.00 gives stake2 = 105 and an
                    // overall stake of 205.
                    if (stake1 > 0)
                        stake2 = odd1 * stake1 / odd2;
                    else if (stake2 > 0)
                        stake1 = odd2 * stake2 / odd1;

                    stakeOverall = stake1 + stake2;
                }
            }
            else
            {
                if (radioButtonOverallStake.Checked)
                {
                    // stake2 is the overall stake divided by the sum of each leg's size relative
                    // to stake2. Example: all three odds at 3.30 with an overall stake of 300 give
                    // stakes of 100 each, each paying 330.
                    stake2 = ((stakeOverall / ((odd2 / odd1) + 1 + (odd2 / oddX))));
                    stake1 = odd2 * stake2 / odd1;
                    stakeX = odd2 * stake2 / oddX;
                }
                else
                {
                    // The parsed leg sets the common payout, its stake times its odd, and each
                    // other leg is that payout divided by its own odd.
                    if (stake1 > 0)
                    {
                        stake2 = odd1 * stake1 / odd2;
                        stakeX = odd1 * stake1 / oddX;
                    }
                    else if (stake2 > 0)
                    {
                        stake1 = odd2 * stake2 / odd1;
                        stakeX = odd2 * stake2 / oddX;
                    }
                    else if (stakeX > 0)
                    {
                        stake1 = oddX * stakeX / odd1;
                        stake2 = oddX * stakeX / odd2;
                    }

                    stakeOverall = stake1 + stake2 + stakeX;
                }

                // The X stake box is written only in three-way mode; in two-way mode it keeps its
                // text.
                textBoxStakeX.Text = stakeX.ToString("0.00");
            }

            textBoxStake1.Text = (stake1).ToString("0.00");
            textBoxStake2.Text = (stake2).ToString("0.00");
            // Mono keeps Modified when Text is set, so the written stakes count as not edited.
            textBoxStake1.Modified = textBoxStake2.Modified = textBoxStakeX.Modified = false;

            // Because all payouts are equal, leg 1's payout stands for every outcome. In the
            // 2.10/2.00 example, 307.32 - 300 = 7.32, which is 2.44%.
            balance = (stake1 * odd1) - stakeOverall;
            percentage = (balance / stakeOverall) * 100;

            // A zero balance counts as not a surebet.
            if (balance > 0)
            {
                labelSurebetInfo.ForeColor = System.Drawing.Color.Green;
                labelSurebetInfo.Text = "Surebet with " + percentage.ToString("0.00") + "% profit";
                labelScore.Text = "Sure income is  " + balance.ToString("0.00");
            }
            else
            {
                labelSurebetInfo.ForeColor = System.Drawing.Color.Red;
                labelSurebetInfo.Text = "Not a surebet! (Arb " + percentage.ToString("0.00") + "% )";
                labelScore.Text = "Money loss is " + balance.ToString("0.00");
            }

            panelResultsInfo.Visible = true;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the radioButton3way control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radioButton3way_CheckedChanged(object sender, EventArgs e)
        {
            // The X stake box is enabled only when manual-stake mode is also on, since in
            // overall-stake mode every stake is computed.
            if (radioButton3way.Checked)
            {
                textboxOddX.Enabled =
                    labelX.Enabled = true;

                if (!radioButtonOverallStake.Checked)
                    textBoxStakeX.Enabled = true;
            }
            else
            {
                textboxOddX.Enabled =
                    textBoxStakeX.Enabled =
                    labelX.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the radioButtonManualStake control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radioButtonManualStake_CheckedChanged(object sender, EventArgs e)
        {
            // This mirrors radioButton3way_CheckedChanged: the X stake box opens only in three-way
            // mode.
            if (radioButtonManualStake.Checked)
            {
                textBoxStake1.Enabled = textBoxStake2.Enabled = true;

                if (radioButton3way.Checked)
                    textBoxStakeX.Enabled = true;
            }
            else
            {
                textBoxStake1.Enabled = textBoxStake2.Enabled =
                textBoxStakeX.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the textbox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void textboxOdd_TextChanged(object sender, EventArgs e)
        {
            // Hides results computed from the previous odds. It also runs when the constructor
            // fills an odd box; edits to the stake boxes do not trigger it.
            panelResultsInfo.Visible = false;
        }




    }
}
