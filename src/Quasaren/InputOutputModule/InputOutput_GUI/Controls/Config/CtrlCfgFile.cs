/*
 * Edits the image path of an output action through a text box and a file dialog, and stores it
 * only when it names an existing file. Init loads Config.ImagePath into the box, and every text
 * change, including that load, refreshes the label with whether the file exists. IsChanged
 * compares the box with the stored path, and Save passes the path to Config.SetImagePath.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Globalizator;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.IO;
using System.Windows.Forms;
namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config;
public partial class CtrlCfgFile:UserControl, IClose, ISave {
        public IOutputAction OutputAction { get { return outputAction;} set {outputAction = value;} }
        private IOutputAction outputAction;

        private string text_pickPicture = "Pick picture";

        public CtrlCfgFile() {
            Globalizator.Globalizator.TranslateStrings(this,"");
            InitializeComponent();
            nButtonOpen.BackColor = BasePalette.DimGray;
            BackColor = BasePalette.Graphite;
            ForeColor = BasePalette.Gainsboro;
            SetTexts();
        }

        public void Init(IOutputAction action) {
            OutputAction = action;
            SetValues();
        }

        void SetValues() {
            // Assigning the text raises textBoxPath_TextChanged, so the existence label is already
            // set once Init returns.
            textBoxPath.Text = outputAction.Config.ImagePath;
        }

        void SetTexts() {
            nGroupBoxFile.Text  = text_pickPicture;
            nButtonOpen.Text = StaticTexts.text_open;
        }

        private void nButtonOpen_Click(object sender, EventArgs e) {
            if(openFileDialog.ShowDialog()) {
                textBoxPath.Text = openFileDialog.FileName;
            }
        }

        private void textBoxPath_TextChanged(object sender, EventArgs e) {
            if(File.Exists(textBoxPath.Text)) {
                label_message.Text  = StaticTexts.text_fileExists;
            } else {
                label_message.Text  = StaticTexts.text_noFile;
            }
        }

        public bool IsChanged() {
            if(outputAction == null) return false;
            // A null stored path and an empty box count as equal: ImagePath null with box "" gives
            // false, while ImagePath null with box "a.png" gives true.
            if(outputAction.Config.ImagePath == null && textBoxPath.Text == "") return false;
            if(outputAction.Config.ImagePath != textBoxPath.Text) return true;
            return false;
        }

        public bool Save() {
            // A path that names no existing file is not stored, and Save returns false.
            if(File.Exists(textBoxPath.Text)) {
                outputAction.Config.SetImagePath(textBoxPath.Text);
                return true;
            }
            return false;
        }

        /// <summary>
        /// For Try/Exception
        /// </summary>
        public bool Reset() {
            return false;
        }

        public TreeNode Node { get { return new TreeNode(); } set {}}

        /// <summary>
        /// For Log
        /// </summary>
        public string GetInfoChange() {
            return "";
        }
    }
