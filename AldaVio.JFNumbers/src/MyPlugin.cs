/*
 * Numbers cables by jackfield: loading adds a checked status-bar toggle and a "JF Numbering"
 * project settings panel, and subscribes to the workspace's QueryNextCableNumber event. When that
 * event fires with the toggle checked, the source and destination systems of the added cable are
 * looked up in the project database. If either has the flag "jackfield", the cable number is built
 * from the project's format string using that side's system and pin. Unload undoes what Load
 * registered, so Load must run first because it sets the fields Unload and the handler use.
 */
using DevExpress.XtraBars;
using AldaVio.Delegates;
using AldaVio.Enums;
using AldaVio.GlobalDataAccess;
using AldaVio.Interfaces;
using AldaVio.SettingsForm;
using AldaVio.JFNumbers.Properties;
using AldaVio.ProjectFile.DAL;
using System;


namespace AldaVio.JFNumbers
{
    public class MyPlugin : IPluginCore
    {
        private Workspace WorkSpace { get; set; }

        public bool HasPermissionToRun(IWorkspace ws, Identity id)
        {
            return true;
        }

        public void Load(IWorkspace ws)
        {
            this.WorkSpace = (Workspace) ws;

            this.bci = new BarCheckItem();
            this.bci.Caption = "JF Cable Number Enabled";
            this.bci.Name = "AldaVio_JFNUMBER_Name";
            this.bci.Glyph = global::AldaVio.JFNumbers.Properties.Resources.Run_Rules_Now;
            this.bci.AllowGlyphSkinning =DevExpress.Utils.DefaultBoolean.True;
            this.bci.Visibility =BarItemVisibility.Always;
            this.bci.Checked = true;

            // The link is inserted at position 2 of the status bar and kept so Unload can remove
            // exactly this link.
            this.bil = this.WorkSpace.MainForm.ribbonStatusBar1.ItemLinks.Insert(2, bci);

            // inject the settings form
            this.spi = new SettingsPanelItem(typeof(ucJFNumberSettings), "JF Numbering", "Project", global::AldaVio.JFNumbers.Properties.Resources.Run_Rules_Now);

            // Panels are matched by caption, so a second Load does not add another "JF Numbering"
            // panel.
            bool found = false;
            foreach (SettingsPanelItem item in SettingsPanelItemsContainer.SettingsPanelItems)
            {
                if (item.Caption == spi.Caption)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                SettingsPanelItemsContainer.SettingsPanelItems.Add(spi);
            }


            this.WorkSpace.QueryNextCableNumber += new QueryNextNumberDelegate(WorkSpace_QueryNextCableNumber);
        }

        public void Unload(IWorkspace ws)
        {
            this.WorkSpace.MainForm.ribbonStatusBar1.ItemLinks.Remove(this.bil);
            this.bci = null;
            // A fresh delegate still unsubscribes, because C# delegate equality compares target
            // and method.
            this.WorkSpace.QueryNextCableNumber -= new QueryNextNumberDelegate(WorkSpace_QueryNextCableNumber);
            SettingsPanelItemsContainer.SettingsPanelItems.Remove(this.spi);
        }

        BarCheckItem bci = null;
        BarItemLink bil = null;
        SettingsPanelItem spi = null;

