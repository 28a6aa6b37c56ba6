/*
 * Lets the user pick a list of files for an output action and writes that list back to the
 * action's configuration. Init stores the action and fills the list box from Config.Files. The
 * Open button replaces the list with the dialog's multi-selection. IsChanged compares the box with
 * the config item by item, and Save copies the box's items into a new list. Init must run first,
 * since SetValues reads outputAction.Config without a null check.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Globalizator;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config;
public partial class CtrlCfgFTP:UserControl, IClose, ISave {
        public IOutputAction OutputAction { get { return outputAction;} set {outputAction = value;} }
        private IOutputAction outputAction;
        private string text_pickFile = "Pick files";
        private string text_pickFilesWarn = "You have to pick files first";
        public CtrlCfgFTP() {
            Globalizator.Globalizator.TranslateStrings(this,"");
            InitializeComponent();
            nButtonOpen.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            ForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            // Replaces the designer's placeholder group caption with the picker title, and the
            // button caption with the shared Open text.
            SetTexts();
        }

        public void Init(IOutputAction action) {
            OutputAction = action;
            SetValues();
        }

        void SetValues() {
            listBoxFiles.Items.Clear();
            if(outputAction.Config.Files != null) {
                listBoxFiles.Items.AddRange(outputAction.Config.Files.ToArray());
            }
        }

        void SetTexts() {
            nGroupBoxFile.Text = text_pickFile;
            nButtonOpen.Text = StaticTexts.text_open;
        }

        private void nButtonOpen_Click(object sender, EventArgs e) {
            // A confirmed selection replaces the list rather than adding to it; cancelling leaves
            // the current list untouched.
            if(openFileDialog.ShowDialog()) {
                listBoxFiles.Items.Clear();
                listBoxFiles.Items.AddRange(openFileDialog.FileNames);
            }
        }

        public bool IsChanged() {
            if(outputAction== null) {
                return false;
            }
            ///これまでに保存されていない
            if(outputAction.Config.Files == null) {
                // A config that never held files then compares equal to an empty list box, and it
                // keeps this empty list afterwards.
                outputAction.Config.Files = new List<string>();
            }
            // A count mismatch already proves a change, so the loop below only runs on lists of
            // equal length and can index both.
            if(outputAction.Config.Files.Count != listBoxFiles.Items.Count) {
                return true;
            }
            for(int i = 0;i<listBoxFiles.Items.Count;i++) {
                if(listBoxFiles.Items[i]!= outputAction.Config.Files[i]) {
                    return true;
                }

            }
            return false;
        }

        public bool Save() {
            // With an empty list box the stored files stay as they were and the user only sees the
            // warning.
            if(listBoxFiles.Items.Count > 0) {
                List<string>fileList = new List<string>();
                foreach (string? str in listBoxFiles.Items) {
                    fileList.Add(str);
                    
                }
                outputAction.Config.Files = fileList;
            }else {
                NMessageBox.ShowF(text_pickFilesWarn);
            }
            return true;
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
