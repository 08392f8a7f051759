/*
 * Event handlers for the two-text settings dialog, each tying a control change to a refresh. Edits
 * in the two naming groups rebuild a preview file name through Settings.PictureFileName, while
 * template, region, style, title and work changes call UpdateOk. Browse buttons open a file dialog
 * and remember the chosen folder in sRef, using pathAir for begin, work and end files and pathData
 * for region and style files. Choosing a work file loads its title words into both template lists.
 * OK validates a copy of the settings before writing them to sRef and setting Applied.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TPL2TGA.Base;

namespace TPL2TGA.DoubleTitles
{
    public partial class formSettings : Form
    {
        #region Get settings control values
        /// <summary>
        /// Rebuilds the first preview name from prefix, date choice, digit count and postfix. The
        /// digit count is the length of comboBoxNum1's text, so a selection of "0000" passes 4.
        /// Returns without change while bActive is false.
        /// </summary>
        void UpdatePictureNameResult1()
        {
            if (!bActive) return;

            textBoxResult1.Text = Settings.PictureFileName(textBoxPrefix1.Text, comboBoxDate1.SelectedIndex, comboBoxNum1.Text.Length, 0, textBoxPostfix1.Text);
        }
        /// <summary>
        /// The next five handlers each call UpdatePictureNameResult1, so an edit to any field of
        /// the first naming group refreshes its preview.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePictureNameResult1();
        }
        private void textBoxPrefix1_TextChanged(object sender, EventArgs e)
        {
            UpdatePictureNameResult1();
        }
        private void comboBoxNum1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePictureNameResult1();
        }
        private void textBoxPostfix1_TextChanged(object sender, EventArgs e)
        {
            UpdatePictureNameResult1();
        }
        private void comboBoxDate1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePictureNameResult1();
        }
        private void buttonBrowseBegin_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current box text and the shared pathAir folder; an empty
            // result leaves the box and folder unchanged.
            string fileSelected = Utility.DoOpenDialog(Utility.AIR_FILTER, textBoxBegin.Text, sRef.pathAir);
            if (fileSelected.Length > 0)
            {
                // ReloadFileShow receives the old path before the box is overwritten, because
                // after the assignment the old path is no longer available.
                Utility.ReloadFileShow(textBoxBegin.Text, fileSelected);
                textBoxBegin.Text = fileSelected;
                // pathAir is shared by the begin, work and end pickers, so whichever of them opens
                // next starts in this folder.
                sRef.pathAir = Utility.GetFolderOfFile(fileSelected);
            }
        }
        /// <summary>
        /// Points Work at the chosen work file and fills both template lists with the same words
        /// taken from it.
        /// </summary>
        void SetTemplates()
        {
            Work.FileName = textBoxWork.Text;
            // Both lists are cleared before the null check, so a file with no words leaves them
            // empty instead of holding the previous file's words.
            comboBoxTemplate1.Items.Clear();
            comboBoxTemplate2.Items.Clear();
            int i;
            string[] words = Work.GetTextWords();
            if (words == null) return;


            for (i = 0; i < words.Length; i++)
            {
                comboBoxTemplate1.Items.Add(words[i]);
                comboBoxTemplate2.Items.Add(words[i]);
            }
            // Selects the first word in both lists; with zero words nothing is selected.
            if (words.Length > 0)
            {
                comboBoxTemplate1.SelectedIndex = 0;
                comboBoxTemplate2.SelectedIndex = 0;
            }
        }

        private void buttonBrowseWork_Click(object sender, EventArgs e)
        {
            string fileSelected = Utility.DoOpenDialog(Utility.AIR_FILTER, textBoxWork.Text, sRef.pathAir);
            if (fileSelected.Length > 0)
            {
                // The candidate is checked in a separate Template before anything changes, so a
                // rejected file keeps the previous work file, folder and template lists.
                Template tempWork = new Template();
                tempWork.FileName = fileSelected;
                if (tempWork.NoTitles())
                {
                    Utility.ShowError(Utility.baseRes.GetString("errorNoTitleEntries"), Utility.baseRes.GetString("captionSetTemplate"));
                    return;
                }
                Utility.ReloadFileShow(textBoxWork.Text, fileSelected);
                textBoxWork.Text = fileSelected;
                sRef.pathAir = Utility.GetFolderOfFile(fileSelected);
                // Must run after the box is updated, because SetTemplates reads the file name from
                // textBoxWork.
                SetTemplates();
            }
        }


        private void buttonEnd_Click(object sender, EventArgs e)
        {
            string fileSelected = Utility.DoOpenDialog(Utility.AIR_FILTER, textBoxEnd.Text, sRef.pathAir);
            if (fileSelected.Length > 0)
            {
                Utility.ReloadFileShow(textBoxEnd.Text, fileSelected);
                textBoxEnd.Text = fileSelected;
                sRef.pathAir = Utility.GetFolderOfFile(fileSelected);
            }
        }

        private void buttonRegionFile1_Click(object sender, EventArgs e)
        {
            // Region and style pickers share pathData, separate from the pathAir folder used by
            // the begin, work and end pickers.
            string fileSelected = Utility.DoOpenDialog(Utility.RGN_FILTER, textBoxRegion1.Text, sRef.pathData);
            if (fileSelected.Length > 0)
            {
                textBoxRegion1.Text = fileSelected;
                sRef.pathData = Utility.GetFolderOfFile(fileSelected);
            }
        }

        private void buttonStyleFile1_Click(object sender, EventArgs e)
        {
            string fileSelected = Utility.DoOpenDialog(Utility.EFC_FILTER, textBoxStyle1.Text, sRef.pathData);
            if (fileSelected.Length > 0)
            {
                textBoxStyle1.Text = fileSelected;
                sRef.pathData = Utility.GetFolderOfFile(fileSelected);
            }
        }
        /// <summary>
        /// Same as UpdatePictureNameResult1, but for the second naming group.
        /// </summary>
        void UpdatePictureNameResult2()
        {
            if (!bActive) return;

            textBoxResult2.Text = Settings.PictureFileName(textBoxPrefix2.Text, comboBoxDate2.SelectedIndex, comboBoxNum2.Text.Length, 0, textBoxPostfix2.Text);
        }
        private void textBoxPrefix2_TextChanged(object sender, EventArgs e)
        {
            UpdatePictureNameResult2();
        }
        private void comboBoxDate2_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePictureNameResult2();
        }
        private void comboBoxNum2_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePictureNameResult2();
        }

        private void textBoxPostfix2_TextChanged(object sender, EventArgs e)
        {
            UpdatePictureNameResult2();
        }
        private void buttonRegionFile2_Click(object sender, EventArgs e)
        {
            string fileSelected = Utility.DoOpenDialog(Utility.RGN_FILTER, textBoxRegion2.Text, sRef.pathData);
            if (fileSelected.Length > 0)
            {
                textBoxRegion2.Text = fileSelected;
                sRef.pathData =  Utility.GetFolderOfFile(fileSelected);
            }
        }
        private void buttonStyleFile2_Click(object sender, EventArgs e)
        {
            string fileSelected = Utility.DoOpenDialog(Utility.EFC_FILTER, textBoxStyle2.Text, sRef.pathData);
            if (fileSelected.Length > 0)
            {
                textBoxStyle2.Text = fileSelected;
                sRef.pathData = Utility.GetFolderOfFile(fileSelected);
            }
        }

        /// <summary>
        /// Validates a copy first: ApplySettings writes the controls into a new Settings built from
        /// sRef, and only if isValid passes are they applied to sRef itself.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            Settings s = new Settings(sRef);
            ApplySettings(s);
            ArrayList errors;
            if (!s.isValid(out errors))
            {
                // Only the first collected error is shown, and the dialog stays open so the values
                // can be corrected.
                Utility.ShowError(errors[0].ToString(), Utility.baseRes.GetString("captionApplySettings"));
                return;
            }
            ApplySettings(sRef);
            // Applied is what Module.ChangeSettings reads to decide whether to save.
            Applied = true;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// These change handlers only re-run UpdateOk.
        /// </summary>
        private void comboBoxTemplate1_TextChanged(object sender, EventArgs e)
        {
            UpdateOk();
        }

        private void comboBoxTemplate2_TextChanged(object sender, EventArgs e)
        {
            UpdateOk();
        }

        private void buttonClearBegin_Click(object sender, EventArgs e)
        {
            // EndFileShow gets the path before the box is cleared, since afterwards the path is
            // gone.
            Utility.EndFileShow(textBoxBegin.Text);
            textBoxBegin.Text = "";
        }

        private void buttonClearEnd_Click(object sender, EventArgs e)
        {
            Utility.EndFileShow(textBoxEnd.Text);
            textBoxEnd.Text = "";
        }

        /// <summary>
        /// Copies prefix, postfix, date and digit choices, region and style from the first set to
        /// the second; template choices are not copied.
        /// </summary>
        private void buttonCopyFromText1_Click(object sender, EventArgs e)
        {
            textBoxPrefix2.Text = textBoxPrefix1.Text;
            textBoxPostfix2.Text = textBoxPostfix1.Text;
            comboBoxDate2.SelectedIndex = comboBoxDate1.SelectedIndex;
            comboBoxNum2.SelectedIndex = comboBoxNum1.SelectedIndex;
            textBoxRegion2.Text = textBoxRegion1.Text;
            textBoxStyle2.Text = textBoxStyle1.Text;
        }

        /// <summary>
        /// Mirrors the copy above, from the second set to the first, and then re-runs UpdateOk.
        /// </summary>
        private void buttonCopyFromText2_Click(object sender, EventArgs e)
        {
            textBoxPrefix1.Text = textBoxPrefix2.Text;
            textBoxPostfix1.Text = textBoxPostfix2.Text;
            comboBoxDate1.SelectedIndex = comboBoxDate2.SelectedIndex;
            comboBoxNum1.SelectedIndex = comboBoxNum2.SelectedIndex;
            textBoxRegion1.Text = textBoxRegion2.Text;
            textBoxStyle1.Text = textBoxStyle2.Text;
            UpdateOk();
        }

        private void buttonBrowseFrwTitle_Click(object sender, EventArgs e)
        {
            // Unlike the other pickers, no remembered folder is passed, and the result is written
            // back without a length check.
            string fileSelected = Utility.DoOpenDialog(Utility.FRW_FILTER, textBoxFrwTitle.Text);
            textBoxFrwTitle.Text = fileSelected;
        }

        private void textBoxFrwTitle_TextChanged(object sender, EventArgs e)
        {
            UpdateOk();
        }

        private void textBoxStyle1_TextChanged(object sender, EventArgs e)
        {
            UpdateOk();
        }

        private void textBoxRegion1_TextChanged(object sender, EventArgs e)
        {
            UpdateOk();
        }

        private void comboBoxTemplate1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateOk();
        }

        /// <summary>
        /// UpdateOk runs first; then View is enabled only for a non-empty path.
        /// </summary>
        private void textBoxWork_TextChanged(object sender, EventArgs e)
        {
            UpdateOk();
            if (textBoxWork.Text == "")
                buttonViewWork.Enabled = false;
            else
                buttonViewWork.Enabled = true;
        }

        private void textBoxStyle2_TextChanged(object sender, EventArgs e)
        {
            UpdateOk();
        }

        private void textBoxRegion2_TextChanged(object sender, EventArgs e)
        {
            UpdateOk();
        }

        private void comboBoxTemplate2_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateOk();
        }

        /// <summary>
        /// Each View button shows its file only when a path is set.
        /// </summary>
        private void buttonViewBegin_Click(object sender, EventArgs e)
        {
            if (textBoxBegin.Text != "")
                Utility.ShowFile(textBoxBegin.Text);
        }

        private void buttonViewWork_Click(object sender, EventArgs e)
        {
            if (textBoxWork.Text != "")
                Utility.ShowFile(textBoxWork.Text);
        }

        private void buttonViewEnd_Click(object sender, EventArgs e)
        {
            if (textBoxEnd.Text != "")
                Utility.ShowFile(textBoxEnd.Text);
        }

        /// <summary>
        /// View and Clear for the begin file are enabled exactly when the box holds a path.
        /// </summary>
        private void textBoxBegin_TextChanged(object sender, EventArgs e)
        {
            if (textBoxBegin.Text == "")
            {
                buttonViewBegin.Enabled = false;
                buttonClearBegin.Enabled = false;
            }
            else
            {
                buttonViewBegin.Enabled = true;
                buttonClearBegin.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule for the end file's View and Clear buttons.
        /// </summary>
        private void textBoxEnd_TextChanged(object sender, EventArgs e)
        {
            if (textBoxEnd.Text == "")
            {
                buttonViewEnd.Enabled = false;
                buttonClearEnd.Enabled = false;
            }
            else
            {
                buttonViewEnd.Enabled = true;
                buttonClearEnd.Enabled = true;
            }
        }

        /// <summary>
        /// Runs after either OK or Cancel, since both call Close, and calls EndFileShowAll.
        /// </summary>
        private void formSettings_Closed(object sender, EventArgs e)
        {
            Utility.EndFileShowAll();
        }

        private void tabControlWork_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
