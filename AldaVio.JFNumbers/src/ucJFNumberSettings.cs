using AldaVio.GlobalDataAccess;
using AldaVio.Interfaces;

namespace AldaVio.JFNumbers
{
    /// <summary>
    /// The project settings that the JF cable numbering reads: the format string, and which end wins
    /// when both ends are jackfields. The defaults are the handler's own.
    /// </summary>
    public partial class ucJFNumberSettings : DevExpress.XtraEditors.XtraUserControl, ISettingsControlPanel
    {
        public ucJFNumberSettings()
        {
            InitializeComponent();
        }

        public void GetSettings(AldaVio.Workspace ws)
        {
            this.textEdit1.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.Projects, "WCJFNO_FMT_STRING", "{2}{3}", ws);

            bool wins = false;
            bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.Projects, "WCJFNO_SRC_WINS", true.ToString(), ws), out wins);
            this.checkEdit1.Checked = wins;

            bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.Projects, "WCJFNO_DST_WINS", false.ToString(), ws), out wins);
            this.checkEdit2.Checked = wins;
        }

        public void RestoreDefaults(AldaVio.Workspace ws)
        {
            Save(ws, "{2}{3}", true, false);
        }

        public void SaveSettings(AldaVio.Workspace ws)
        {
            Save(ws, this.textEdit1.Text, this.checkEdit1.Checked, this.checkEdit2.Checked);
        }

        public void ShowHelp(AldaVio.Workspace ws)
        {
        }

        private static void Save(AldaVio.Workspace ws, string format, bool srcWins, bool dstWins)
        {
            SettingsUtilities.SetProjectSetting(SettingsPaths.Projects, "WCJFNO_FMT_STRING", format, ws);
            SettingsUtilities.SetProjectSetting(SettingsPaths.Projects, "WCJFNO_SRC_WINS", srcWins.ToString(), ws);
            SettingsUtilities.SetProjectSetting(SettingsPaths.Projects, "WCJFNO_DST_WINS", dstWins.ToString(), ws);
        }
    }
}
