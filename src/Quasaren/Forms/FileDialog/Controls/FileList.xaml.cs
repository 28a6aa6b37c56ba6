/*
 * Shows the contents of one directory as a list, subfolders first and then files, and lets the
 * user move between folders. Setting CurrentFolder, changing FilterExtension or calling
 * RefreshContent all lead to SetFolder, which rebuilds the Folders and Files collections from
 * disk, gives a combined list to listFiles and raises ViewUpdated. Double-clicking a folder or
 * pressing Enter on it sets CurrentFolder again, which reloads the view, and Backspace moves to
 * the parent folder. Selection changes and double-clicks are passed on to listeners as
 * ItemSelectedChanged and ItemDoubleClick.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media.TextFormatting;
using System.Collections.Generic;
using Quasaren.Forms.FileDialog.Controls.Items;
using System.Collections;
using System.Collections.ObjectModel;

namespace Quasaren.Forms.FileDialog.Controls
{
    /// <summary>
    /// Логика взаимодействия для FileList.xaml
    /// </summary>
    public partial class FileList : UserControl
    {
        /// <summary>
        /// Set while the CurrentFolder setter runs SetValue. A second assignment through the setter
        /// during the reload that SetValue starts, for example from a ViewUpdated handler, is
        /// dropped. Bindings and direct SetValue calls do not go through this flag.
        /// </summary>
        bool preventSelect = false;

        /// <summary>
        /// SetFolder always works on these fields, so instances assigned through the Folders and
        /// Files setters are the ones filled on the next load.
        /// </summary>
        private ObservableCollection<ItemFolder> folders = new ObservableCollection<ItemFolder>();
        private ObservableCollection<ItemFile> files = new ObservableCollection<ItemFile>();

        #region Constructors --

        public FileList()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties --

        // Using a DependencyProperty as the backing store for CurrentFolder.
        // This enables animation, styling, binding, etc...
        public static readonly DependencyProperty CurrentFolderProperty =
            DependencyProperty.Register("CurrentFolder",
                typeof(string), typeof(FileList),
                    new FrameworkPropertyMetadata((string)null,
                        new PropertyChangedCallback(OnCurrentFolderChanged)));

        public string CurrentFolder
        {
            get
            {
                return (string)GetValue(CurrentFolderProperty);
            }
            set
            {
                if (preventSelect == false)
                {
                    preventSelect = true;
                    SetValue(CurrentFolderProperty, value);
                    preventSelect = false;
                }
            }
        }

        private static void OnCurrentFolderChanged
            (DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as FileList).OnCurrentFolderChanged(e);
        }

        /// <summary>
        /// WPF calls this only when the value really changes, so setting the same path again does
        /// not reload. RefreshContent covers that case.
        /// </summary>
        protected virtual void OnCurrentFolderChanged(DependencyPropertyChangedEventArgs e)
        {
            SetFolder(e.NewValue as string);
        }


        // Using a DependencyProperty as the backing store for FilterExtension.
        // This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FilterExtensionProperty =
            DependencyProperty.Register("FilterExtension",
                typeof(string[]), typeof(FileList),
                    new FrameworkPropertyMetadata((string[])null,
                        new PropertyChangedCallback(OnFilterExtensionChanged)));

        public string[] FilterExtension
        {
            get
            {
                return (string[])GetValue(FilterExtensionProperty);
            }
            set
            {
                SetValue(FilterExtensionProperty, value);
            }
        }

        private static void OnFilterExtensionChanged
            (DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as FileList).OnFilterExtensionChanged(e);
        }

        /// <summary>
        /// A new pattern list reloads the current folder, so the files shown match the new patterns
        /// at once.
        /// </summary>
        protected virtual void OnFilterExtensionChanged(DependencyPropertyChangedEventArgs e)
        {
            SetFolder(CurrentFolder);
        }

        #region ItemSelected --
        public event ItemDiskContentEventHandler ItemSelectedChanged;

        protected virtual void OnItemSelectedChanged(ItemDiskContent item)
        {
            if (ItemSelectedChanged != null)
                ItemSelectedChanged(this, new ItemDiskContentEventArgs(item));
        }

        public ItemDiskContent ItemSelected
        {
            get
            {
                return listFiles.SelectedItem as ItemDiskContent;
            }
        }

        public IList ItemsSelected
        {
            get
            {
                return listFiles.SelectedItems;
            }
        }

        /// <summary>
        /// Any mode other than Single reads as true, including Multiple if markup sets it. Setting
        /// true chooses Extended, where Ctrl and Shift extend the selection.
        /// </summary>
        public bool Multiselect
        {
            get
            {
                return listFiles.SelectionMode != SelectionMode.Single;
            }
            set
            {
                if (value)
                    listFiles.SelectionMode = SelectionMode.Extended;
                else
                    listFiles.SelectionMode = SelectionMode.Single;
            }
        }

        public event EventHandler ViewUpdated;

        protected void OnViewUpdated()
        {
            if (ViewUpdated != null)
                ViewUpdated(this, new EventArgs());
        }

        public event ItemDiskContentEventHandler ItemDoubleClick;

        /// <summary>
        /// A folder is opened before the event is raised, so listeners already see the new
        /// CurrentFolder and its loaded contents. For a file, only the event is raised.
        /// </summary>
        protected virtual void OnItemDoubleClick(ItemDiskContent item)
        {
            if (item is ItemFolder)
            {
                CurrentFolder = (item as ItemFolder).Path;
            }

            if (ItemDoubleClick != null)
                ItemDoubleClick(this, new ItemDiskContentEventArgs(item));
        }

        #endregion

        public ObservableCollection<ItemFolder> Folders
        {
            get
            {
                return folders;
            }
            set
            {
                folders = value;
            }
        }

        public ObservableCollection<ItemFile> Files
        {
            get
            {
                return files;
            }
            set
            {
                files = value;
            }
        }
        #endregion

        #region Methods --
        /// <summary>
        /// A null or empty path leaves the current view untouched. The collections are cleared
        /// before the disk is read. Any exception while reading, such as a missing folder or denied
        /// access, is swallowed, and the view then shows whatever was added before the failure,
        /// possibly nothing. The new combined list, not the observable collections, becomes the
        /// ItemsSource, so later edits to Folders or Files do not show until the next load.
        /// </summary>
        private void SetFolder(string path)
        {
            if (string.IsNullOrEmpty(path)) return;

            List<ItemDiskContent> items = new List<ItemDiskContent>();
            try
            {

                files.Clear();
                folders.Clear();

                IEnumerable<string> dirs = Directory.GetDirectories(path);

                foreach (string dir in dirs)
                {
                    ItemFolder folder = new ItemFolder(dir);
                    folders.Add(folder);
                }

                IEnumerable<string> flist = GetFiles(path);
                foreach (string f in flist)
                {
                    files.Add(new ItemFile(f));
                }
            }
            catch (Exception)
            { }

            items.AddRange(folders);
            items.AddRange(files);

            listFiles.ItemsSource = items;
            if (items.Count > 0)
                listFiles.ScrollIntoView(items[0]);
            OnViewUpdated();
        }

        /// <summary>
        /// With no filter, or an empty one, every file in the folder is returned. Otherwise each
        /// non-empty pattern is searched in turn and the results are joined in pattern order, so a
        /// file matched by two patterns appears twice. A pattern ending in ".*" returns its own
        /// matches at once; matches from earlier patterns are dropped and later patterns are
        /// skipped.
        /// </summary>
        protected string[] GetFiles(string folder)
        {
            if (FilterExtension != null && FilterExtension.Length > 0)
            {
                ArrayList list = new ArrayList();
                char[] separated = { '.' };

                foreach (string str in FilterExtension)
                {
                    if (string.IsNullOrEmpty(str) == false)
                    {
                        string[] array = Directory.GetFiles(folder, str);

                        // The text from the last '.' on, for example ".txt" from "*.txt". A
                        // pattern with no dot has no extension to check, so every match is kept.
                        int dot = str.LastIndexOf('.');
                        string extension = dot < 0 ? null : str.Substring(dot).ToLower();

                        if (array != null)
                        {
                            if (extension == ".*")
                            {
                                return array;
                            }

                            // The exact check matters because Directory.GetFiles with a
                            // three-letter extension pattern also finds longer extensions. For
                            // "*.txt", "notes.txtx" is found but ".txtx" differs from ".txt", so
                            // it is left out. "A.TXT" is kept because both sides are lowercased.
                            foreach (string name in array)
                            {
                                FileInfo file = new FileInfo(name);

                                if (extension == null || file.Extension.ToLower() == extension)
                                    list.Add(name);
                            }
                        }
                    }
                }

                return (string[])list.ToArray(typeof(string));
            }
            
            return Directory.GetFiles(folder);
        }

        /// <summary>
        /// Needs CurrentFolder to be set. At a root such as "C:\", Parent is null and the folder
        /// stays as it is. Otherwise the parent's full path is assigned, which reloads the list.
        /// </summary>
        public void StepUpFolder()
        {
            DirectoryInfo info = new DirectoryInfo(CurrentFolder);

            if (info.Parent != null)
                CurrentFolder = info.Parent.FullName;
        }

        #endregion

        #region Events --

        private void itemFolder_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        private void listFiles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ItemDiskContent item = listFiles.SelectedItem as ItemDiskContent;
            if (item != null)
                OnItemSelectedChanged(item);
        }

        private void listFiles_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ItemDiskContent item = listFiles.SelectedItem as ItemDiskContent;
            if (item != null)
                OnItemDoubleClick(item);
        }

        /// <summary>
        /// Enter opens the folder behind the element that raised the key event, read from that
        /// element's DataContext rather than from SelectedItem. On a file, Enter does nothing.
        /// </summary>
        private void listFiles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ItemFolder folder = (e.OriginalSource as FrameworkElement).DataContext
                    as ItemFolder;
                if (folder != null)
                {
                    CurrentFolder = folder.Path;
                }
            }
            else if (e.Key == Key.Back)
            {
                StepUpFolder();
            }
        }
        #endregion
        /// <summary>
        /// Reloads the current folder even when its path has not changed, so files added or removed
        /// on disk are picked up.
        /// </summary>
        public void RefreshContent()
        {
            SetFolder(CurrentFolder);
        }
    }
}
