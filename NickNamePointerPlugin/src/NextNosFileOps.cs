/*
 * Reads and writes the letter-and-number counter in the Settings section of nnpo.ini in the
 * current project folder. GetNextNos returns the next designation and remembers the stored values.
 * The caller then either commits it with SaveNextNos or puts the stored values back with
 * RevertNextNos, as the pointer handler does after its dialog.
 */
using System;
using System.IO;
using AldaVio.HelperClasses;

namespace NickNamePointerPlugin
{
    public static class NextNosFileOps
    {
        static string projectSettingsfileName = "nnpo.ini";
        /// <summary>
        /// With AlphaPart "B" and NumberPart "4" this returns B-5 with previous values B and 4, and
        /// writes nothing; with IncrementAlpha it returns C-2 and writes C and 1 to the file
        /// straight away.
        /// </summary>
        public static NextNos GetNextNos(AldaVio.Workspace ws, bool IncrementAlpha)
        {

            string folder = ws.CurrentProjectLocation.ProjectPath;
          
            string fileNameWithPath = Path.Combine(folder, projectSettingsfileName);

            IniFile ini = new IniFile(fileNameWithPath);
            string asAlpha = ini.IniReadValue("Settings", "AlphaPart");
            if (string.IsNullOrEmpty(asAlpha))
                asAlpha = "A";


            string asNumber = ini.IniReadValue("Settings", "NumberPart");
            if (string.IsNullOrEmpty(asNumber))
                asNumber = "1";


            NextNos nn = new NextNos();
            nn.Alpha = asAlpha;
            // A NumberPart that is not a whole number throws here.
            nn.No = Convert.ToInt32(asNumber);

            //Always saved the latest number in case we need to revert

            nn.PrevAlpha = nn.Alpha;
            nn.PrevNo = nn.No;

            // Increment the alpha here if required (for a new wire)

            int ascval = nn.Alpha[nn.Alpha.Length - 1];
            if(IncrementAlpha)
            {
                ascval++;
                // Only the last letter moves on, and past Z (or z) a letter is added: Z, ZA, ZB...
                if (ascval == 'Z' + 1 || ascval == 'z' + 1)
                    nn.Alpha = nn.Alpha + (char)(ascval - 26);
                else
                    nn.Alpha = nn.Alpha.Substring(0, nn.Alpha.Length - 1) + ((char)ascval).ToString();
                nn.No = 1;
                ini.IniWriteValue("Settings", "AlphaPart", nn.Alpha);
                ini.IniWriteValue("Settings", "NumberPart", "1");
            }

            // increment the number ready for the next call

            nn.No++;

            return nn;
        }

        /// <summary>
        /// Writes back the values GetNextNos read, which also undoes an alpha step it had already
        /// written to the file.
        /// </summary>
        public static void RevertNextNos(AldaVio.Workspace ws, NextNos nn)
        {

            string folder = ws.CurrentProjectLocation.ProjectPath;
           
            string fileNameWithPath = Path.Combine(folder, projectSettingsfileName);

            IniFile ini = new IniFile(fileNameWithPath);
            ini.IniWriteValue("Settings", "AlphaPart", nn.PrevAlpha);
            ini.IniWriteValue("Settings", "NumberPart", nn.PrevNo.ToString());

   
        }
        /// <summary>
        /// Stores the values exactly as given, not advanced; the next GetNextNos call adds one to
        /// the number when it reads them.
        /// </summary>
        public static void SaveNextNos(AldaVio.Workspace ws, NextNos nn)
        {
            string folder = ws.CurrentProjectLocation.ProjectPath;
   
            string fileNameWithPath = Path.Combine(folder, projectSettingsfileName);

            IniFile ini = new IniFile(fileNameWithPath);
            ini.IniWriteValue("Settings", "AlphaPart", nn.Alpha);
            ini.IniWriteValue("Settings", "NumberPart", nn.No.ToString());

        }

        /// <summary>
        /// Returns the raw value of any key in that section of the given project's file, with none
        /// of the defaults GetNextNos applies.
        /// </summary>
        public static string GetSetting(string setting, string projectPath)
        {

            string fileNameWithPath = Path.Combine(projectPath, projectSettingsfileName);

            IniFile ini = new IniFile(fileNameWithPath);
            return ini.IniReadValue("Settings", setting);
    

        }
    }
}
