/*
 * Checks what loading and unloading the two plug-ins does to the host. Their status-bar items
 * follow the host's own links, each settings panel is registered once, and after UNLOAD the
 * handlers no longer act on commands.
 */
using System.Linq;
using AldaVio;
using AldaVio.SettingsForm;
using Xunit;

namespace Tests
{
    public class LoadTests
    {
        static readonly string[] Panels = { "JF Numbering", "Global - Nicknamed Pointer Settings", "Project - Nicknamed Pointer Settings" };

        static int Registered(string caption) => SettingsPanelItemsContainer.SettingsPanelItems.Count(i => i.Caption == caption);

        [Fact]
        public void LoadAddsCheckedItemsAfterTheHostsLinksAndEachPanelOnce()
        {
            Workspace ws = TestHost.Start();
            // Indices 0 and 1 hold the host's own links, so the plug-ins' items sit at 2 and 3.
            Assert.Equal(new[] { "Nick Named Pointer Events", "JF Cable Number Enabled" }, new[] { ws.CheckItem(2).Caption, ws.CheckItem(3).Caption });
            Assert.True(ws.CheckItem(2).Checked && ws.CheckItem(3).Checked);

            ws.Execute("UNLOAD");
            ws.Execute("LOAD");
            // Two host links plus one item per plug-in, so reloading adds no duplicates.
            Assert.Equal(4, ws.MainForm.ribbonStatusBar1.ItemLinks.Count);
            Assert.All(Panels, caption => Assert.Equal(1, Registered(caption)));
        }

        [Fact]
        public void UnloadRemovesTheLinksJFsPanelAndBothHandlers()
        {
            Workspace ws = TestHost.Start();
            TestHost.GlobalIni().IniWriteValue("GlobalSettings", "InsertNames", "PTR_A;PTR_B");
            ws.Execute("UNLOAD");
            Assert.Equal(2, ws.MainForm.ribbonStatusBar1.ItemLinks.Count);
            Assert.Equal(0, Registered("JF Numbering"));
            Assert.Equal("CableNo: , CableMask: , Handled: False", ws.Run("CABLE JF1 RACK1 12 CAM1 STUDIO 1 VIDEO"));
            // With no answers, any dialog is cancelled. The empty nicknames show that the pointer
            // handler no longer writes.
            using (TestHost.Answer())
                Assert.Equal("PTR_A: NICKNAME , DES \nPTR_B: NICKNAME , DES ", ws.Run("LINK Sheet2.dwg PTR_A Sheet1.dwg PTR_B", 2));
        }
    }
}
