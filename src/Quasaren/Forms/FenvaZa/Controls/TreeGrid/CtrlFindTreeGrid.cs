/*
 * Implements an incremental find bar for a TreeGridView: typed text is matched against the joined
 * displayed cell values of every node, and matches are stepped through with the Next button or F3
 * and Shift+F3. foundItems and currentFound hold the result list and position shared by all
 * handlers; currentFound is set to -1 after each search so the next forward step selects the first
 * match. TreeGrid must be assigned before any search. Escape or the close button resets the search
 * state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Common.Static;
namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public partial class CtrlFindTreeGrid : System.Windows.Forms.UserControl
    {
        protected Panel panelFind;


        private TreeGridView treeGrid;
        private List<TreeGridNode> foundItems;
        private int currentFound = 0;
        private CtrlNPicture btnFindNext;
        private ImgButton imgButtonCloseFinder;
        private Label labelFound;
        private NTextBox nTextBox1;

        private  System.ComponentModel.IContainer components = null;

        public CtrlFindTreeGrid()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            nTextBox1.Focus();
            // The button caption comes from StaticTexts and replaces the designer text.
            btnFindNext.Text = StaticTexts.text_nextPage;

        }

        public TreeGridView TreeGrid
        {
            get { return treeGrid; }
            set { treeGrid = value; }
        }

        private void CloseFinder()
        {
            treeGrid.CloseFinder();
            foundItems = null;
            currentFound = 0;
            labelFound.Text = "";
            // If the box held text, clearing it raises TextChanged, which sets foundItems to null
            // and currentFound to -1 again.
            nTextBox1.Text = "";
        }

        public bool IsFinderEnabled
        {
            get { return panelFind.Visible; }
        }

        private List<TreeGridNode> FindItems(string text, TreeGridNodeCollection collection)
        {
            List<TreeGridNode> treeGridNodes = new List<TreeGridNode>();
            // Depth-first, with each node added before its descendants, so a parent always appears
            // ahead of its children in the result.
            foreach (TreeGridNode node in collection)
            {
                StringBuilder sb = new StringBuilder();
                if (node != null && text != null)
                {
                    // Values of on-screen columns are joined with no separator, so a match may
                    // span two cells: "ab" and "cd" give "abcd", which contains "bc".
                    foreach (DataGridViewCell cell in node.Cells)
                        if (cell != null &&
                            cell.OwningColumn != null &&
                            cell.Value != null &&
                            cell.OwningColumn.Displayed)
                            sb.Append(cell.Value.ToString());
                    // The comparison is case-insensitive because both sides are upper-cased.
                    if (sb.ToString().ToUpper().Contains(text.ToUpper()))
                        treeGridNodes.Add(node);
                    if (node.Nodes != null && node.Nodes.Count > 0)
                    {
                        List<TreeGridNode> children = FindItems(text, node.Nodes);
                        if (children != null && children.Count > 0)
                            treeGridNodes.AddRange(children);
                    }
                }
            }
            return treeGridNodes;
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            // A click with no prior result runs a search even for 1 or 2 characters, which typing
            // alone never searches.
            if (foundItems == null)
                FindNow();
            SelectFoundItem(false);
        }

        private void FindNow()
        {
            string searchText = nTextBox1.Text;
            if (!string.IsNullOrWhiteSpace(searchText) && searchText.Length > 0)
            {
                foundItems = FindItems(searchText, treeGrid.Nodes);
                currentFound = -1;
            }
        }

        private void nTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (treeGrid == null)
                return;
            string searchText = nTextBox1.Text;
            // Typing searches only from 3 characters on, and shorter text clears the results;
            // either way SelectFoundItem follows, moving from -1 to the first match or clearing
            // the label.
            if (!string.IsNullOrWhiteSpace(searchText) && searchText.Length > 2)
            {
                foundItems = FindItems(searchText, treeGrid.Nodes);
                currentFound = -1;
            }
            else
            {
                foundItems = null;
                currentFound = -1;
            }
            SelectFoundItem(false);
        }
        public void SelectFoundItem(bool prev)
        {
            // Any exception during selection or scrolling is swallowed, leaving whatever counter
            // and label state was already reached.
            try
            {
                if (treeGrid == null)
                    return;
                if (foundItems != null && foundItems.Count > 0)
                {
                    if (prev)
                        currentFound--;
                    else
                        currentFound++;
                    // Wraps in both directions: with 3 matches, next from index 2 goes to 0 (label
                    // "1/3") and previous from 0 goes to 2 ("3/3"); Shift+F3 straight after a
                    // search starts from -1 and lands on the last match.
                    if (currentFound >= foundItems.Count)
                        currentFound = 0;
                    else if (currentFound < 0)
                        currentFound = foundItems.Count - 1;
                    labelFound.Text = string.Format("{0}/{1}", currentFound + 1, foundItems.Count);

                    treeGrid.ClearSelection();
                    TreeGridNode node = foundItems[currentFound];
                    // Collapsed ancestors are expanded first, outermost first, so the node has a
                    // visible row to select and scroll to.
                    Stack<TreeGridNode> ancestors = new Stack<TreeGridNode>();
                    for (TreeGridNode p = node.Parent; p != null; p = p.Parent)
                        ancestors.Push(p);
                    bool expanded = false;
                    while (ancestors.Count > 0)
                    {
                        TreeGridNode p = ancestors.Pop();
                        if (!p.IsNodeExpanded)
                        {
                            p.Expand();
                            expanded = true;
                        }
                    }
                    if (expanded)
                        treeGrid.Refresh();
                    node.Selected = true;
                    // Scrolls so the selected row becomes the first row shown.
                    treeGrid.FirstDisplayedScrollingRowIndex = node.RowIndex;
                    treeGrid.Refresh();
                }
                else
                {
                    labelFound.Text = "";
                }
            }
            catch (Exception)
            {
            }
        }

        private void nTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                // F3 searches if needed and steps forward, Shift+F3 steps back; Handled stops
                // further key processing, and btnFindNext_KeyDown repeats this for when the button
                // has focus.
                if (foundItems == null) FindNow();
                if (foundItems != null)
                    SelectFoundItem(e.Shift);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                CloseFinder();
                e.Handled = true;
            }
        }

        private void imgButtonCloseFinder_Click(object sender, EventArgs e)
        {
            CloseFinder();
        }

        private void btnFindNext_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                if (foundItems == null) FindNow();
                if (foundItems != null)
                    SelectFoundItem(e.Shift);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                CloseFinder();
                e.Handled = true;
            }
        }

    }
}
