/*
 * Edits a tree of map levels: a BaseElements root is wrapped in BaseNode tree nodes shown in
 * treeView_buildings, and selecting a node docks one shared EditCity control in panel_controls,
 * bound to that node. Assigning CurrentRoot rebuilds the tree and clears the static
 * BaseElements.IsChanged flag. AskSave checks that flag before New, Open, Close and form closing.
 * Save writes a MapConfig that wraps the root, going through a temporary file. Load reads that
 * format first and falls back to a BinaryFormatter read of a bare root. The noAfterSelect flag
 * mutes the AfterSelect handler whenever the code changes the tree selection itself.
 */
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.FenvaZa;
using Quasaren.Globalizator;
using Quasaren.Map.Maps.Controls;
using Quasaren.Map.Maps.Elements;
using Quasaren.Map.Maps.Node;
using System;
using System.ComponentModel;
using System.Drawing.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Map.Maps.Forms
{
    public partial class EditMap : FormBaseDock, ISelectedElement
    {
        //設定語系文字
        private string text_File = "File";
        private string text_New = "New";
        private string text_Open = "Open";
        private string text_Save = "Save";
        private string text_SaveAs = "Save as";
        private string text_Close = "Close";
        private string text_Exit = "Exit";

        /// <summary>
        /// Root of the edited tree. Load writes this field directly, so callers must assign it back
        /// through CurrentRoot to rebuild the view.
        /// </summary>
        BaseElements currentRoot;

        /// <summary>
        /// Tree node wrapping currentRoot; editCity_EventNewElement searches under it for nodes of
        /// new elements.
        /// </summary>
        private BaseNode bn = null;
        /// <summary>
        /// Node that the add and remove buttons act on; it is set by selection, by mouse clicks and
        /// by the CurrentRoot setter.
        /// </summary>
        private BaseNode selectedNode = null;
        /// <summary>
        /// While true, treeView_buildings_AfterSelect returns at once, so selections made in code
        /// don't rebind or re-add editCity.
        /// </summary>
        private bool noAfterSelect = false;

        /// <summary>
        /// Created on the first node selection and reused for every later node, so its
        /// EventNewElement subscription happens only once.
        /// </summary>
        private EditCity editCity = null;
        /// <summary>
        /// Opened from the Properties item; it may be null or disposed, which UseEditForm and the
        /// config handler both check.
        /// </summary>
        private EditingForm editForm = null;

        /// <summary>
        /// An empty string means the map has no file yet, so Save falls back to the Save as dialog.
        /// </summary>
        private string currentPath = "";

        #region MultyLanguageAdd
        private string text_saveOK = "Saved";
        private string text_SaveMap = "Save map ?";
        private string text_Saving = "Saving";
        #endregion
        public EditMap()
        {
            // Runs before the controls exist. It can only rewrite the text_ fields, which
            // InitializeText later copies onto the menu items.
            Globalizator.Globalizator.TranslateStrings(this);

            InitializeComponent();

            InitializeColors();

            //語系轉換
            Globalizator.Globalizator.TranslateControls(this);

            AddNodeCity();
            // Starts with an empty level through the property, so the tree, the selection and
            // IsChanged are all set up.
            CurrentRoot = new LevelElement();

            InitializeText();
        }
        private void InitializeText()
        {
            toolStripMenuItem_File.Text = text_File;
            toolStripMenuItem_Open.Text = text_Open;
            nToolStripMenuItem_New.Text = text_New;
            nToolStripMenuItem_save2.Text = text_Save;
            nToolStripMenuItem_saveAs.Text = text_SaveAs;
            nToolStripMenuItem_Close.Text = text_Close;
            nToolStripMenuItem_Exit.Text = text_Exit;
            // The tab caption follows the form text. Later handlers append the current path to it.
            this.TabText = this.Text;
        }
        private void InitializeColors()
        {
            nMenuStrip1.BackColor = CalsavexPalette.BasePalette.BlackLight;
            toolStripMenuItem_File.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            toolStripMenuItem_File.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            nToolStripMenuItem_New.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_New.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            toolStripMenuItem_Open.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            toolStripMenuItem_Open.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            nToolStripMenuItem_save2.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_save2.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            nToolStripMenuItem_saveAs.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_saveAs.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            nToolStripMenuItem_Close.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_Close.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            nToolStripMenuItem_Exit.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_Exit.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            nToolStripMenuItem_window.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_window.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            nToolStripMenuItem_config.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_config.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            ctrlNPicture_removeLavel.BackColor = CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_addLavel.BackColor = CalsavexPalette.BasePalette.DimGray;
        }
        private void AddNodeCity()
        {

        }

        private void nToolStripMenuItem_New_Click(object sender, EventArgs e)
        {
            // AskSave may save or show the save dialog, but the map is replaced whichever answer
            // the user gives.
            AskSave();
            CurrentRoot = new LevelElement();
            currentPath = "";
            this.TabText = this.Text + "  " + currentPath;
            this.Refresh();
        }
        public BaseElements CurrentRoot
        {
            get { return currentRoot; }
            set
            {
                currentRoot = value;

                // Assigning null stores null and leaves the tree, the panel and the flag
                // unchanged.
                if (currentRoot != null)
                {
                    bn = new BaseNode();
                    bn.Element = currentRoot;
                    treeView_buildings.Nodes.Clear();
                    treeView_buildings.Nodes.Add(bn);
                    if (editCity != null) editCity.Node = bn;
                    // Empties the editor panel so no EditCity stays bound to a node from the old
                    // tree.
                    panel_controls.Controls.Clear();
                    treeView_buildings.ExpandAll();

                    // The selection is set while AfterSelect is muted, so selectedNode is assigned
                    // by hand and no editor is shown until the user clicks a node.
                    noAfterSelect = true;
                    treeView_buildings.SelectedNode = bn;
                    selectedNode = bn;
                    noAfterSelect = false;

                    // IsChanged is static on BaseElements, so a freshly created or loaded tree
                    // starts as unchanged.
                    BaseElements.IsChanged = false;
                }

            }
        }

        /// <summary>
        /// Returns early when uc is already the panel's first child, so the same EditCity isn't
        /// removed and re-added on every selection. Otherwise the panel's contents are replaced
        /// with uc, filled to size.
        /// </summary>
        private void CleanAndAdd(UserControl uc)
        {
            if (panel_controls.Controls.Count > 0)
            {
                if (panel_controls.Controls[0] == uc) return;
            }

            panel_controls.Controls.Clear();
            uc.Dock = DockStyle.Fill;
            panel_controls.Controls.Add(uc);
        }

        /// <summary>
        /// Passes the node on only while the editing window exists and is not disposed.
        /// </summary>
        private void UseEditForm(TreeNode node)
        {
            if (editForm == null) return;
            if (editForm.IsDisposed) return;
            editForm.SetNewEdit(node);
        }

        /// <summary>
        /// Same binding as NodeMouseClick. WinForms doesn't raise AfterSelect when the already
        /// selected node is clicked again, so both handlers are needed.
        /// </summary>
        private void treeView_buildings_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (noAfterSelect) return;

            if (e.Node is BaseNode)
            {
                if (editCity == null)
                {

                    editCity = new EditCity();
                    editCity.EventNewElement += new Common.Delegates.DelegateNewElement(editCity_EventNewElement);
                }

                BaseNode n = (BaseNode)e.Node;
                selectedNode = n;

                editCity.Node = n;
                CleanAndAdd(editCity);

                UseEditForm(n);
            }
        }

        /// <summary>
        /// Raised by EditCity after it adds an element. The matching node found under bn is
        /// selected silently; if none is found, the selection stays as it was.
        /// </summary>
        void editCity_EventNewElement(BaseElements element)
        {
            if (bn != null)
            {
                BaseNode n = bn.GetElementNode(element);
                if (n != null)
                {
                    noAfterSelect = true;
                    treeView_buildings.SelectedNode = n;
                    selectedNode = n;
                    noAfterSelect = false;
                }
            }
        }
        /// <summary>
        /// Path and caption are updated before writing, even if the write then fails.
        /// </summary>
        private void Save(string path)
        {
            currentPath = path;
            this.TabText = this.Text + "  " + currentPath;

            MapConfig cfg = new MapConfig();
            cfg.Levels = currentRoot;

            try
            {
                // Serializes into path plus ".tmp" first, then copies it over the target, so a
                // failure during serialization leaves any existing map file as it was.
                using (System.IO.FileStream fs = new System.IO.FileStream(path + ".tmp", System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
                {
                    Serializer s = new Serializer(Quasaren.Common.Static.Constants.SerializationMethod);
                    s.Serialize(fs, cfg);
                }
                System.IO.File.Copy(path + ".tmp", path, true);
                System.IO.File.Delete(path + ".tmp");
                BaseElements.IsChanged = false;
            }
            catch (Exception ex)
            {
                // On failure the message is shown and IsChanged stays true, so later prompts still
                // ask to save.
                NMessageBox.ShowF(ex.Message, text_Saving);
            }

        }

        /// <summary>
        /// Only sets the currentRoot field and the path; it never touches the tree, so
        /// openFileDialog_map_FileOk reassigns CurrentRoot afterwards.
        /// </summary>
        private void Load(string path)
        {
            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    Serializer s = new Serializer(Constants.SerializationMethod);
                    // The first format stores a MapConfig whose Levels holds the root.
                    MapConfig cfg = s.Deserialize<MapConfig>(fs, false);

                    currentRoot = cfg.Levels;
                    currentPath = path;
                    this.TabText = this.Text + "  " + currentPath;
                    // Leaves before the fallback read once the first format succeeds.
                    return;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite))
                {
                    BinaryFormatter bfs = new BinaryFormatter();
                    bfs.Binder = new ViewMap.MapTypesBinder();
                    currentRoot = (BaseElements)bfs.Deserialize(fs);
                    currentPath = path;
                    this.TabText = this.Text + "  " + currentPath;
                }
            }
            catch (Exception ex)
            {
                NMessageBox.ShowF(ex.Message, text_Open);
            }
        }

        private void saveFileDialog_map_FileOk(object sender, CancelEventArgs e)
        {
            // FileOk fires inside ShowDialog, so code that called ShowDialog continues only after
            // the file has been written.
            Save(saveFileDialog_map.FileName);
        }

        private void nToolStripMenuItem_save_Click(object sender, EventArgs e)
        {
            // The dialog result is ignored; saving happens in saveFileDialog_map_FileOk.
            saveFileDialog_map.ShowDialog();
        }

        private void toolStripMenuItem_Open_Click(object sender, EventArgs e)
        {
            AskSave();
            openFileDialog_map.ShowDialog();
        }

        private void openFileDialog_map_FileOk(object sender, CancelEventArgs e)
        {
            Load(openFileDialog_map.FileName);
            // If both reads failed, currentRoot still holds the previous root, and the tree is
            // rebuilt from it.
            CurrentRoot = currentRoot;
        }

        private void nToolStripMenuItem_config_Click(object sender, EventArgs e)
        {
            // Creates a new window when none exists or the old one was closed and disposed.
            if (editForm == null) editForm = new EditingForm();
            if (editForm.IsDisposed) editForm = new EditingForm();
            editForm.Show(this);
        }

        private void treeView_buildings_DragOver(object sender, DragEventArgs e)
        {
            // Always accepts the drag as a copy, whatever the data is.
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Rebuilds the nodes from currentRoot. Unlike the CurrentRoot setter, it leaves
        /// panel_controls, selectedNode and IsChanged as they are.
        /// </summary>
        public void RebuildTreeGrid()
        {
            bn = new BaseNode();
            bn.Element = currentRoot;
            treeView_buildings.Nodes.Clear();
            treeView_buildings.Nodes.Add(bn);

            treeView_buildings.ExpandAll();
        }

        private void treeView_buildings_ItemDrag(object sender, ItemDragEventArgs e)
        {

            TreeNode node = (TreeNode)e.Item;

            if (node is BaseNode)
            {
                BaseNode n = (BaseNode)node;
                // The dragged data is the node's element object itself, not the tree node.
                DoDragDrop(n.Element, DragDropEffects.Copy);
            }
        }
        /// <summary>
        /// Adds the new LevelElement both to the model, through AddLavel, and to the tree under
        /// selectedNode, so the two stay in step without a full rebuild. The local bn hides the
        /// field of the same name.
        /// </summary>
        private void AddNewBuilding()
        {
            LevelElement e = new LevelElement();
            selectedNode.Element.AddLavel(e);

            BaseNode bn = new BaseNode();
            bn.Element = e;
            selectedNode.Nodes.Add(bn);
            if (editCity != null) editCity.TryRefresh();

            noAfterSelect = true;
            // Reselects the parent silently, so the editor stays on the parent rather than on the
            // new level.
            treeView_buildings.SelectedNode = selectedNode;
            noAfterSelect = false;
        }
        private void ctrlNPicture_addLavel_Click(object sender, EventArgs e)
        {
            AddNewBuilding();
        }

        private void ctrlNPicture_removeLavel_Click(object sender, EventArgs e)
        {
            // The root node has no Parent, so it can never be removed. For any other node, the
            // element is deleted from the parent's element before the tree node is removed.
            if (selectedNode.Parent != null)
            {
                if (selectedNode.Parent is Quasaren.Map.Maps.Node.BaseNode)
                {
                    Quasaren.Map.Maps.Node.BaseNode n = (Quasaren.Map.Maps.Node.BaseNode)selectedNode.Parent;
                    n.Element.Delete(selectedNode.Element);

                    selectedNode.Remove();
                }
            }
        }

        private void nToolStripMenuItem_save2_Click(object sender, EventArgs e)
        {
            // Ctrl+S writes straight to a known path and opens the Save as dialog only for an
            // unsaved map.
            if (currentPath != "")
                Save(currentPath);
            else
                nToolStripMenuItem_save_Click(sender, e);
        }

        private void treeView_buildings_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node is BaseNode)
            {
                if (editCity == null)
                {

                    editCity = new EditCity();
                    editCity.EventNewElement += new Common.Delegates.DelegateNewElement(editCity_EventNewElement);
                }

                BaseNode n = (BaseNode)e.Node;
                selectedNode = n;

                editCity.Node = n;
                CleanAndAdd(editCity);
                UseEditForm(n);
            }
        }
        /// <summary>
        /// Prompts only when IsChanged is set. On Yes it writes to currentPath if that file exists
        /// on disk, otherwise it shows the save dialog. On No, or if the dialog is cancelled, the
        /// caller goes on without saving.
        /// </summary>
        private void AskSave()
        {
            if (BaseElements.IsChanged)
            {
                if (NMessageBox.ShowF(text_SaveMap, Quasaren.Common.Static.StaticTexts.text_CaptionInformation , Quasaren.Forms.NBase_GUI.Forms.NMessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (!System.IO.File.Exists(currentPath))
                        saveFileDialog_map.ShowDialog();
                    else
                        Save(currentPath);
                }

            }
        }

        private void nToolStripMenuItem_Close_Click(object sender, EventArgs e)
        {
            AskSave();
            // Unlike New, this keeps currentPath and the tab caption.
            CurrentRoot = new LevelElement();
        }

        private void nToolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Offers to save but never sets e.Cancel, so the form always closes.
        /// </summary>
        private void EditMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            AskSave();
        }

        #region Implementation of ISelectedElement

        public void SelectObject(object sender, object obj)
        {

        }

        /// <summary>
        ///   True if the form or control has been disposed.
        /// </summary>
        public bool IsDisposedObject
        {
            get
            {
                return IsDisposed;
            }
        }

        #endregion
    }
}
