/*
 * Defines a module for MovieTitleXml input files whose settings the user edits in a modal dialog;
 * settings are saved only when applied.
 */
namespace TPL2TGA.MovieTitle
{
    public class Module : Base.Module
    {
        public Module():base("MovieTitle",1,1)
        {
            this.InputFileExtension = "MovieTitleXml";
        }
        
        public override bool ChangeSettings()
        {
            formSettings form = new formSettings(this.Config);
            form.ShowDialog();
            if (form.Applied)
                this.SaveSettings();
            form.Dispose();
            // The caller learns whether settings changed from the dialog's Applied flag, read
            // after disposal.
            return form.Applied;
        }
    }
}
