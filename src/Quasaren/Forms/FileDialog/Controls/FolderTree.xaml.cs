/*
 * Shows a lazily loaded tree of drives and folders, keeps its selection in step with the
 * CurrentFolder dependency property, and lets the user create, rename and delete folders in place.
 * Root drive nodes come from CreateDisksItems, filtered by DiskTypesAllowed and
 * DisallowedLocations. A node with subfolders gets a single TreeViewItemEmpty placeholder, which
 * TreeViewItem_Expanded replaces with real children read from disk and TreeViewItem_Collapsed puts
 * back. Setting CurrentFolder walks the tree path segment by segment through SelectFolder, a
 * selection change writes back to CurrentFolder, and preventSelect stops that round trip. Inline
 * editing is driven by EditableItem and NewFolder, which the text box handlers check to decide
 * between creating and moving a directory.
 */
using Quasaren.Forms.FileDialog.Controls.Items;
using Quasaren.Forms.FileDialog.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml;

namespace Quasaren.Forms.FileDialog.Controls
{
    /// <summary>
    /// Interaction logic for FolderTree.xaml
    /// </summary>
    public partial class FolderTree : UserControl
    {
        /// <summary>
        /// Backing field for NewFolder. While it is non-null, the edit handlers create the typed
        /// directory instead of moving an existing one.
        /// </summary>
        TreeFolderItem newFolder;
        /// <summary>
        /// Backing field for EditableItem: the folder node whose name is being edited, or null.
        /// </summary>
        TreeFolderItem editableItem;
        public FolderTree()
        {
            // Captions are set after InitializeComponent, because the named menu items and buttons
            // only exist once the XAML has loaded.
            InitializeComponent();
            menuCreate.Header = Translation.text_NewDirectory;
            menuDelete.Header = Translation.text_DeleteDirectory;
            btnDelDir.Content = Translation.text_DeleteDirectory;
            btnNewDir.Content = Translation.text_NewDirectory;
        }

        /// <summary>
        /// True while the CurrentFolder setter is running. SetValue triggers SelectFolder, the
        /// selection change calls the setter again, and this flag makes that nested call do
        /// nothing.
        /// </summary>
        bool preventSelect = false;

        /// <summary>
        /// Defaults to null. Each change is routed to SelectFolder so the tree follows the
        /// property.
        /// </summary>
        public static readonly DependencyProperty CurrentFolderProperty =
                DependencyProperty.Register("CurrentFolder", typeof(string), typeof(FolderTree),
                new FrameworkPropertyMetadata(null, OnCurrentFolderChanged));

        public string CurrentFolder
        {
            get { return (string)GetValue(CurrentFolderProperty); }
            // The guard only covers this CLR setter. The flag is cleared after SetValue returns,
            // so later selections by the user can update the property again.
            set { if (!preventSelect) { preventSelect = true; SetValue(CurrentFolderProperty, value); preventSelect = false; } }
        }

