/*
 * Lets the user choose between two recorder types, stored on disk as the presence or absence of
 * the marker file UseRec2.dat in the configuration folder: present means type 2, absent means type
 * 1. The constructor and Reset read the file, check the matching radio button and remember it in
 * selectedRadio. IsChanged reports whether that remembered button is no longer checked, and Save
 * creates an empty file or deletes it to match the current choice. File errors are caught and
 * shown in a message box rather than thrown.
 */
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.NBase_GUI;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Globalizator;
using System.IO;
using System.Windows.Forms;

namespace Quasaren.Config.Config_GUI.Controls
{
    public partial class RecorderTypeConfigure : UserControl,  IClose, ISave
    { 
        public RecorderTypeConfigure()
        {
            // Runs before InitializeComponent, so the controls do not exist yet; the text fields
            // below are already set by their initializers at this point.
            Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
            InitializeComponent();
            SetControlColors();
            SetTexts();
            try
            {
                // Same file check as Reset, so a fresh control and a reset one start from the same
                // state.
                if (File.Exists(path))
                {
                    radioButton_RecType2.Checked = true;
                    selectedRadio = radioButton_RecType2;
                }
                else
                {
                    radioButton_RecType1.Checked = true;
                    selectedRadio = radioButton_RecType1;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }



        #region Variables

        string path = Paths.FileConfiguration_path("UseRec2.dat");

        /// <summary>
        /// The button that matched the file when it was last read; both radio buttons sit in the
        /// same container, so checking the other one unchecks this one, which IsChanged relies on.
        /// </summary>
        private RadioButton selectedRadio=null;

        /// <summary>
        /// Default texts that SetTexts copies onto the labels and radio buttons, replacing the
        /// texts set by the designer.
        /// </summary>
        private string text_recorderTypeControls = "Recorder type controls";
        private string text_recorderType1Desc = "Stable and tested recorder type. It's based on DLL and doesn't supports removable and network disks.";
        private string text_recorderType2Desc = "Recorder Type 2 is new and not fully tested. It's faster than Recorder Type 1 and supports removable and network disks.";
        private string text_importantNotes = "Important! Read this before commitin any changes: \n\n1) After changing recorder type, QUASAREN must be restarted\n2) Material recorded by Recorder Type 1 will be visible only if Recorder Type 1 is enabled.\n3) Material recorded by Recorder Type 2 will be visible only if Recorder Type 2 is enabled\n4) If Recorder Type 2 is enabled You can access old records (made with Recorder Type 1) by setting Record Type 1 and restarting QUASAREN.";
        private string text_recorderType1 = "Recorder Type 1";
        private string text_recorderType2 = "Recorder Type 2";

        #endregion
        #region Help methods
        /// <summary>
        /// Repeats the designer's palette colors; it must run after InitializeComponent because it
        /// touches the panels.
        /// </summary>
        private void SetControlColors()
        {
            panel1.BackColor = CalsavexPalette.BasePalette.Gainsboro;
            panel2.BackColor = CalsavexPalette.BasePalette.Gainsboro;
            panel3.BackColor = CalsavexPalette.BasePalette.Gainsboro;
            this.BackColor = CalsavexPalette.BasePalette.Graphite;
            this.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
        }


        private void SetTexts()
        {
            label_RecorderTypeControls.Text = text_recorderTypeControls;
            label_recInfoByType1.Text = text_recorderType1Desc;
            label_recInfoByType2.Text = text_recorderType2Desc;
            label_important.Text = text_importantNotes;
            radioButton_RecType1.Text = text_recorderType1;
            radioButton_RecType2.Text = text_recorderType2;
        }
        #endregion
        #region Quasaren interfaces implentation

        #region IClose
        public bool IsChanged()
        {
            // Example: the file exists at load, so selectedRadio is type 2; the user picks type 1,
            // type 2 becomes unchecked and this returns true; picking type 2 again returns false.
            return  !selectedRadio.Checked;
        }
        #endregion
        #region ISave
        public bool Save()
        {
            // The two checks are independent, but only one radio button can be checked, so at most
            // one branch runs.
            if (radioButton_RecType1.Checked)
            {
                // check if file exists
                try
                {
                    if (File.Exists(path))
                        File.Delete(path);
                }
                catch (System.Exception ex)
                {
                    NMessageBox.ShowF(ex.ToString());
                }
            }

            if (radioButton_RecType2.Checked)
            {
                // check if file exists
                try
                {
                    // Only the file's existence matters, so it is created empty and closed at
                    // once; an existing file is left untouched.
                    if (!File.Exists(path))
                    {
                        FileStream fs = File.Create(path);
                        fs.Close();
                    }
                }
                 catch (System.Exception ex)
                {
                    NMessageBox.ShowF(ex.ToString());
                }
            }

            return true;
        }

        /// <summary>
        /// Rereads the marker file and updates selectedRadio, so after Save followed by Reset,
        /// IsChanged returns false.
        /// </summary>
        public bool Reset()
        {
            if (File.Exists(path))
            {
                radioButton_RecType2.Checked = true;
                selectedRadio = radioButton_RecType2;
            }
            else
            {
                radioButton_RecType1.Checked = true;
                selectedRadio = radioButton_RecType1;
            }
            return true;
        }

        /// <summary>
        /// Returns no tree node and ignores any assigned value.
        /// </summary>
        public TreeNode Node
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string GetInfoChange()
        {
            return "Recoredr Type configure";
        }

        #endregion
        #endregion
    }
}
