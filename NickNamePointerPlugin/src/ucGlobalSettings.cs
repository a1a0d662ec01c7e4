/*
 * Edits the global list of block names, kept as one ';'-separated InsertNames value in the
 * GlobalSettings section of nnpo.ini under the application data folder's Plugins\Nick Named
 * Pointers subfolder. This is the same value MyPlugin's pointer handler splits and compares with
 * the linked pointers' block names. GetSettings fills the token editor from the file, SaveSettings
 * writes the editor's EditValue back, and RestoreDefaults resets the file. The browse button adds
 * names taken from chosen drawing files. Each of the three settings methods creates the folder
 * first if it is missing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;
using AldaVio.Interfaces;
using AldaVio.HelperClasses;
using System.IO;
using AldaVio.SettingsForm;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace NickNamePointerPlugin
{
    public partial class ucGlobalSettings : DevExpress.XtraEditors.XtraUserControl,ISettingsControlPanel
    {
        /// <summary>
        /// Same file name as the project settings file, but here it is resolved under the
        /// application data folder, so it does not depend on the open project.
        /// </summary>
        string fileName = "nnpo.ini";
        public ucGlobalSettings()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each ';'-separated name becomes a token and the raw string becomes EditValue, so
        /// "PTR1;PTR2" shows two tokens; an empty value splits into one empty name.
        /// </summary>
        public void GetSettings(AldaVio.Workspace ws)
        {
            // Read all the INSERT names from the file and add them to the tokenedit control


            string settingsFolder = Paths.GetAppDataDir();
            settingsFolder = System.IO.Path.Combine(settingsFolder, "Plugins\\Nick Named Pointers");
            if (System.IO.Directory.Exists(settingsFolder) == false)
            {
                System.IO.Directory.CreateDirectory(settingsFolder);
            }
            string fileNameWithPath = System.IO.Path.Combine(settingsFolder, fileName);

            IniFile ini = new IniFile(fileNameWithPath);


            string[] insertNames = ini.IniReadValue("GlobalSettings", "InsertNames").Split(';');

            string v = ini.IniReadValue("GlobalSettings", "InsertNames");
    

            foreach (string s in insertNames)
            {
                this.tokenEdit1.Properties.Tokens.Add(new TokenEditToken(s));
               
            }

            this.tokenEdit1.EditValue = v;

            }
        public void RestoreDefaults(AldaVio.Workspace ws)
        {
   
            string settingsFolder = Paths.GetAppDataDir();
            settingsFolder = System.IO.Path.Combine(settingsFolder, "Plugins\\Nick Named Pointers");
            if (System.IO.Directory.Exists(settingsFolder) == false)
            {
                System.IO.Directory.CreateDirectory(settingsFolder);
            }
            string fileNameWithPath = System.IO.Path.Combine(settingsFolder, fileName);
            IniFile ini = new IniFile(fileNameWithPath);
            // Only the file is reset; the token editor keeps showing the names it already has.
            ini.IniWriteAllDefaults();


        }
        public void SaveSettings(AldaVio.Workspace ws)
        {
            // Write all the INSERT names to  the file


            string settingsFolder = Paths.GetAppDataDir();
            settingsFolder = System.IO.Path.Combine(settingsFolder, "Plugins\\Nick Named Pointers");
            if (System.IO.Directory.Exists(settingsFolder) == false)
            {
                System.IO.Directory.CreateDirectory(settingsFolder);
            }


            string fileNameWithPath = System.IO.Path.Combine(settingsFolder, fileName);
            IniFile ini = new IniFile(fileNameWithPath);
          

      

            // EditValue can be null when nothing has been set; Convert.ToString then gives "".
            ini.IniWriteValue("GlobalSettings", "InsertNames", Convert.ToString(this.tokenEdit1.EditValue));

        }

        public void ShowHelp(AldaVio.Workspace ws)
        {
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "CAD Files|*.dwg";
            ofd.Multiselect = true;

            ofd.Title = "Select CAD block file";


            ofd.InitialDirectory = Paths.GetSupportPath("%BLOCKS%");

            if (ofd.ShowDialog(this) == DialogResult.Cancel)
                return;

            string v = Convert.ToString(this.tokenEdit1.EditValue);

            foreach (string filename in ofd.FileNames)
            {
                // A picked file PTR2.dwg yields the block name PTR2, which is the name the pointer
                // handler compares with Block.Name.
                string bname = System.IO.Path.GetFileNameWithoutExtension(filename);

                TokenEditToken t = new TokenEditToken(bname);
                // A name that Contains reports as present is neither added as a token nor appended
                // to the value.
                if (!this.tokenEdit1.Properties.Tokens.Contains(t))
                {

                    this.tokenEdit1.Properties.Tokens.Add(t);
           
                    // Each name is added with a leading ';', except the first one of an empty value.
                    v = v == "" ? bname : v + string.Format(";{0}",bname);
                }

              
            }

            // Starting from "PTR1" and picking PTR2.dwg and PTR3.dwg, the value becomes
            // "PTR1;PTR2;PTR3".
            this.tokenEdit1.EditValue = v;
            
        }

        /// <summary>
        /// Every token is accepted, so any typed text is saved as a block name.
        /// </summary>
        private void tokenEdit1_ValidateToken(object sender, TokenEditValidateTokenEventArgs e)
        {
            e.IsValid = true;
        }

    }
}
