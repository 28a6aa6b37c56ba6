/*
 * A WinForms control that edits on-screen text settings for video. It works on a cloned copy of a
 * caller's list of text boxes. Picking a text box in the left list shows it in the editor and
 * lists its fields on the right, where fields can be checked on or off and moved up or down. A
 * text box whose list is a PosOsdTextList shows a panel with two colours and a line count instead.
 * Those values go straight to Root.PosssEngine, while text box edits reach the caller's list only
 * through Save; IsChanged and Reset compare against or rebuild from that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Video;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Globalizator;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Common.Interfaces;
using Quasaren.Common;
using Quasaren.Common.Static;

namespace Quasaren.Forms.Controls {
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// The control holds two lists of text boxes: the caller's list and a working copy. All editing
    /// happens on the copy.
    /// </summary>
    public class CtrlVideoOsdCfg : NBaseControl, IClose, ISave {
        /// <summary>
        /// Working copy of items, one clone per entry in the same order. The list boxes and the
        /// editor show and change these objects.
        /// </summary>
        private List<TextBoxConfig> itemsCopy = new List<TextBoxConfig>();
        private ListBox listBoxText;
        private CtrlVideoTextBoxCfg ctrlVideoTextBoxCfg1;
        private Label labelListTexts;
        private CheckedListBox checkedListBoxOsd;
        private CtrlNPicture btnDown;
        private CtrlNPicture btnUp;
        private PosLineCount posLineCount1;
        /// <summary>
        /// Baseline line count, taken from the engine at construction and again at each Save.
        /// IsChanged compares the live value against it.
        /// </summary>
        private int posLineCountTemp = 20;
        private CtrlSelColor sColorACounters;
        private CtrlSelColor sColorPos;
        private Panel pPOS;
        private Color colTemp = Color.Red;
        /// <summary>
        /// The caller's list. Save writes the copies back into these same objects.
        /// </summary>
        private List<TextBoxConfig> items = null;
        private System.ComponentModel.IContainer components = null;
        public CtrlVideoOsdCfg()
        {
            // Strings are translated before the controls exist, and the controls are translated at
            // the end of the constructor once they have been built.
            Globalizator.Globalizator.TranslateStrings(this, "");

            InitializeComponent();
            InitializeControlsColors();
            // If the engine cannot be read, the designer defaults stay in place: 20 lines and the
            // colours set in InitializeComponent.
            try {
                
                posLineCount1.LineCount = Root.PosssEngine.GetLineCount();
                posLineCountTemp = posLineCount1.LineCount;
                Initialize();
                colTemp = Root.PosssEngine.GetColor();
                // The POS panel stays hidden until a text box that holds a PosOsdTextList is
                // selected.
                pPOS.Visible = false;
            } catch {
            }
            Globalizator.Globalizator.TranslateControlsNoRecurency(this);
            sColorACounters.TextDisplay = StaticTexts.text_counters;
        }
        private void Initialize()
        {
            sColorACounters.SelectedColor = Root.PosssEngine.HeaderlineColor;
            sColorPos.SelectedColor = Root.PosssEngine.GetColor();
        }

        private void InitializeControlsColors() {
            listBoxText.BackColor = BasePalette.GrayLight;
            checkedListBoxOsd.BackColor = BasePalette.GrayLight;
            btnDown.BackColor = BasePalette.DimGray;
            btnUp.BackColor = BasePalette.DimGray;
            ctrlVideoTextBoxCfg1.BackColor = BasePalette.Graphite;
            ctrlVideoTextBoxCfg1.ForeColor = BasePalette.Gainsboro;
        }

        public List<TextBoxConfig> Items
        {
            get
            {
                return items;
            }
            set
            {
                // Only the reference is kept; the list box is filled from the clones built below.
                items = value;
                itemsCopy.Clear();
                if (items != null)
                {
                    foreach (TextBoxConfig t in items)
                    {
                        // Each entry is cloned so edits in the panel change only itemsCopy; the
                        // caller's items stay as they were until Save copies the values back.
                        TextBoxConfig t1 = new TextBoxConfig();
                        t1.CopyValuesFrom(t);
                        itemsCopy.Add(t1);
                    }
                }
                OnItemsChanged();
            }
        }

        private void OnItemsChanged()
        {
            // The list box holds the clone objects, so selecting an entry hands a copy, not the
            // caller's entry, to the editor.
            listBoxText.Items.Clear();
            if (itemsCopy != null)
                listBoxText.Items.AddRange(itemsCopy.ToArray());
        }

        private void listBoxText_SelectedIndexChanged(object sender, EventArgs e) {
            var temp = listBoxText.SelectedItem as TextBoxConfig;
            if (temp != null) {
                // The editor gets the clone itself, so its edits land in itemsCopy with no further
                // copying.
                ctrlVideoTextBoxCfg1.TextOsd = temp;
                ctrlVideoTextBoxCfg1.Enabled = true;
                ctrlVideoTextBoxCfg1.TextOsd.TextList.UpdateNames();
                // The data source is cleared before the items are cleared and added by hand,
                // because a bound CheckedListBox does not allow direct changes to Items.
                checkedListBoxOsd.DataSource = null;
                if (checkedListBoxOsd.Items != null)
                    checkedListBoxOsd.Items.Clear();
                for (int i = 0; i < temp.TextList.Count; i++)
                    checkedListBoxOsd.Items.Add(temp.TextList[i]);
                // A PosOsdTextList has no fields to reorder. For it the field list and the Up and
                // Down buttons are hidden and the pPOS panel with colours and line count is shown.
                bool value = !(temp.TextList is PosOsdTextList);
                SetVisibilityAndEnableToControls(value);
                // Binding replaces the hand-added items, so RefreshCheckBoxes has to run
                // afterwards to copy each OsdText.enabled back into the check marks.
                checkedListBoxOsd.DataSource = temp.TextList;
                RefreshCheckBoxes();
                
            }
            else
                ctrlVideoTextBoxCfg1.Enabled = false;
        }

        /// <summary>
        /// When value is true, the field list and the Up and Down buttons are shown and pPOS is
        /// hidden; when it is false, the reverse. The two sets share the same area of the control.
        /// </summary>
        private void SetVisibilityAndEnableToControls(bool value)
        {
            checkedListBoxOsd.Enabled = value;
            checkedListBoxOsd.Visible = value;
            btnDown.Visible = value;
            btnUp.Visible = value;
            pPOS.Visible = !value;
        }

        /// <summary>
        /// RefreshCheckBoxes calls SetItemChecked, which raises this event as well. That call
        /// writes back the same flag the item already holds.
        /// </summary>
        private void checkedListBoxOsd_ItemCheck(object sender, ItemCheckEventArgs e) {
            var temp = checkedListBoxOsd.Items[e.Index] as OsdText;
            // e.NewValue is the state the item is about to get, so the flag is right before the
            // check mark itself changes.
            if (temp != null) temp.enabled = e.NewValue == CheckState.Checked;
        }

        private void checkedListBoxOsd_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(typeof(OsdText)))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        private void checkedListBoxOsd_DragDrop(object sender, DragEventArgs e) {
            var temp = e.Data.GetData(typeof (OsdText)) as OsdText;
            if (temp != null) {
                var i = checkedListBoxOsd.Items.IndexOf(temp);
                if (i > -1) checkedListBoxOsd.Items.Add(temp);
            }
        }

        private void btnUp_Click(object sender, EventArgs e) {
            var temp = checkedListBoxOsd.SelectedItem as OsdText;
            // If the field list is not bound to an OsdTextList, for example while it is being
            // refilled, the click does nothing.
            var list = checkedListBoxOsd.DataSource as OsdTextList;
            if (temp != null && list != null) {
                int index = checkedListBoxOsd.Items.IndexOf(temp);
                // Index 0 is already at the top, so nothing is moved. In btnDown the last index is
                // the bottom limit in the same way.
                if (index > 0) {
                    list.Remove(temp);
                    // Example: for [A, B, C] with C selected, the index is 2. Removing C leaves
                    // [A, B], and inserting it at 1 gives [A, C, B].
                    list.Insert(index - 1, temp);
                    list.UpdateIds();
                    // The list is changed through the bound data source. Refreshing the currency
                    // manager redraws the rows, and since the check states are then lost they are
                    // set again.
                    ((CurrencyManager)checkedListBoxOsd.BindingContext[list]).Refresh();
                    RefreshCheckBoxes();
                    // The moved field is selected again, so repeated clicks keep moving the same
                    // field.
                    checkedListBoxOsd.SelectedItem = temp;
                }
            }
        }

        private void btnDown_Click(object sender, EventArgs e) {
            var temp = checkedListBoxOsd.SelectedItem as OsdText;
            var list = checkedListBoxOsd.DataSource as OsdTextList;
            if (temp != null && list != null) {
                int index = checkedListBoxOsd.Items.IndexOf(temp);
                // Example: for [A, B, C] with A selected, the index is 0. Removing A leaves [B,
                // C], and inserting it at 1 gives [B, A, C]. With C selected, 2 < 2 is false, so
                // nothing moves.
                if (index < checkedListBoxOsd.Items.Count - 1) {
                    list.Remove(temp);
                    list.Insert(index + 1, temp);
                    list.UpdateIds();
                    ((CurrencyManager)checkedListBoxOsd.BindingContext[list]).Refresh();
                    RefreshCheckBoxes();
                    checkedListBoxOsd.SelectedItem = temp;
                }
            }
        }

        /// <summary>
        /// Check marks are set by position from each field's enabled flag. Items that are not
        /// OsdText keep their current state.
        /// </summary>
        private void RefreshCheckBoxes()
        {
            for (int i = 0; i < checkedListBoxOsd.Items.Count; i++) {
                var temp = checkedListBoxOsd.Items[i] as OsdText;
                if (temp != null)
                    checkedListBoxOsd.SetItemChecked(i, temp.enabled);
            }
        }

        public bool IsChanged() {
            // Only the line count and the text boxes are compared. Colour changes go straight to
            // Root.PosssEngine in their handlers and never count as unsaved.
            if (posLineCountTemp != posLineCount1.LineCount) return true;
            // IsChanged reads items.Count before any null check, so Items must have been set to a
            // non-null list before this is called.
            if (items.Count != itemsCopy.Count) return true;
            // The clones are built one per entry in order, so each pair is compared by position
            // using TextBoxConfig.Equals. The counts can differ only if the caller's list changed
            // size after Items was set.
            for(int i = 0; i < items.Count; i++) {
                if (!items[i].Equals(itemsCopy[i])) return true;
            }
            return false;
        }

        public bool Save() {
            // The engine config is saved first. It already holds the colours and line count, which
            // their handlers sent as they changed.
            Common.Root.PosssEngine.SaveConfig();
            // This indexes items by itemsCopy's positions, so both lists must hold the same number
            // of entries; a shorter items list throws here.
            for(int i = 0; i < itemsCopy.Count; i++) items[i].CopyValuesFrom(itemsCopy[i]);
            // Moving the baseline to the saved value makes IsChanged report no line count change
            // until the value is edited again.
            posLineCountTemp = posLineCount1.LineCount;
            return true;
        }

        /// <summary>
        /// Edits are dropped by cloning items again and refilling the list box. The line count and
        /// colours already sent to the engine are left as they are.
        /// </summary>
        public bool Reset() {
            itemsCopy.Clear();
            if (items != null) {
                // Each entry is cloned again so edits in the panel change only itemsCopy.
                foreach (TextBoxConfig t in items) {
                    TextBoxConfig t1 = new TextBoxConfig();
                    t1.CopyValuesFrom(t);
                    itemsCopy.Add(t1);
                }
            }
            OnItemsChanged();
            return true;
        }

        /// <summary>
        /// Each read returns a new empty TreeNode, and any value assigned is ignored.
        /// </summary>
        public TreeNode Node {
            get {
                return new TreeNode();
            }
            set {

            }
        }

        public string GetInfoChange() {
            return "";
        }

        private void posLineCount1_numericChanged(object sender, EventArgs e) {
            // The line count goes to the engine as soon as it changes. posLineCountTemp keeps the
            // loaded value so that IsChanged can see the difference.
            Root.PosssEngine.SetLineCount(posLineCount1.LineCount);
        }

        /// <summary>
        /// The new colour for POS text goes to the engine at once. Save or Reset do not affect it.
        /// </summary>
        private void sColorPos_SelectedColorChanged(object sender, CtrlSelColor.ColorEventArgs e) {
            Root.PosssEngine.SetColor(e.NewColor);
        }

        /// <summary>
        /// The counters colour is written to the engine's HeaderlineColor property as soon as it
        /// changes.
        /// </summary>
        private void sColorACounters_SelectedColorChanged(object sender, CtrlSelColor.ColorEventArgs e) {
            Root.PosssEngine.HeaderlineColor = e.NewColor;
        }

        /// <summary>
        /// components is never assigned in this class, so only base.Dispose does any work here.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. pPOS at (198, 20) overlaps checkedListBoxOsd at (194, 20), and
        /// SetVisibilityAndEnableToControls shows only one of them at a time. Event handlers are
        /// wired after the designer default values are set.
        /// </summary>
        private void InitializeComponent() {
            this.listBoxText = new System.Windows.Forms.ListBox();
            this.labelListTexts = new System.Windows.Forms.Label();
            this.checkedListBoxOsd = new System.Windows.Forms.CheckedListBox();
            this.pPOS = new System.Windows.Forms.Panel();
            this.btnUp = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.btnDown = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.sColorPos = new Quasaren.Forms.Controls.CtrlSelColor();
            this.sColorACounters = new Quasaren.Forms.Controls.CtrlSelColor();
            this.posLineCount1 = new Quasaren.Forms.Controls.PosLineCount();
            this.ctrlVideoTextBoxCfg1 = new Quasaren.Forms.Controls.CtrlVideoTextBoxCfg();
            this.pPOS.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxText
            // 
            this.listBoxText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.listBoxText.FormattingEnabled = true;
            this.listBoxText.Location = new System.Drawing.Point(3, 20);
            this.listBoxText.Name = "listBoxText";
            this.listBoxText.Size = new System.Drawing.Size(188, 82);
            this.listBoxText.TabIndex = 6;
            this.listBoxText.SelectedIndexChanged += new System.EventHandler(this.listBoxText_SelectedIndexChanged);
            // 
            // labelListTexts
            // 
            this.labelListTexts.AutoSize = true;
            this.labelListTexts.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelListTexts.Location = new System.Drawing.Point(3, 4);
            this.labelListTexts.Name = "labelListTexts";
            this.labelListTexts.Size = new System.Drawing.Size(55, 13);
            this.labelListTexts.TabIndex = 7;
            this.labelListTexts.Text = "Text fields";
            this.labelListTexts.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // checkedListBoxOsd
            // 
            this.checkedListBoxOsd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.checkedListBoxOsd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.checkedListBoxOsd.FormattingEnabled = true;
            this.checkedListBoxOsd.Location = new System.Drawing.Point(194, 20);
            this.checkedListBoxOsd.Name = "checkedListBoxOsd";
            this.checkedListBoxOsd.Size = new System.Drawing.Size(159, 244);
            this.checkedListBoxOsd.TabIndex = 8;
            this.checkedListBoxOsd.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxOsd_ItemCheck);
            // 
            // pPOS
            // 
            this.pPOS.Controls.Add(this.sColorPos);
            this.pPOS.Controls.Add(this.sColorACounters);
            this.pPOS.Controls.Add(this.posLineCount1);
            this.pPOS.Location = new System.Drawing.Point(198, 20);
            this.pPOS.Name = "pPOS";
            this.pPOS.Size = new System.Drawing.Size(163, 152);
            this.pPOS.TabIndex = 16;
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnUp.HideText = false;
            this.btnUp.Location = new System.Drawing.Point(212, 270);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(66, 22);
            this.btnUp.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.NotFocused;
            this.btnUp.TabIndex = 10;
            this.btnUp.Text = "Up";
            this.btnUp.ToolTipString = "";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnDown.HideText = false;
            this.btnDown.Location = new System.Drawing.Point(287, 270);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(66, 22);
            this.btnDown.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.NotFocused;
            this.btnDown.TabIndex = 10;
            this.btnDown.Text = "Down";
            this.btnDown.ToolTipString = "";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // ctrlSelColor1
            // 
            this.sColorPos.Location = new System.Drawing.Point(3, 33);
            this.sColorPos.Name = "ctrlSelColor1";
            this.sColorPos.SelectedColor = System.Drawing.Color.Orange;
            this.sColorPos.Size = new System.Drawing.Size(161, 24);
            this.sColorPos.TabIndex = 14;
            this.sColorPos.TextDisplay = "POS Text";
            this.sColorPos.SelectedColorChanged += new Quasaren.Forms.Controls.CtrlSelColor.ColorEventHandler(this.sColorPos_SelectedColorChanged);
            // 
            // sColorACounters
            // 
            this.sColorACounters.Location = new System.Drawing.Point(3, 3);
            this.sColorACounters.Name = "sColorACounters";
            this.sColorACounters.SelectedColor = System.Drawing.Color.Peru;
            this.sColorACounters.Size = new System.Drawing.Size(162, 24);
            this.sColorACounters.TabIndex = 15;
            this.sColorACounters.TextDisplay = "ACounters";
            this.sColorACounters.SelectedColorChanged += new Quasaren.Forms.Controls.CtrlSelColor.ColorEventHandler(this.sColorACounters_SelectedColorChanged);
            // 
            // posLineCount1
            // 
            this.posLineCount1.LineCount = 20;
            this.posLineCount1.Location = new System.Drawing.Point(3, 63);
            this.posLineCount1.Name = "posLineCount1";
            this.posLineCount1.Size = new System.Drawing.Size(146, 25);
            this.posLineCount1.TabIndex = 11;
            this.posLineCount1.numericChanged += new System.EventHandler(this.posLineCount1_numericChanged);
            // 
            // ctrlVideoTextBoxCfg1
            // 
            this.ctrlVideoTextBoxCfg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ctrlVideoTextBoxCfg1.Enabled = false;
            this.ctrlVideoTextBoxCfg1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.ctrlVideoTextBoxCfg1.Location = new System.Drawing.Point(0, 115);
            this.ctrlVideoTextBoxCfg1.Name = "ctrlVideoTextBoxCfg1";
            this.ctrlVideoTextBoxCfg1.Size = new System.Drawing.Size(191, 179);
            this.ctrlVideoTextBoxCfg1.TabIndex = 5;
            this.ctrlVideoTextBoxCfg1.TextOsd = null;
            // 
            // CtrlVideoOsdCfg
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.pPOS);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.checkedListBoxOsd);
            this.Controls.Add(this.listBoxText);
            this.Controls.Add(this.labelListTexts);
            this.Controls.Add(this.ctrlVideoTextBoxCfg1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.Name = "CtrlVideoOsdCfg";
            this.Size = new System.Drawing.Size(357, 298);
            this.pPOS.ResumeLayout(false);
            this.pPOS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
