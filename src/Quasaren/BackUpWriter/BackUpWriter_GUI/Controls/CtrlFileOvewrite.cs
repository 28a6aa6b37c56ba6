/*
 * Supplies the body of a prompt that asks whether to overwrite an existing file. It replaces the
 * designer's label texts with StaticTexts values and exposes the check box and the YesNoCancel
 * buttons so a hosting form can read and wire them. It shows the copied file name once one is set.
 */
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quasaren.BackUpWriter.BackUpWriter_GUI.Controls
{
    public partial class CtrlFileOvewrite : NBaseControl
    {
        public CheckBox OverwriteCheckBox
        {
            get
            {
                return checkBox_overWriteAll;
            }
        }

        public YesNoCancel YesNoCancel
        {
            get
            {
                return yesNoCancel1;
            }
        }
        private string fileName = "";

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FileName
        {
            get
            {
                return this.fileName;
            }

            set
            {
                this.fileName = value;
                // A null, empty or whitespace name is still stored, but the label is left as it
                // was: either the bare prefix from SetTexts or the last valid name.
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    label_copiedFileName.Text = StaticTexts.text_copiedFile + fileName;
                }
            }
        }

        public CtrlFileOvewrite()
        {
            InitializeComponent();
            SetTexts();
            yesNoCancel1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
        }

        private void SetTexts()
        {
            label_overWrite.Text = StaticTexts.text_fileAlreadyExist;
            label_copiedFileName.Text = StaticTexts.text_copiedFile;
            checkBox_overWriteAll.Text = StaticTexts.text_overwriteAll;
        }
    }
}
