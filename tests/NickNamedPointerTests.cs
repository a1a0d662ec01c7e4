/*
 * Exercises the nicknamed pointer plug-in through LINK commands and through its global and project
 * settings panels. Each LINK's history lines show the nickname and designation written to each
 * pointer. Start lists PTR_A and PTR_B as pointer blocks in the global nnpo.ini. The project's
 * nnpo.ini holds the designation counter and the dialog switches, and Drawings.tsv holds the
 * drawing nicknames. TestHost.Answer answers the modal prompts in turn: the nickname input first,
 * then the designation input.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AldaVio;
using AldaVio.HelperClasses;
using DevExpress.XtraEditors;
using Xunit;

namespace Tests
{
    public class NickNamedPointerTests
    {
        const string Link = "LINK Sheet1.dwg PTR_A Sheet2.dwg PTR_B";

        static Workspace Start(bool openProject = true)
        {
            Workspace ws = TestHost.Start(openProject);
            // Only blocks named in InsertNames count as nicknamed pointers.
            TestHost.GlobalIni().IniWriteValue("GlobalSettings", "InsertNames", "PTR_A;PTR_B");
            return ws;
        }

        /// <summary>
        /// Accepts frmInput as it is, noting the letter and number it offered.
        /// </summary>
        static Action<Form> AcceptOffered(string[] offered) => f =>
        {
            // The designation input offers a letter in its first text box and a number in its
            // first numeric box.
            offered[0] = f.All<TextBox>()[0].Text;
            offered[1] = f.All<NumericUpDown>()[0].Value.ToString();
            TestHost.Press("OK")(f);
        };

        [Fact]
        public void LinkWritesNicknamesAndTheNextDesignationOntoBothPointers()
        {
            Workspace ws = Start();
            // a project whose nnpo.ini was never saved takes the default settings and counter
            File.Delete(Path.Combine(ws.CurrentProjectConnection, "nnpo.ini"));
            string[] offered = new string[2];
            // Sheet1 has no nickname, so S1 is typed for it. Each pointer shows the nickname of
            // the drawing at its other end (CTRL is Sheet2's), and both get the same designation,
            // A-2.
            using (TestHost.Answer(TestHost.Type("S1"), AcceptOffered(offered)))
                Assert.Equal("PTR_A: NICKNAME CTRL, DES A-2\nPTR_B: NICKNAME S1, DES A-2", ws.Run(Link, 2));
            Assert.Equal(new[] { "A", "2" }, offered);
            Assert.Contains("Sheet1.dwg\tS1", File.ReadAllLines(Path.Combine(ws.CurrentProjectConnection, "Drawings.tsv")));
            // The accepted designation is kept as the project counter.
            Assert.Equal("A-2", ws.Ini("nnpo.ini").IniReadValue("Settings", "AlphaPart") + "-" + ws.Ini("nnpo.ini").IniReadValue("Settings", "NumberPart"));
        }

        [Fact]
        public void BlockNotInTheInsertListGetsNothing()
        {
            // OTHER is not a listed block, so a message is logged and neither pointer gets a
            // nickname or designation.
            Assert.Equal("Nick Named pointer not found\nPTR_A: NICKNAME , DES \nOTHER: NICKNAME , DES ", Start().Run("LINK Sheet1.dwg PTR_A Sheet2.dwg OTHER", 3));
        }

        [Fact]
        public void CancelledNicknameFallsBackToTheFileNameAndCancelledDesignationRevertsTheCounter()
        {
            Workspace ws = Start();
            ws.Ini("nnpo.ini").IniWriteValue("Settings", "NumberPart", "4");
            // The first Cancel skips naming Sheet1, so its file name is used as PTR_A's nickname
            // and Drawings.tsv keeps an empty entry. The second Cancel skips the designation, so
            // both designations stay blank and the counter keeps 4.
            using (TestHost.Answer(TestHost.Press("Cancel"), TestHost.Press("Cancel")))
                Assert.Equal("PTR_A: NICKNAME Sheet1.dwg, DES \nPTR_B: NICKNAME CTRL, DES ", ws.Run("LINK Sheet2.dwg PTR_A Sheet1.dwg PTR_B", 2));
            Assert.Contains("Sheet1.dwg\t", File.ReadAllLines(Path.Combine(ws.CurrentProjectConnection, "Drawings.tsv")));
            Assert.Equal("4", ws.Ini("nnpo.ini").IniReadValue("Settings", "NumberPart"));
        }

        [Fact]
        public void RelinkOffersThePointersOwnDesignationKeepsItOnCancelAndLeavesTheCounter()
        {
            Workspace ws = Start();
            ws.Ini("nnpo.ini").IniWriteValue("Settings", "NumberPart", "7");
            string[] offered = new string[2];
            // These are three links within one drawing. OK takes the offered A-8, one past the
            // counter of 7. Cancel on the first relink keeps A-8 although the counter is now 20.
            // The last relink offers A-8 again, and the counter stays at 20.
            using (TestHost.Answer(TestHost.Press("OK"), TestHost.Press("Cancel"), AcceptOffered(offered)))
            {
                ws.Execute("LINK Sheet2.dwg PTR_A - PTR_B");
                ws.Ini("nnpo.ini").IniWriteValue("Settings", "NumberPart", "20");
                Assert.Equal("PTR_B: NICKNAME CTRL, DES A-8", ws.Run("LINK Sheet2.dwg PTR_A - PTR_B"));
                ws.Execute("LINK Sheet2.dwg PTR_A - PTR_B");
            }
            Assert.Equal(new[] { "A", "8" }, offered);
            Assert.Equal("20", ws.Ini("nnpo.ini").IniReadValue("Settings", "NumberPart"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void UncheckedItemOrNoOpenProjectDoesNothing(bool openProject)
        {
            Workspace ws = Start(openProject);
            // With a project open, the item is cleared. Without a project, it stays checked, and
            // the handler must still not act or even start its search.
            ws.CheckItem(2).Checked = !openProject;
            using (TestHost.Answer())
                Assert.Equal("PTR_A: NICKNAME , DES \nPTR_B: NICKNAME , DES ", ws.Run(Link, 2));
            Assert.DoesNotContain("Searching", ws.MainForm.CommandLine.History.Text);
        }

        [Fact]
        public void GlobalPanelAddsChosenBlocksSavesReadsBackAndRestoresTheInsertNames()
        {
            Workspace ws = TestHost.Start();
            Directory.CreateDirectory(Paths.GetSupportPath("%BLOCKS%"));
            foreach (string block in new[] { "PTR_A.dwg", "PTR_B.dwg" })
                File.WriteAllText(Path.Combine(Paths.GetSupportPath("%BLOCKS%"), block), "");
            using (TestHost.Answer(f =>
            {
                // The inner timer answers the file dialog opened by the panel's first button: the
                // second combo box takes both quoted names, and Open picks them.
                using (TestHost.Answer(d => { d.All<ComboBox>()[1].Text = "\"PTR_A.dwg\" \"PTR_B.dwg\""; TestHost.Press("Open")(d); }))
                    f.Panel("Global - Nicknamed Pointer Settings").All<Button>()[0].PerformClick();
                TestHost.Press("OK")(f);
            }))
                ws.Execute("SETTINGS");
            // The saved names drop the .dwg extension and are joined with semicolons.
            Assert.Equal("PTR_A;PTR_B", TestHost.GlobalIni().IniReadValue("GlobalSettings", "InsertNames"));

            string[] shown = new string[2];
            using (TestHost.Answer(f =>
            {
                TokenEdit tokens = f.Panel("Global - Nicknamed Pointer Settings").All<TokenEdit>()[0];
                // This reads back the joined names and the token count of 2 before Defaults
                // empties the list. OK then saves an empty list.
                shown[0] = tokens.EditValue + " " + tokens.Properties.Tokens.Count;
                TestHost.Press("Defaults")(f);
                shown[1] = (string)f.Panel("Global - Nicknamed Pointer Settings").All<TokenEdit>()[0].EditValue;
                TestHost.Press("OK")(f);
            }))
                ws.Execute("SETTINGS");
            Assert.Equal(new[] { "PTR_A;PTR_B 2", null }, shown);
            Assert.Equal("", TestHost.GlobalIni().IniReadValue("GlobalSettings", "InsertNames"));
        }

        [Fact]
        public void ProjectPanelSavesReadsBackAndRestoresTheDialogSwitches()
        {
            Workspace ws = Start();
            // The second check box is the ShowDialog switch.
            using (TestHost.Answer(f => { f.Panel("Project - Nicknamed Pointer Settings").All<CheckBox>()[1].Checked = false; TestHost.Press("OK")(f); }))
                ws.Execute("SETTINGS");
            Assert.Equal("False", ws.Ini("nnpo.ini").IniReadValue("Settings", "ShowDialog"));
            // No answers would cancel any dialog, yet the pointer gets A-2, so with ShowDialog off
            // the designation is assigned without asking.
            using (TestHost.Answer())
                Assert.Equal("PTR_B: NICKNAME CTRL, DES A-2", ws.Run("LINK Sheet2.dwg PTR_A - PTR_B"));

            bool[] shown = new bool[4];
            using (TestHost.Answer(f =>
            {
                CheckBox[] boxes = f.Panel("Project - Nicknamed Pointer Settings").All<CheckBox>();
                shown[0] = boxes[0].Checked;
                shown[1] = boxes[1].Checked;
                TestHost.Press("Defaults")(f);
                boxes = f.Panel("Project - Nicknamed Pointer Settings").All<CheckBox>();
                shown[2] = boxes[0].Checked;
                shown[3] = boxes[1].Checked;
                TestHost.Press("Cancel")(f);
            }))
                ws.Execute("SETTINGS");
            // Both switches read back as off. After Defaults, the first is off and the second on.
            Assert.Equal(new[] { false, false, false, true }, shown);
            // Cancel was pressed, yet ShowDialog is True again, so restoring defaults writes them
            // at once.
            Assert.Equal("True", ws.Ini("nnpo.ini").IniReadValue("Settings", "ShowDialog"));
        }
    }
}