        private static void OnCurrentFolderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FolderTree)d).OnCurrentFolderChanged(e);
        }

        protected virtual void OnCurrentFolderChanged(DependencyPropertyChangedEventArgs e)
        {
            string folder = (string)e.NewValue;
            // A null value is ignored by SelectFolder, so clearing the property leaves the current
            // selection in place.
            SelectFolder(folder);
        }

        /// <summary>
        /// Defaults to true. A change re-evaluates which modify buttons are shown.
        /// </summary>
        public static readonly DependencyProperty NewFolderAllowedProperty =
        DependencyProperty.Register("NewFolderAllowed", typeof(bool), typeof(FolderTree),
        new FrameworkPropertyMetadata(true, OnNewFolderAllowedChanged));

        public bool NewFolderAllowed
        {
            // The global Utils.DisableCreate switch wins over the stored value, so the getter can
            // return false while the property itself holds true.
            get { if (Quasaren.Forms.FileDialog.Utility.Utils.DisableCreate) return false; else return (bool)GetValue(NewFolderAllowedProperty); }
            set { SetValue(NewFolderAllowedProperty, value); }
        }

        private static void OnNewFolderAllowedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FolderTree)d).OnNewFolderAllowedChanged(e);
        }

        protected virtual void OnNewFolderAllowedChanged(DependencyPropertyChangedEventArgs e)
        {
            UpdatePanelModify();
        }

        public static readonly DependencyProperty DeleteFolderAllowedProperty =
                DependencyProperty.Register("DeleteFolderAllowed", typeof(bool), typeof(FolderTree),
                new FrameworkPropertyMetadata(true, OnDeleteFolderAllowedChanged));

        public bool DeleteFolderAllowed
        {
            // As with NewFolderAllowed, Utils.DisableDeleting forces false whatever value is
            // stored.
            get { if (Quasaren.Forms.FileDialog.Utility.Utils.DisableDeleting) return false; else return (bool)GetValue(DeleteFolderAllowedProperty); }
            set { SetValue(DeleteFolderAllowedProperty, value); }
        }

        private static void OnDeleteFolderAllowedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FolderTree)d).OnDeleteFolderAllowedChanged(e);
        }

        protected virtual void OnDeleteFolderAllowedChanged(DependencyPropertyChangedEventArgs e)
        {
            UpdatePanelModify();
        }

        /// <summary>
        /// An array of drive letters to hide. CreateDisksItems compares each entry to a ready
        /// drive's first letter, ignoring case, so "d" or "D" hides "D:\".
        /// </summary>
        public static readonly DependencyProperty DisallowedLocationsProperty =
        DependencyProperty.Register("DisallowedLocations", typeof(string[]), typeof(FolderTree),
        new FrameworkPropertyMetadata(null, OnDisallowedLocationsChanged));

        public string[] DisallowedLocations
        {
            get { return (string[])GetValue(DisallowedLocationsProperty); }
            set { SetValue(DisallowedLocationsProperty, value); }
        }

        private static void OnDisallowedLocationsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FolderTree)d).OnDisallowedLocationsChanged(e);
        }

        protected virtual void OnDisallowedLocationsChanged(DependencyPropertyChangedEventArgs e)
        {
            // The comparison is by reference, so assigning a new array with the same contents
            // still counts as a change.
            if (e.NewValue != e.OldValue)
            {
                // The refresh is queued on the dispatcher instead of running inside the property
                // callback.
                UpadteFolders();
            }
        }


        /// <summary>
        /// Shows the bottom button panel only if creating or deleting is allowed. The tree spans
        /// one grid row beside the panel, or both rows when the panel is collapsed, so it fills the
        /// freed space.
        /// </summary>
        private void UpdatePanelModify()
        {
            if (NewFolderAllowed || DeleteFolderAllowed)
            {
                Grid.SetRowSpan(treeView, 1) ;
                btnDelDir.IsEnabled = DeleteFolderAllowed;
                btnNewDir.IsEnabled = NewFolderAllowed;
                panelModify.Visibility = Visibility.Visible;
            }
            else
            {
                panelModify.Visibility = Visibility.Collapsed;
                Grid.SetRowSpan(treeView, 2) ;
            }
        }

        private void treeView_Loaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Returns the FullPath of the selected node, or "" when nothing is selected or the
        /// selection is not a TreeItem.
        /// </summary>
        public string FolderSelected
        {
            get
            {
                TreeItem item = treeView.SelectedItem as TreeItem;
                if (item != null) return item.FullPath;
                else return "";
            }
        }

        /// <summary>
        /// Walks from the drive nodes downward, matching one path segment per level. Example:
        /// "C:\Data\Docs\" is trimmed and split into "C:", "Data", "Docs". The first segment is
        /// upper-cased and matched against a drive Tag with separators removed ("C:\" gives "C:").
        /// Later segments are matched against the header text case-sensitively. Any exception ends
        /// the walk silently.
        /// </summary>
        void SelectFolder(string folder)
        {
            // Skipping the path that is already selected avoids a needless walk when the selection
            // change writes the same value back.
            if (folder!=null && folder != this.FolderSelected)
            {
                try
                {
                    string[] subfolders = folder.TrimEnd(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);
                    IEnumerable<TreeViewItem> items = treeView.Items.Cast<TreeViewItem>();
                    TreeViewItem selected = null;
                    for (int i=0;i< subfolders.Length;i++)
                    {
                        if (i>0) selected = items.FirstOrDefault(p => p.Header.ToString().Replace(Path.DirectorySeparatorChar.ToString(),"") == subfolders[i]);
                        else selected = items.FirstOrDefault(p => p.Tag.ToString().Replace(Path.DirectorySeparatorChar.ToString(), "") == subfolders[i].ToUpper());
                        if (selected!=null)
                        {
                            // Expanding before descending makes TreeViewItem_Expanded replace the
                            // placeholder with real children. The next segment can then be found
                            // in selected.Items.
                            selected.IsExpanded = true;
                            selected.IsSelected = true;
                            selected.BringIntoView();
                            items = selected.Items.Cast<TreeViewItem>();
                        }
                    }

                }
                catch (Exception)
                {
                }
            }
        }

        private void TreeView_Loaded(object sender, RoutedEventArgs e)
        {
            // The thread only marshals its whole body back to the UI thread with
            // Dispatcher.Invoke, so the tree is built on the UI thread, outside the Loaded
            // handler.
            Thread worker = new Thread(new ThreadStart(CreateDisksAndSelectFolderThread));
            worker.IsBackground = true;
            worker.Start();
        }

        private delegate void CreateDisksForSelectedFolderCallback();

        private void CreateDisksAndSelectFolderThread()
        {
            // Rebuilds the root list from scratch each time the tree loads, then restores the
            // selection from CurrentFolder once the drive nodes exist.
            treeView.Dispatcher.Invoke(new Action(() =>
            {
                treeView.Items.Clear();
                var itemsDisk = CreateDisksItems();
                foreach (TreeViewItem item in itemsDisk) { treeView.Items.Add(item); }

                SelectFolder(CurrentFolder);
            }));
        }

        /// <summary>
        /// Any event source wired to this handler triggers a full RefreshContent.
        /// </summary>
        void TreeView_Update(object sender, EventArgs e)
        {
            RefreshContent();
        }

        /// <summary>
        /// Makes a separate copy of obj by writing it to a XAML string and parsing that string
        /// back.
        /// </summary>
        private object CloneUsingXaml(object obj)
        {
            string xaml = System.Windows.Markup.XamlWriter.Save(obj);
            return System.Windows.Markup.XamlReader.Load(new XmlTextReader(new StringReader(xaml)));
        }

        /// <summary>
        /// Fills newItem with fresh children read from disk while copying the expand and select
        /// state from oldItem. A subfolder that has subfolders of its own is handled in one of two
        /// ways when a child of oldItem with the same Tag exists. If that old child was expanded,
        /// its children are rebuilt recursively. Otherwise the subfolder gets a null placeholder so
        /// it still shows an expander.
        /// </summary>
        private void TreeView_AddDirectoryItems(TreeViewItem oldItem, TreeViewItem newItem)
        {
            string[] directories = System.IO.Directory.GetDirectories(newItem.Tag as string);

            foreach (string folder in directories)
            {
                TreeViewItem subitem = new TreeFolderItem(folder);
                try
                {
                    // IsDirectoryEmpty can throw, for example on access denied. The empty catch
                    // then leaves the node without children, but it is still added below.
                    if (!IsDirectoryEmpty(folder))
                    {
                        foreach (TreeViewItem oldSubitem in oldItem.Items)
                            if (oldSubitem.Tag as string == folder)
                            {
                                if (oldSubitem.IsExpanded)
                                {
                                    TreeView_AddDirectoryItems(oldSubitem, subitem);
                                }
                                else
                                {
                                    subitem.Items.Add(null);
                                }
                                break;
                            }
                    }
                }
                catch
                {
                }
                subitem.Expanded += new RoutedEventHandler(TreeViewItem_Expanded);
                subitem.Collapsed += new RoutedEventHandler(TreeViewItem_Collapsed);
                newItem.Items.Add(subitem);

            }
            newItem.IsExpanded = oldItem.IsExpanded;
            newItem.IsSelected = oldItem.IsSelected;

        }

        /// <summary>
        /// Builds a single "Computer" node that holds every drive, with no filtering. A ready drive
        /// gets "label (letter:)", for example label "System" on "C:\" gives "System (C:)". A drive
        /// that is not ready shows its DriveType instead. A null placeholder child is added only
        /// when the drive has subdirectories.
        /// </summary>
        private TreeViewItem TreeView_CreateComputerItem()
        {
            TreeViewItem item = new TreeViewItem();
            item.Header = "Computer";
            item.IsExpanded = true;

            TreeViewItem cmp = item;

            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                TreeViewItem subitem = new TreeViewItem();
                if (drive.IsReady)
                {
                    subitem.Header = string.Format("{0} ({1}:)", drive.VolumeLabel, drive.Name[0]);
                    if (!IsDirectoryEmpty(drive.Name))
                        subitem.Items.Add(null);
                }
                else
                {
                    subitem.Header = string.Format("{0} ({1}:)", drive.DriveType, drive.Name[0]);
                }
                subitem.Tag = drive.Name;

                subitem.Expanded += new RoutedEventHandler(TreeViewItem_Expanded);
                subitem.Collapsed += new RoutedEventHandler(TreeViewItem_Collapsed);
                cmp.Items.Add(subitem);
            }

            return cmp;

        }

        /// <summary>
        /// Builds the root drive nodes for the tree. Only drives allowed by the DiskTypesAllowed
        /// flags and not named in DisallowedLocations are included.
        /// </summary>
        private List<TreeViewItem> CreateDisksItems()
        {
            // For example "C:". Used below to spot the drive holding the system root.
            string SystemDrive = Environment.GetEnvironmentVariable("SystemDrive");
            List<TreeViewItem> items = new List<TreeViewItem>();

            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                bool skip = false;
                if (drive.DriveType == DriveType.CDRom)
                {
                    // A CD drive is kept only if the CDROM flag is set, and a removable drive only
                    // if the Removable flag is set.
                    if ((DiskTypesAllowed & AllowedDiskType.CDROM) == 0) skip = true;
                }
                else if (drive.DriveType == DriveType.Removable)
                {
                    if ((DiskTypesAllowed & AllowedDiskType.Removable) == 0) skip = true;
                }
                else
                {
                    // Every other drive type, such as fixed or network, needs LocalHDD.
                    if ((DiskTypesAllowed & AllowedDiskType.LocalHDD) == 0) skip = true;
                    // On the system drive, the SystemDrive flag alone decides and overrides the
                    // LocalHDD result. Example: with SystemDrive "C:" and only LocalHDD allowed,
                    // "C:\" is skipped. With only SystemDrive allowed it is shown.
                    if (drive.RootDirectory.FullName.Contains(SystemDrive))
                    {
                        if ((DiskTypesAllowed & AllowedDiskType.SystemDrive) == 0) skip = true;
                        else skip = false;
                    }
                }
                if (skip) continue;

                TreeItem subitem;
                if (drive.DriveType == DriveType.CDRom) subitem = new TreeCdRomItem();
                else subitem = new TreeDiskItem();
                if (drive.IsReady)
                {
                    bool skipDrive = false;
                    // Only ready drives are checked against DisallowedLocations, and only by their
                    // letter.
                    if (DisallowedLocations != null)
                    {
                        foreach (string str in DisallowedLocations)
                            if (str.ToLower() == drive.Name[0].ToString().ToLower())
                            {
                                skipDrive = true;
                                break;
                            }
                    }
                    if (skipDrive) continue;

                    subitem.ItemName = string.Format("{0} ({1}:)", drive.VolumeLabel, drive.Name[0]);
                    subitem.FullPath = drive.Name;
                    // The placeholder tagged "empty" gives the node an expander.
                    // TreeViewItem_Expanded recognises it as "not loaded yet".
                    if (!IsDirectoryEmpty(drive.Name))
                        subitem.Items.Add(new TreeViewItemEmpty() { Tag = "empty" });
                }
                else
                {
                    subitem.ItemName = string.Format("{0} ({1}:)", drive.DriveType, drive.Name[0]);
                }
                subitem.Tag = drive.Name;

                subitem.Expanded += new RoutedEventHandler(TreeViewItem_Expanded);
                subitem.Collapsed += new RoutedEventHandler(TreeViewItem_Collapsed);
                items.Add(subitem);
            }
            return items;
        }

        /// <summary>
        /// A single static lock shared by every FolderTree. TryEnter makes a handler skip its work
        /// when another thread holds the lock. Monitor is re-entrant, so nested events on the
        /// owning thread still get in.
        /// </summary>
        static object syncExpand = new object();

        /// <summary>
        /// Collapsing throws away the loaded children and puts back one placeholder, so the next
        /// expand reads the folder from disk again. The handler is attached to every node, and
        /// e.Source is the node that actually collapsed as the event passes up through its
        /// ancestors.
        /// </summary>
        private void TreeViewItem_Collapsed(object sender, RoutedEventArgs e)
        {
            if (System.Threading.Monitor.TryEnter(syncExpand))
            {
                try
                {
                    TreeViewItem item = e.Source as TreeViewItem;
                    if (item == null) return;
                    if (item.Items.Count > 0)
                    {
                        // Collapsing expanded children first raises their own Collapsed events, so
                        // deeper levels are reset before this level's items are cleared.
                        foreach (TreeViewItem subitem in item.Items)
                            if (subitem.IsExpanded)
                                subitem.IsExpanded = false;
                        item.Items.Clear();
                        item.Items.Add(new TreeViewItemEmpty() { Tag = "empty" });
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(syncExpand);
                }
            }

        }

        /// <summary>
        /// A lone placeholder means the children are not loaded yet: they are read from disk and
        /// created. A node that already has real children is checked against the disk instead. If
        /// nothing could be loaded, the node is collapsed again so no empty expander is left.
        /// Because the event passes up through every ancestor's handler, later runs for the same
        /// node take the CheckAndUpdateSubfolders branch.
        /// </summary>
        private void TreeViewItem_Expanded(object sender, RoutedEventArgs e)
        {
            if (System.Threading.Monitor.TryEnter(syncExpand))
            {
                try
                {
                    TreeViewItem item = e.Source as TreeViewItem;
                    if (item == null) return;
                    if (item.Items.Count == 1 && item.Items[0] is TreeViewItemEmpty)
                    {
                        item.Items.Clear();

                        // Returns null when the folder cannot be read. CreateFolderItems then also
                        // returns null, and the node stays empty and collapses below.
                        var dirs = GetSubfolders((string)item.Tag);

                        var dirsItems = CreateFolderItems(dirs);
                        if (dirsItems != null)
                        {
                            foreach (TreeViewItem subitem in dirsItems) item.Items.Add(subitem);
                        }
                    }
                    else if (item.Items.Count > 0)
                    {
                        CheckAndUpdateSubfolders(item);
                    }
                    if (item.Items.Count == 0)
                    {
                        item.IsExpanded = false;
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(syncExpand);
                }
            }
        }

        /// <summary>
        /// Compares two item lists pairwise by their ToString text. The lists are unequal when
        /// their counts differ. If either list is null, the result is true.
        /// </summary>
        private bool EqualsItems(IList itemSrc, IList itemDst)
        {
            if (itemSrc != null && itemDst != null)
            {
                if (itemSrc.Count == itemDst.Count)
                {
                    for (int i = 0; i < itemDst.Count; i++)
                    {
                        if (itemSrc[i].ToString() != itemDst[i].ToString()) return false;
                    }
                }
                else return false;
            }
            return true;
        }

        /// <summary>
        /// Re-reads the node's subfolders and decides whether its children are stale. An unreadable
        /// folder clears and collapses the node.
        /// </summary>
        private void CheckAndUpdateSubfolders(TreeViewItem item)
        {
            if (item == null) return;
            var oldList = GetSubfolders((string)item.Tag);
            if (oldList == null)
            {
                item.Items.Clear();
                item.IsExpanded = false;
            }
            else
            {
                // exact becomes true when the number of subfolders on disk differs from the child
                // count, or when a TreeFolderItem child has a different full path from the disk
                // entry at the same index. Other children, such as a placeholder, are not compared
                // by path. Example: a placeholder child (count 1) and three folders on disk set
                // exact.
                bool exact = false;
                if (oldList.Count != item.Items.Count) exact = true;
                else for (int i = 0; i < oldList.Count; i++)
                    {
                        TreeFolderItem fitem = item.Items[i] as TreeFolderItem;
                        if (fitem != null && fitem.DirectoryInfo.FullName != oldList[i])
                        {
                            exact = true;
                            break;
                        }
                    }
                if (exact)
                {
                    // A collapsed node only needs an expander. It gets a placeholder when it has
                    // no children, and loading waits until it is expanded.
                    if (!item.IsExpanded)
                    {
                        if (item.Items.Count == 0)
                            item.Items.Add(new TreeViewItemEmpty());
                    }
                    else
                    {
                        // An expanded node gets a new set of child items, but its items are
                        // replaced only if EqualsItems finds a difference.
                        var oldDirItems = CreateFolderItems(oldList);
                        if (!EqualsItems(item.Items, oldDirItems))
                        {
                            item.Items.Clear();
                            foreach (TreeViewItem subitem in oldDirItems)
                            {
                                item.Items.Add(subitem);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the direct subdirectories of folder in the order Directory.GetDirectories gives
        /// them, or null on any exception such as a missing path or denied access.
        /// CheckAndUpdateSubfolders relies on this order when it compares by index.
        /// </summary>
        private List<string> GetSubfolders(string folder)
        {
            string[] oldSubfolders;
            try
            {
                oldSubfolders = System.IO.Directory.GetDirectories(folder);
            }
            catch
            {
                return null;
            }
            return new List<string>(oldSubfolders);
        }

        /// <summary>
        /// Turns paths into TreeFolderItem nodes. A null input gives null. A folder with subfolders
        /// gets a placeholder child. A folder whose check throws gets no expander but is still
        /// listed.
        /// </summary>
        private List<TreeViewItem> CreateFolderItems(List<string> dirs)
        {
            if (dirs == null) return null;
            List<TreeViewItem> items = new List<TreeViewItem>();
            foreach (string folder in dirs)
            {
                TreeViewItem subitem = new TreeFolderItem(folder);
                try
                {
                    if (!IsDirectoryEmpty(folder))
                        subitem.Items.Add(new TreeViewItemEmpty() { Tag = "empty" });
                }
                catch
                {
                }
                subitem.Expanded += new RoutedEventHandler(TreeViewItem_Expanded);
                subitem.Collapsed += new RoutedEventHandler(TreeViewItem_Collapsed);
                items.Add(subitem);
            }
            return items;
        }

        /// <summary>
        /// Only subdirectories count: a folder holding only files is reported as empty. Enumeration
        /// stops at the first hit. A missing or unreadable path throws.
        /// </summary>
        public static bool IsDirectoryEmpty(string path)
        {
            return !Directory.EnumerateDirectories(path).Any();
        }

        public void UpadteFolders()
        {
            // Queued with BeginInvoke, so the call returns at once and the work runs later on the
            // UI thread. Any exception is discarded.
            this.Dispatcher.BeginInvoke(new Action(delegate
            {
                try
                {
                    TreeViewItem_Expanded(this, new RoutedEventArgs());
                }
                catch (Exception)
                {
                }
            }));
        }

        private void treeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TreeViewItem item = treeView.SelectedItem as TreeViewItem;
            // Selecting a drive node re-checks its top-level folders, so a drive's contents are
            // refreshed on each selection.
            if (item is TreeDiskItem) CheckAndUpdateSubfolders(item);
            // Publishes the selection through the guarded setter. When the change started in the
            // CurrentFolder property, this call is ignored.
            CurrentFolder = FolderSelected;
            // Leaving a node ends any inline edit. The EditableItem setter may also remove an
            // unconfirmed node.
            EditableItem = null;
        }



        private void btnNewDir_Click(object sender, RoutedEventArgs e)
        {
            NewDir();
        }

        private void btnDelDir_Click(object sender, RoutedEventArgs e)
        {
            DeleteCurrent();
        }
        /// <summary>
        /// Requires a selected TreeItem as the parent. Expanding it first loads its existing
        /// children, so the free-name search and the new node sit among the real folders.
        /// </summary>
        private void NewDir()
        {
            TreeItem parent = treeView.SelectedItem as TreeItem;
            if (parent != null)
            {
                parent.IsExpanded = true;
                EditableItem = null;
                // Names are tried as "New folder 1", "New folder 2", and so on, until no directory
                // with that name exists under the parent.
                string folderName = "New folder 1";
                while (Directory.Exists(System.IO.Path.Combine(parent.FullPath, folderName)))
                {
                    folderName = IncrementNewFolderName(folderName);
                }

                TreeFolderItem item = new TreeFolderItem(System.IO.Path.Combine(parent.FullPath, folderName));
                item.InEditMode = true;
                item.IsExpanded = true;
                item.IsSelected = true;
                item.BringIntoView();
                parent.Items.Add(item);

                try
                {
                    DirectoryInfo f = new DirectoryInfo(item.FullPath);
                    // The directory is created on disk right away, and failures are ignored.
                    // Because NewFolder is then cleared, confirming a different name in the text
                    // box takes the rename (move) branch of the edit handlers.
                    if (!Directory.Exists(item.FullPath)) f.Create();
                }
                catch
                {
                }

                NewFolder = null;
                EditableItem = null;
                parent.Items.SortDescriptions.Clear();
                // Children are ordered by Header so the new node sits in alphabetical position.
                parent.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Header", System.ComponentModel.ListSortDirection.Ascending));
            }

        }

        /// <summary>
        /// Increments the number after the last space. Example: "New folder 1" gives "New folder
        /// 2". If that suffix is not numeric, TryParse leaves i at 0, so "New folder x" gives "New
        /// folder 1".
        /// </summary>
        private string IncrementNewFolderName(string oldFolderName)
        {
            int i = 1;
            int pos = oldFolderName.LastIndexOf(" ");
            string newName = "";
            if (pos >= 0)
            {
                string num = oldFolderName.Substring(pos + 1, oldFolderName.Length - pos - 1);
                int.TryParse(num, out i);
                newName = oldFolderName.Substring(0, pos) + " " + (i + 1).ToString();
            }
            else
            {
                newName = oldFolderName.Substring(0, oldFolderName.Length - 1) + (i + 1).ToString();
            }

            return newName;
        }

        /// <summary>
        /// The TextBox's Tag holds the node being edited. Enter applies the typed name and Escape
        /// leaves edit mode without touching the disk.
        /// </summary>
        private void EditableText_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender is TextBox && ((TextBox)sender).Tag is TreeFolderItem)
            {
                TreeFolderItem TreeItem = ((TextBox)sender).Tag as TreeFolderItem;
                if (TreeItem == null) return;
                if (e.Key == Key.Return)
                {
                    try
                    {
                        string newFolderPath = ((TextBox)sender).Text;
                        DirectoryInfo f = new DirectoryInfo(TreeItem.FullPath);
                        // The typed name is resolved against the parent of the node's current
                        // path. Example: node "C:\Data\New folder 1" with text "Docs" gives
                        // "C:\Data\Docs". Path.Combine returns an absolute typed path unchanged.
                        newFolderPath = System.IO.Path.Combine(f.Parent.FullName, newFolderPath);
                        if (NewFolder != null)
                        {
                            // In create mode an existing target returns early, so the box stays
                            // open for another name.
                            if (Directory.Exists(newFolderPath)) return;
                            f = new DirectoryInfo(newFolderPath);
                            f.Create();
                            TreeItem.SetFolder(newFolderPath);

                            NewFolder = null;
                            EditableItem = null;
                        }
                        else if (!Directory.Exists(newFolderPath))
                        {
                            if (Directory.Exists(TreeItem.FullPath)) f.MoveTo(newFolderPath);
                            TreeItem.SetFolder(newFolderPath);

                            // A renamed selection changes the selected path, so it is published
                            // again.
                            CurrentFolder = FolderSelected;
                            EditableItem = null;
                        }
                        // Any exception above skips this line, so the node stays in edit mode
                        // after a failed create or move.
                        TreeItem.InEditMode = false;
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (e.Key == Key.Escape)
                {
                    TreeItem.InEditMode = false;
                }
            }
        }

        /// <summary>
        /// Applies the typed name when the box loses focus, following the same rules as Enter. One
        /// difference: in create mode an existing target closes the editor instead of keeping it
        /// open.
        /// </summary>
        private void EditableText_LostFocus(object sender, RoutedEventArgs e)
        {
            if (sender is TextBox && ((TextBox)sender).Tag is TreeFolderItem)
            {
                TreeFolderItem TreeItem = ((TextBox)sender).Tag as TreeFolderItem;
                if (TreeItem == null) return;
                try
                {
                    string newFolderPath = ((TextBox)sender).Text;
                    DirectoryInfo f = new DirectoryInfo(TreeItem.FullPath);
                    newFolderPath = System.IO.Path.Combine(f.Parent.FullName, newFolderPath);
                    if (NewFolder != null)
                    {
                        if (Directory.Exists(newFolderPath))
                        {
                            TreeItem.InEditMode = false;
                            return;
                        }
                        f = new DirectoryInfo(newFolderPath);
                        f.Create();

                        TreeItem.SetFolder(newFolderPath);
                        NewFolder = null;
                        EditableItem = null;
                    }
                    else if (!Directory.Exists(newFolderPath))
                    {
                        if (Directory.Exists(TreeItem.FullPath)) f.MoveTo(newFolderPath);
                        TreeItem.SetFolder(newFolderPath);

                        CurrentFolder = FolderSelected;
                        EditableItem = null;
                    }
                    TreeItem.InEditMode = false;

                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Only folder nodes can be deleted, so drive nodes are ignored. An existing directory is
        /// removed with all its contents after a Yes in the confirmation box. No leaves everything
        /// in place. A directory already missing from disk loses its node without a prompt. A
        /// failure keeps the node.
        /// </summary>
        private void DeleteCurrent()
        {
            TreeFolderItem item = treeView.SelectedItem as TreeFolderItem;
            if (item != null)
            {
                try
                {
                    if (item.DirectoryInfo.Exists)
                    {
                        var window = Window.GetWindow(this);
                        if (MessageBox.Show(window,
                                                String.Format(Translation.text_DirectoryWillBeDeletedAsk, item.FullPath),
                                                Translation.text_Deleting,
                                                MessageBoxButton.YesNo,
                                                MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                        {
                            item.DirectoryInfo.Delete(true);
                        }
                        else
                            return;
                    }
                    TreeItem parent = item.Parent as TreeItem;
                    if (parent != null) parent.Items.Remove(item);

                }
                catch (Exception)
                {
                }
            }
        }

        public TreeFolderItem NewFolder
        {
            get
            {
                return newFolder;
            }
            set
            {
                newFolder = value;
            }
        }

        /// <summary>
        /// Switching the edited node first closes editing on the previous one. That node is removed
        /// from its parent if its directory is gone or it is the NewFolder. The new value is
        /// accepted and put into edit mode only when creating or deleting is allowed.
        /// </summary>
        public TreeFolderItem EditableItem
        {
            get
            {
                return editableItem;
            }
            set
            {
                if (editableItem != null)
                {
                    editableItem.InEditMode = false;
                    if (!Directory.Exists(editableItem.FullPath) || editableItem == NewFolder)
                    {
                        TreeItem parent = editableItem.Parent as TreeItem;
                        if (parent != null) parent.Items.Remove(editableItem);
                    }
                }
                if (NewFolderAllowed || DeleteFolderAllowed)
                {
                    editableItem = value;
                    if (value != null) value.InEditMode = true;
                }
            }
        }

        /// <summary>
        /// Defaults to Any. CreateDisksItems reads it, so a change only shows after the root nodes
        /// are rebuilt.
        /// </summary>
        private AllowedDiskType allowedDiskTypes = AllowedDiskType.Any;
        public AllowedDiskType DiskTypesAllowed
        {
            get
            {
                return allowedDiskTypes;
            }
            set
            {
                allowedDiskTypes = value;
            }
        }

        /// <summary>
        /// A single left click on the label of the node that is already selected starts renaming.
        /// Marking the event handled keeps the click from reaching the tree. The gate is
        /// DeleteFolderAllowed, not NewFolderAllowed.
        /// </summary>
        private void ReadOnlyText_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {

            if (e.LeftButton == MouseButtonState.Pressed && e.ClickCount == 1 && DeleteFolderAllowed)
            {
                TextBlock textObj = sender as TextBlock;
                if (textObj.Tag != null)
                    if ((textObj.Tag as TreeFolderItem) == treeView.SelectedItem)
                    {
                        EditableItem = (TreeFolderItem)treeView.SelectedItem;
                        e.Handled = true;
                    }
            }
        }

        /// <summary>
        /// The edit box shows when a node enters edit mode. Focusing it and selecting all text lets
        /// typing replace the old name. Hiding it clears EditableItem, which may remove a node
        /// whose directory does not exist.
        /// </summary>
        private void EditableText_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            TextBox textObj = sender as TextBox;
            if (textObj != null)
            {
                if (textObj.Visibility == Visibility.Visible)
                {
                    textObj.Focus();

                    textObj.SelectAll();
                }
                else
                {
                    EditableItem = null;
                }
            }
        }

        private void menuCreate_Click(object sender, RoutedEventArgs e)
        {
            NewDir();
        }

        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteCurrent();
        }

        private void treeView_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Cancels the menu unless the pointer is over the selected node and CurrentFolder names an
        /// existing directory. Otherwise the two entries are enabled according to the current
        /// permissions. On any exception, both entries are disabled.
        /// </summary>
        private void treeView_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            try
            {
                TreeItem item = treeView.SelectedItem as TreeItem;
                if (item == null || !item.IsMouseOver)
                {
                    e.Handled = true;
                    return;
                }
                if (string.IsNullOrEmpty(CurrentFolder) || !Directory.Exists(CurrentFolder))
                {
                    e.Handled = true;
                }
                else
                {
                    menuCreate.IsEnabled = NewFolderAllowed;
                    menuDelete.IsEnabled = DeleteFolderAllowed;
                }
            }
            catch (Exception)
            {
                menuCreate.IsEnabled = false;
                menuDelete.IsEnabled = false;
            }
        }

        /// <summary>
        /// Обновление страницы
        /// </summary>
        public void RefreshContent()
        {
            // The button panel is refreshed right away, and the drive list is rebuilt through the
            // dispatcher.
            UpdatePanelModify();
            Thread worker = new Thread(new ThreadStart(RefreshDisksAndSelectFolderThread));
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>
        /// Root nodes are replaced only when the number of drives differs. When it is the same, the
        /// existing nodes keep their expanded state. After a rebuild, the previous selection is
        /// restored by path.
        /// </summary>
        private void RefreshDisksAndSelectFolderThread()
        {
            treeView.Dispatcher.Invoke(new Action(() =>
            {
                string prevSelect = FolderSelected;
                var itemsDisk = CreateDisksItems();

                if (itemsDisk.Count != treeView.Items.Count)
                {
                    treeView.Items.Clear();
                    foreach (TreeViewItem item in itemsDisk) { treeView.Items.Add(item); }
                    SelectFolder(prevSelect);
                }
            }));
        }
    }
}
