using System.IO;
using AldaVio.Interfaces;
using AldaVio.HelperClasses;

namespace NickNamePointerPlugin
{
    /// <summary>
    /// ShowNickname and ShowDialog of the project's nnpo.ini [Settings], written as "True"/"False" so
    /// that the link handler's bool.TryParse reads them.
    /// </summary>
    public partial class ucProjectSettings : DevExpress.XtraEditors.XtraUserControl, ISettingsControlPanel
    {
        string fileName = "nnpo.ini";
        public ucProjectSettings()
        {
            InitializeComponent();
        }

        public void GetSettings(AldaVio.Workspace ws)
        {
            bool value = false;
            bool.TryParse(NextNosFileOps.GetSetting("ShowNickname", ws.CurrentProjectLocation.ProjectPath), out value);
            this.checkEdit1.Checked = value;

            // a missing ShowDialog shows the dialog, as the link handler does
            this.checkEdit2.Checked = !bool.TryParse(NextNosFileOps.GetSetting("ShowDialog", ws.CurrentProjectLocation.ProjectPath), out value) || value;
        }

        public void RestoreDefaults(AldaVio.Workspace ws)
        {
            Save(ws, false, true);
        }

        public void SaveSettings(AldaVio.Workspace ws)
        {
            Save(ws, this.checkEdit1.Checked, this.checkEdit2.Checked);
        }

        public void ShowHelp(AldaVio.Workspace ws)
        {
        }

        private void Save(AldaVio.Workspace ws, bool showNickname, bool showDialog)
        {
            IniFile ini = new IniFile(Path.Combine(ws.CurrentProjectLocation.ProjectPath, fileName));
            ini.IniWriteValue("Settings", "ShowNickname", showNickname.ToString());
            ini.IniWriteValue("Settings", "ShowDialog", showDialog.ToString());
        }
    }
}
