/*
 * These tests drive a SurebetCalc form as a user would. They write odds into its private text
 * boxes, which are reached by reflection, press its Calculate button and then read the stakes,
 * labels and errors it shows. Each test assigns calc and shows it before any Get call, because Get
 * reads from that field.
 */
using System.Reflection;
using System.Windows.Forms;
using DroppingOddsMonitor.Properties;
using Xunit;

namespace DroppingOddsMonitor.Tests
{
    /// <summary>
    /// The surebet arithmetic, through the calculator's own boxes and Calculate button.
    /// </summary>
    public class SurebetCalcTests : ProgramTest
    {
        SurebetCalc calc;

        T Get<T>(string name)
        {
            // A wrong field name makes GetField return null, so the chained GetValue throws. A
            // field of another type fails the cast.
            return (T)typeof(SurebetCalc).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(calc);
        }

        void Calculate(string odd1, string oddX, string odd2)
        {
            Get<TextBox>("textboxOdd1").Text = odd1;
            Get<TextBox>("textboxOddX").Text = oddX;
            Get<TextBox>("textboxOdd2").Text = odd2;
            // PerformClick only raises Click when the button can be selected, so the form must
            // already be shown.
            Get<Button>("button1Calculate").PerformClick();
        }

        [Fact]
        public void TwoWayOverallStake_SplitsTheStakeSoBothSidesPayTheSame()
        {
            calc = new SurebetCalc("2.20→2.10", false, '1');
            // Show makes the controls visible, so the Calculate click is not ignored.
            calc.Show();
            // The odd after the arrow in the constructor text lands in the box for the chosen
            // side.
            Assert.Equal("2.10", Get<TextBox>("textboxOdd1").Text);
            Get<TextBox>("textBoxStakeOverall").Text = "300";

            Calculate("2.10", "", "2.00");

            // Stakes follow inverse odds: 1/2.10 + 1/2.00 = 0.97619, and 300 × 0.47619 / 0.97619
            // gives 146.34, leaving 153.66.
            Assert.Equal("146.34", Get<TextBox>("textBoxStake1").Text);
            Assert.Equal("153.66", Get<TextBox>("textBoxStake2").Text);
            // The profit is 1 / 0.97619 − 1 = 2.44%, and 146.34 × 2.10 − 300 gives the 7.32
            // income.
            Assert.Equal("Surebet with 2.44% profit", Get<Label>("labelSurebetInfo").Text);
            Assert.Equal("Sure income is  7.32", Get<Label>("labelScore").Text);
            // The calculation stores the overall stake in the saved settings.
            Assert.Equal(300, Settings.Default.OverallStake);

            // A comma as the decimal mark reads the same.
            Calculate("2,10", "", "2.00");
            Assert.Equal("146.34", Get<TextBox>("textBoxStake1").Text);
        }

        [Fact]
        public void ThreeWayOverallStake_SplitsTheStakeOverAllThreeSides()
        {
            calc = new SurebetCalc("3.50→3.30", true, 'X');
            calc.Show();
            Get<TextBox>("textBoxStakeOverall").Text = "300";

            Calculate("3.30", "3.30", "3.30");

            Assert.Equal("100.00", Get<TextBox>("textBoxStake1").Text);
            Assert.Equal("100.00", Get<TextBox>("textBoxStakeX").Text);
            Assert.Equal("100.00", Get<TextBox>("textBoxStake2").Text);
            // Three odds of 3.30 sum to 0.90909, so each side gets 100 and the profit is 10%.
            Assert.Equal("Surebet with 10.00% profit", Get<Label>("labelSurebetInfo").Text);
        }

        [Fact]
        public void ManualStakeOnX_DerivesTheOtherStakesAndReportsALoss()
        {
            calc = new SurebetCalc("3.20→3.00", true, 'X');
            calc.Show();
            Get<RadioButton>("radioButtonManualStake").Checked = true;
            Get<TextBox>("textBoxStakeX").Text = "100";

            Calculate("2.00", "3.00", "3.00");

            // X pays 100 × 3.00 = 300, so side 1 needs 150 and side 2 needs 100. That totals 350,
            // a loss of 50.
            Assert.Equal("150.00", Get<TextBox>("textBoxStake1").Text);
            Assert.Equal("100.00", Get<TextBox>("textBoxStake2").Text);
            // The sum is 1/2 + 1/3 + 1/3 = 1.1667, and 1 / 1.1667 − 1 = −14.29%.
            Assert.Equal("Not a surebet! (Arb -14.29% )", Get<Label>("labelSurebetInfo").Text);
            Assert.Equal("Money loss is -50.00", Get<Label>("labelScore").Text);

            // The stake the user then edits is the base, not the stake 1 written above.
            Get<TextBox>("textBoxStake2").Text = "150";
            // Setting Text from code leaves Modified false, so it is set here to stand for typing.
            Get<TextBox>("textBoxStake2").Modified = true;
            Get<Button>("button1Calculate").PerformClick();
            // A 450 payout gives 225 on side 1 and 150 on X.
            Assert.Equal("225.00", Get<TextBox>("textBoxStake1").Text);
            Assert.Equal("150.00", Get<TextBox>("textBoxStakeX").Text);
        }

        [Fact]
        public void MissingInput_WarnsOnTheEmptyOddOrOnCalculateWithoutAStake()
        {
            calc = new SurebetCalc("2.00→1.90", false, '2');
            calc.Show();

            Calculate("2.00", "", "");
            // An empty odd gets an error and the results stay hidden.
            Assert.Equal("Incorrect numeric data", Get<ErrorProvider>("errorProvider1").GetError(Get<TextBox>("textboxOdd2")));
            Assert.False(Get<Panel>("panelResultsInfo").Visible);

            Get<RadioButton>("radioButtonManualStake").Checked = true;
            Calculate("2.00", "", "1.90");
            // In manual mode, odds alone are not enough, so the error goes on the button.
            Assert.Equal("Enter a stake for any odd", Get<ErrorProvider>("errorProvider1").GetError(Get<Button>("button1Calculate")));
            Assert.False(Get<Panel>("panelResultsInfo").Visible);
        }
    }
}
