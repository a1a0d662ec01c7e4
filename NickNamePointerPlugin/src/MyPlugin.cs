using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AldaVio.Interfaces;
using AldaVio.HelperClasses;
using System.IO;
using VectorDraw.Professional.vdObjects;
using AldaVio.ProjectFile;
using DevExpress.XtraBars;
using AldaVio.SettingsForm;
using AldaVio.ProjectFile.DAL;
using DevExpress.XtraEditors;
namespace NickNamePointerPlugin
{
    /// <summary>
    /// Hooks into the workspace's pointer-linking event. When a wire links two pointers whose block
    /// names are in the global list, it writes NICKNAME and DES attributes onto both pointers.
    /// </summary>
    public class MyPlugin : AldaVio.Interfaces.IPluginCore  
    {
        AldaVio.SettingsForm.SettingsPanelItem spiGlobal;
        AldaVio.SettingsForm.SettingsPanelItem spiProject;
        private BarCheckItem bci = null;
        private BarItemLink bil = null;
        string projectSettingsfileName = "nnpo.ini";
        private AldaVio.Workspace WorkSpace { get; set; }
        public bool HasPermissionToRun(IWorkspace ws, AldaVio.Identity id)
        {
            return true;
        }
        public void Load(IWorkspace ws)
        {
            WorkSpace = (AldaVio.Workspace)ws;
   
            // Add my button to the status bar
            bci = new BarCheckItem();
            bci.Caption = "Nick Named Pointer Events";
            bci.Name = "NNPointerEventsPluginCheckButton";
            bci.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            bci.Checked = true;

            // The link is kept in bil so that Unload can remove this exact link. It is inserted at
            // index 2, so the status bar must already hold at least two links.
            bil = WorkSpace.MainForm.ribbonStatusBar1.ItemLinks.Insert(2, bci);
       

            // Add my settings plugin to global settings form

            spiGlobal = new SettingsPanelItem(typeof(ucGlobalSettings), "Global - Nicknamed Pointer Settings", "Application", NickNamedPointerPlugin.Properties.Resources.gear);
            // Settings panels live in a shared container that outlasts this plug-in. Matching on
            // caption stops a second Load from adding a duplicate panel.
            bool found = false;
            foreach (AldaVio.SettingsForm.SettingsPanelItem item in AldaVio.SettingsForm.SettingsPanelItemsContainer.SettingsPanelItems)
            {
                if (item.Caption == spiGlobal.Caption)
                {
                    found = true;
                    break;

                }
            }

            if (found == false)
            {
                AldaVio.SettingsForm.SettingsPanelItemsContainer.SettingsPanelItems.Add(spiGlobal);
            }

            // Add my settings plugin to drawings settings form
            spiProject = new SettingsPanelItem(typeof(ucProjectSettings), "Project - Nicknamed Pointer Settings", "Project", NickNamedPointerPlugin.Properties.Resources.gear);

            found = false;
            foreach (AldaVio.SettingsForm.SettingsPanelItem item in AldaVio.SettingsForm.SettingsPanelItemsContainer.SettingsPanelItems)
            {
                if (item.Caption == spiProject.Caption)
                {
                    found = true;
                    break;

                }
            }

            if (found == false)
            {
                AldaVio.SettingsForm.SettingsPanelItemsContainer.SettingsPanelItems.Add(spiProject);
            }

            // Add my event for linking pointers.
            WorkSpace.ActiveDrawingAfterLinkPointer += new AldaVio.Delegates.AfterLinkPointersDelegate(WorkSpace_ActiveDrawingAfterLinkPointer);


        }

