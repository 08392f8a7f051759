/*
 * Declares a two-text module on the base Module with DoubleTitlesXml input. It opens a settings
 * dialog and saves only when the dialog was applied.
 */
using TPL2TGA.Base;
using System.Windows.Forms;

namespace TPL2TGA.DoubleTitles
{
    public class Module : TPL2TGA.Base.Module
    {
        public const int textCount = 2;

        public Module()
            : base("TitleObjects2", textCount, 0)
        {
            InputFileExtension = "DoubleTitlesXml"; 
        }

        public override bool ChangeSettings()
        {
            formSettings dlg = new formSettings(Config);
            dlg.ShowDialog();
            if (dlg.Applied) SaveSettings();
            dlg.Dispose();
            // Applied is still read after Dispose to report the outcome.
            return dlg.Applied;
        }
    }
}
