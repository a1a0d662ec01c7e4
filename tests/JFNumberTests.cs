/*
 * Drives the JF number plug-in from a fresh host per test: it sets project settings or answers the
 * settings dialog from a timer, runs a CABLE command and compares the last history lines with the
 * numbering result. The theory writes WCJFNO_SRC_WINS and WCJFNO_DST_WINS before each command, and
 * those settings decide which jackfield end gives the number.
 */
using System.IO;
using System.Windows.Forms;
using AldaVio;
using AldaVio.GlobalDataAccess;
using Xunit;

namespace Tests
{
    public class JFNumberTests
    {
        /// <summary>
        /// The source end is JF1 in RACK1, pin 12, and the cable gets CableNo JF112.
        /// </summary>
        const string Cable = "CABLE JF1 RACK1 12 CAM1 STUDIO 1 VIDEO";

        [Fact]
        public void CableFromAJackfieldIsNumberedFromItsSystemAndPin()
        {
            Assert.Equal("CableNo: JF112, CableMask: , Handled: False", TestHost.Start().Run(Cable));
        }

        /// <summary>
        /// With a jackfield only at the destination end, the number is JF17. With two jackfield
        /// ends, source-wins alone takes JF23, and destination-wins takes JF17 whether source-wins
        /// is set or not. With no jackfield end, the number stays empty. The manual-numbering error
        /// also logs a message and gives a handled result with a mask.
        /// </summary>
        [Theory]
        [InlineData("CABLE CAM1 STUDIO 1 JF1 RACK1 7 VIDEO", "True", "False", "CableNo: JF17, CableMask: , Handled: False")]
        [InlineData("CABLE JF2 RACK2 3 JF1 RACK1 7 VIDEO", "True", "False", "CableNo: JF23, CableMask: , Handled: False")]
        [InlineData("CABLE JF2 RACK2 3 JF1 RACK1 7 VIDEO", "False", "True", "CableNo: JF17, CableMask: , Handled: False")]
        [InlineData("CABLE JF2 RACK2 3 JF1 RACK1 7 VIDEO", "True", "True", "CableNo: JF17, CableMask: , Handled: False")]
        [InlineData("CABLE CAM1 STUDIO 1 MON1 CONTROL 2 VIDEO", "True", "False", "CableNo: , CableMask: , Handled: False")]
        [InlineData(Cable + " UserSetCableNumberingManually", "True", "False", "The JF Number Plugin Generated CableNo: JF112\nCableNo: JF112, CableMask: [a-z A-Z0-9_\\.\\-\\,\\>]*, Handled: True")]
        public void JackfieldEndAndErrorCaseDecideTheNumber(string command, string srcWins, string dstWins, string expected)
        {
            Workspace ws = TestHost.Start();
            // Adding JF2 as a jackfield gives the JF2 rows two jackfield ends.
            File.AppendAllText(Path.Combine(ws.CurrentProjectConnection, "Systems.tsv"), "JF2\tRACK2\tJackField\n");
            SettingsUtilities.SetProjectSetting(SettingsPaths.Projects, "WCJFNO_SRC_WINS", srcWins, ws);
            SettingsUtilities.SetProjectSetting(SettingsPaths.Projects, "WCJFNO_DST_WINS", dstWins, ws);
            // Each expected line is one history line to read, so the manual-numbering row reads
            // two.
            Assert.Equal(expected, ws.Run(command, expected.Split('\n').Length));
        }

        [Fact]
        public void UncheckedItemLeavesTheCableAlone()
        {
            Workspace ws = TestHost.Start();
            ws.CheckItem(3).Checked = false;
            Assert.Equal("CableNo: , CableMask: , Handled: False", ws.Run(Cable));
        }

        [Fact]
        public void PanelSavesTheFormatTheHandlerUsesAndRestoresDefaults()
        {
            Workspace ws = TestHost.Start();
            // The first text box holds the number format. {1}-{2}{3} puts V- before the JF112 that
            // the default {2}{3} gives.
            using (TestHost.Answer(f => { f.Panel("JF Numbering").All<TextBox>()[0].Text = "{1}-{2}{3}"; TestHost.Press("OK")(f); }))
                ws.Execute("SETTINGS");
            Assert.Equal("CableNo: V-JF112, CableMask: , Handled: False", ws.Run(Cable));

            string[] shown = null;
            using (TestHost.Answer(f =>
            {
                // The panel is shown first because Defaults does nothing while no panel is
                // current. Defaults then rebuilds the control, so the panel is fetched again to
                // read the restored values.
                f.Panel("JF Numbering");
                TestHost.Press("Defaults")(f);
                Control panel = f.Panel("JF Numbering");
                shown = new[] { panel.All<TextBox>()[0].Text, panel.All<CheckBox>()[0].Checked.ToString(), panel.All<CheckBox>()[1].Checked.ToString() };
                TestHost.Press("Cancel")(f);
            }))
                ws.Execute("SETTINGS");
            Assert.Equal(new[] { "{2}{3}", "True", "False" }, shown);
            // Cancel was pressed, yet the default format is in use, so restoring defaults saves
            // them at once.
            Assert.Equal("CableNo: JF112, CableMask: , Handled: False", ws.Run(Cable));
        }
    }
}