        /// <summary>
        /// Only the status-bar link and the event handler are removed here. The two settings panels
        /// stay in the shared container, which is why Load checks for them by caption.
        /// </summary>
        public void Unload(IWorkspace ws)
        {
          
            // Remove my button from the status bar

            WorkSpace.MainForm.ribbonStatusBar1.ItemLinks.Remove(bil);
            bci = null;

            // Remove my event for linking pointers.
            WorkSpace.ActiveDrawingAfterLinkPointer -= new AldaVio.Delegates.AfterLinkPointersDelegate(WorkSpace_ActiveDrawingAfterLinkPointer);


        }
        /// <summary>
        /// The toggle is checked first. While the status-bar button is unchecked, no dialogs are
        /// shown, no files are read and no counter is touched.
        /// </summary>
        private void WorkSpace_ActiveDrawingAfterLinkPointer(object sender, AldaVio.Delegates.LinkPointersEventArgs e)
        {


            // Do nothing unless the button has been pressed
            if (bci.Checked == false)
                return;


            // Only work for AldaVio Designer
            AldaVio.Workspace MyWS = (AldaVio.Workspace)sender;

            // The sender is cast to AldaVio.Workspace before this check. A sender of any other
            // type throws here rather than returning.
            if (AldaVio.Commands.IsActiveProject(MyWS, false) == false)
                return; //Not in AldaVio Designer

            // Handle the Nickname globally
            string globalsettingsfileName = "nnpo.ini";
            // The insert-name list is per user, not per project. It comes from nnpo.ini under the
            // app-data Plugins folder, and the folder is created on first use.
            string settingsFolder = Paths.GetAppDataDir();
            settingsFolder = System.IO.Path.Combine(settingsFolder, "Plugins\\Nick Named Pointers");
            if (System.IO.Directory.Exists(settingsFolder) == false)
            {
                System.IO.Directory.CreateDirectory(settingsFolder);
            }
            List<string> insertNames = new List<string>();
            string fileNameWithPath = System.IO.Path.Combine(settingsFolder, globalsettingsfileName);
            IniFile ini = new IniFile(fileNameWithPath);
            //Read all the INSERT names from the global section, and store in a collection. 

            string[] names = ini.IniReadValue("GlobalSettings", "InsertNames").Split(';');
            foreach (string s in names)
            {
                insertNames.Add(s);
            }
            // Let's confirm we have read all the INSERT names OK
            foreach (string s in insertNames)
            {
                MyWS.MainForm.CommandLine.AppendHistory("Searching for Nick Named Pointer: " + s);
            }

            // Check the first pointer 
            if (!insertNames.Contains(e.SrcPointer.Block.Name))
            {

                MyWS.MainForm.CommandLine.AppendHistory("Nick Named pointer not found");
                return; //Not one of the selected INSERTS.
            }
            // Check the second pointer is OK.
            if (!insertNames.Contains(e.DestPointer.Block.Name))
            {
                MyWS.MainForm.CommandLine.AppendHistory("Nick Named pointer not found");
                return; //Not one of the selected INSERTS.
            }


            // OK - we have found a pointer. 
            Drawings DestinationDrawing = null;
            Drawings SourceDrawing = null;

            //Get the current drawing name where you have just started the wire from.
            string src = System.IO.Path.GetFileName(e.SrcDocument.FileName);
            // Get the destination drawing where you have just finished the wire
            string dst = null;

            // These are the Nicknames

            string NickNameSource = null;
            string NickNameDestination = null;

            // handle the destination file first       
            if (e.DestDocument != null)
                dst = System.IO.Path.GetFileName(e.DestDocument.FileName);
       

            // Get the Source Drawings Record from the drawings table.

            DrawingsCollection col = new DrawingsCollection(MyWS.CurrentProjectConnection);

            col.Query.Where(col.Query.DrawingName == src);

            // Only the first matching drawings row is used. If no row matches, SourceDrawing stays
            // null and NickNameSource stays null.
            if (col.Query.Load())
                SourceDrawing = col[0];


            // Get the current project settings from the nnpo.ini file
            // we need the "ShowNickname" and the "ShowDialog" status
            string projectFileNameWithPath = System.IO.Path.Combine(MyWS.CurrentProjectLocation.ProjectPath, projectSettingsfileName);

            // These settings come from the project's nnpo.ini, not the global one. A missing or
            // unreadable key takes the project panel's default: ShowNickname off, ShowDialog on.
            IniFile iniNNPO = new IniFile(projectFileNameWithPath);
            string sShowNickname = iniNNPO.IniReadValue("Settings", "ShowNickname");
            bool bShowNickname;
            bool.TryParse(sShowNickname, out bShowNickname);

            bool bShowInputDialog;
            if (!bool.TryParse(iniNNPO.IniReadValue("Settings", "ShowDialog"), out bShowInputDialog))
                bShowInputDialog = true;


            // Confirm the Source Drawings Nick Name
            if (SourceDrawing != null)
            {

                // No nickname  OR User wants to see form when dealing with pointers. 


                if (string.IsNullOrEmpty(SourceDrawing.User1) | bShowNickname)
                {
                    // The default answer is the file name. Blank input or cancel falls back to the
                    // file name for this wire only and leaves USER1 unchanged.
                    string sNick = XtraInputBox.Show("The Nickname for this drawing will be stored in the drawings table in USER1. If the NickName exists in USER1 you will not be asked again.", "Enter a Nickname for the drawing name: " + src, src);
                    if (string.IsNullOrEmpty(sNick))
                        NickNameSource = src;
                    else
                    {
                        NickNameSource = sNick;
                        SourceDrawing.User1 = NickNameSource;
                        // The nickname is persisted straight away, so later wires to this drawing
                        // reuse it without asking.
                        SourceDrawing.GetCollection().Save();
                    }
                }
                else
                {
                    NickNameSource = SourceDrawing.User1;
                }
          
            }


            // Get the Destination Drawings Record from the drawings table.
            if ((string.IsNullOrEmpty(dst) == false))
            {
              
                col = new DrawingsCollection(MyWS.CurrentProjectConnection);

                col.Query.Where(col.Query.DrawingName == dst);

                if (col.Query.Load())
                    DestinationDrawing = col[0];
            }

            // Confirm the Destination Drawings Nick Name
            if (DestinationDrawing != null)
            {

                // No nickname  OR User wants to see form when dealing with pointers. 
                if (string.IsNullOrEmpty(DestinationDrawing.User1) | bShowNickname)
                {
                    string sNick = XtraInputBox.Show("The Nickname for this drawing will be stored in the drawings table in USER1. If the NickName exists in USER1 you will not be asked again.", "Enter a Nickname for the drawing: " + dst, dst);
                    if (string.IsNullOrEmpty(sNick))
                        NickNameDestination = dst;
                    else
                    {
                        NickNameDestination = sNick;
                        DestinationDrawing.User1 = NickNameDestination;
                        DestinationDrawing.GetCollection().Save();
                    }
                }
                else
                {
                    NickNameDestination = DestinationDrawing.User1;
                }
       
            }

            // Now we should have the necessary NickNames so update the pointers.


            // Only do this whole process is the wire actually extends to another drawing.
            if (DestinationDrawing != null)
            {
                // First update the NICKNAME

                WorkSpace.Utilities.SafeSetAttributeValue(e.SrcPointer, "NICKNAME", NickNameDestination);

                WorkSpace.Utilities.SafeSetAttributeValue(e.DestPointer, "NICKNAME", NickNameSource);



     


            }
            else
            {
                // With no destination drawing, both pointers get the source nickname.
                WorkSpace.Utilities.SafeSetAttributeValue(e.SrcPointer, "NICKNAME", NickNameSource);

                WorkSpace.Utilities.SafeSetAttributeValue(e.DestPointer, "NICKNAME", NickNameSource);

      
            }

            // Work the number part now.

            // This only needs doing once for the whole wire.



            string DES = WorkSpace.Utilities.SafeGetAttributeValueFromTagString(e.SrcPointer, "DES");
            // A DES value equal to the literal "DES" is treated as unset. The tag text seems to be
            // returned when no value exists.
            if (string.IsNullOrEmpty(DES) || DES == "DES")
            {

                // GetNextNos has already advanced No past the stored value, so the counter must
                // either be saved or reverted before this branch ends.
                NextNos nn = NextNosFileOps.GetNextNos(MyWS, false);

                frmInput f = new frmInput();
                f.TheLetterPart = nn.Alpha;
                f.TheNumberPart = nn.No;


                //Ask the user for permission to change.
            

                if (bShowInputDialog)
                {
                    // Cancel restores the stored counter and clears DES. Both pointers are then
                    // written with an empty DES.
                    if (f.ShowDialog() == DialogResult.Cancel)
                    {
                        NextNosFileOps.RevertNextNos(MyWS, nn);
                        DES = "";
                    }
                    else
                    {
                        nn.Alpha = f.TheLetterPart;
                        nn.No = f.TheNumberPart;

                        NextNosFileOps.SaveNextNos(MyWS, nn);

                        DES = nn.ToString();
                    }
                }
                else
                {
                    // With ShowDialog off, the offered value is accepted silently and saved as the
                    // next counter position.
                    nn.Alpha = f.TheLetterPart;
                    nn.No = f.TheNumberPart;

                    NextNosFileOps.SaveNextNos(MyWS, nn);

                    DES = nn.ToString();
                }
                f.Dispose();
            }
            else
            {
                // Has DES

                NextNos nn = NextNosFileOps.GetNextNos(MyWS, false);

                frmInput f = new frmInput();

                //Read up the current DES values if available
                string[] bits = DES.Split('-');

                // Only a value of the form "letter-number" is reused; any other value starts at the
                // project defaults.
                int number;
                if (bits.Length == 2 && int.TryParse(bits[1], out number))
                {
                    f.TheLetterPart = bits[0];
                    f.TheNumberPart = number; 
                }
                else
                {
                    //We dont seem to have a valid DES, so lets start at the project defaults

                    f.TheLetterPart = nn.Alpha;
                    f.TheNumberPart = nn.No;

                }

                //Ask the user for a custom value. (or to accept the default)
                // Cancel keeps the pointers' existing DES.
                if (f.ShowDialog() == DialogResult.Cancel)
                {
                    NextNosFileOps.RevertNextNos(MyWS, nn);
                }
                else
                {

                    nn.Alpha = f.TheLetterPart;
                    nn.No = f.TheNumberPart;

                    // The counter is set to a new value the user accepted, not advanced beyond it.
                    // Accepting the pointers' existing DES leaves the project counter where it is.
                    if (nn.ToString() != DES)
                        NextNosFileOps.SaveNextNos(MyWS, nn);

                    DES = nn.ToString();
                }
                f.Dispose();
   

            
            }

            //Assign our new DES

            WorkSpace.Utilities.SafeSetAttributeValue(e.SrcPointer, "DES", DES);
            WorkSpace.Utilities.SafeSetAttributeValue(e.DestPointer, "DES", DES);

            // Update regenerates each pointer from its new attributes, and Invalidate repaints it.
            // Without these the new values would not show until the next redraw.
            e.SrcPointer.Update();
            e.SrcPointer.Invalidate();
            e.DestPointer.Update();
            e.DestPointer.Invalidate();
    

        }


    }


}