        private void WorkSpace_QueryNextCableNumber(object sender, QueryNextNumberEventArgs e)
        {
            // With the toggle unchecked the handler returns before the wait form is shown, leaving
            // CableNo and e.Handled untouched.
            if (!bci.Checked) return;
            

            Workspace ws = (Workspace)sender;
            if (ws == null) return;

            ws.MainForm.ShowWaitForm();

            // get the cable number format entered by the user
            string format = SettingsUtilities.GetProjectSetting(SettingsPaths.Projects, "WCJFNO_FMT_STRING", "{2}{3}",ws);

            string SRC = SettingsUtilities.GetProjectSetting(SettingsPaths.Projects, "WCJFNO_SRC_WINS", true.ToString(), ws);
            bool SRCWins = false;
            // If the stored text does not parse, TryParse leaves SRCWins false.
            bool.TryParse(SRC, out SRCWins);

            // get the setting for the DST wins
            string DST = SettingsUtilities.GetProjectSetting(SettingsPaths.Projects, "WCJFNO_DST_WINS", false.ToString(), ws);
            bool DSTWins = false;
            bool.TryParse(DST, out DSTWins);

            Utilities util = new Utilities(ws);

            // check if the SRC System is a jackfield
            Systems srcs = null;
            Systems dsts=null;

            SystemsCollection sc = new SystemsCollection(ws.CurrentProjectConnection);
            // Loading is done eagerly with one query per side; Load returns true when any row
            // matches, and the first row is used.
            sc.es.IsLazyLoadDisabled = true;
            SystemsQuery sq = sc.Query;
            sq.Where(sq.Sysname == e.AddedCable.SRCSys && sq.Location == e.AddedCable.SRCLoc);
            if (sq.Load() )
            {
                srcs = sc[0];
            }

            // check if the DST is a jackfield
            SystemsCollection sc2 = new SystemsCollection(ws.CurrentProjectConnection);
            sc2.es.IsLazyLoadDisabled = true;
            SystemsQuery sq2 = sc2.Query;
            sq2.Where(sq2.Sysname == e.AddedCable.DestSys && sq2.Location == e.AddedCable.DestLoc);
            if (sq2.Load() )
            {
                 dsts= sc2[0];
            }


            bool isSRCJackField = false;
            bool isDSTJackField = false;

            // The whole flags text is lowercased and compared, so "Jackfield" matches but
            // "jackfield,patch" does not.
            if (srcs != null && srcs.Flags != null && srcs.Flags.Length > 0) 
                isSRCJackField = srcs.Flags.ToLower() == "jackfield";
            if (dsts != null && dsts.Flags != null && dsts.Flags.Length > 0)
                isDSTJackField = dsts.Flags.ToLower() == "jackfield";

            // if neither of the systems are jack fields do nothing

            if (!isSRCJackField && !isDSTJackField)
            {
            }
            else
            {

                //if both are jack fields, and neither is chosen then default to SRC
                if (isSRCJackField && isDSTJackField)
                {
                    // The two settings are applied in turn: SRC-only keeps the source, DST-only
                    // keeps the destination, neither keeps both true so the source is used below,
                    // and both clears both, which sends control to the destination branch.
                    if (SRCWins)
                    {
                        isDSTJackField = false;
                    }

                    if (DSTWins)
                    {
                        isSRCJackField = false;
                    }
                }



                // get the signal type of the cable

                SignalTypes st = util.GetSignalTypeByName(e.AddedCable.SignalType);



                // call the format string method
                if (isSRCJackField)
                {
                   // Format arguments are {0} signal type name, {1} the signal type's cable number
                   // prefix, {2} system, {3} pin; with the default "{2}{3}", system "VTR1" and pin
                   // "12" give "VTR112".
                   e.AddedCable.CableNo=string.Format(format, e.AddedCable.SignalType,st.CableNoPrefix,e.AddedCable.SRCSys,e.AddedCable.SRCPin);
                }
                else
                {
                    e.AddedCable.CableNo = string.Format(format, e.AddedCable.SignalType, st.CableNoPrefix, e.AddedCable.DestSys, e.AddedCable.DestPin);
                        
                }

                // check here for any errors for the primary change
                switch (e.CableError)
                {

                    // This case and UserAbortedCreation leave the switch and reach the shared exit
                    // with Handled false, while the number set above stays on the cable.
                    case CableErrors.NoSRCDeviceSystem:
                        break;

                    case CableErrors.NoSRCSystem:
                        e.Handled = false;
                        ws.MainForm.HideWaitForm();
                        return;



                    // The user aborted from the phantom screen, don't try to add the next number
                    case CableErrors.UserAbortedCreation:
                        break;

                    //Was Set manually, however phantom screen came up
                    case CableErrors.UserSetCableNumberingManually:
                        // The generated number is logged, and this is the only path that sets
                        // Handled to true, after widening the cable mask.
                        ws.MainForm.TheCommandLine.AppendHistory(string.Format("The JF Number Plugin Generated CableNo: {0}", e.AddedCable.CableNo));
                        e.AddedCable.CableMask = @"[a-z A-Z0-9_\.\-\,\>]*";
                        e.Handled = true;
                        ws.MainForm.HideWaitForm();
                        return;


                    //Was Set manually, however the phantom screen was not launched because it was set in the settings form
                    case CableErrors.UserSetCable:
                        e.Handled = false;
                        ws.MainForm.HideWaitForm();
                        return;



                }
            }
            // Every path after the wait form was shown hides it before returning.
            ws.MainForm.HideWaitForm();
            e.Handled = false;
        }

    }
}
