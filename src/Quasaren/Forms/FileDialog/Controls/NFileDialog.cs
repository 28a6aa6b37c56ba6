using Quasaren.Forms.FileDialog.Controls.Items;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Quasaren.Forms.FileDialog.Controls
{
    /// <summary>
    /// The body of the file dialogs: the folder path on top, the folder tree and the file list
    /// side by side, and the file name with the file type filter at the bottom. The tree, the
    /// path box and the list all follow CurrentFolder.
    /// </summary>
    public class NFileDialog : UserControl
    {
        /// <summary>
        /// The folder the user was last in, shared by every dialog; a dialog without a valid
        /// InitialDirectory opens there.
        /// </summary>
        public static string LastFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        private readonly FolderLocation folderLocation = new FolderLocation();
        private readonly FolderTree folderTree = new FolderTree();
        private readonly FileList fileList = new FileList();
        private readonly System.Windows.Controls.TextBox textFileName = new System.Windows.Controls.TextBox();
        private readonly FilterFileType filterFileType = new FilterFileType();

        public NFileDialog()
        {
            Grid grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });

            Grid.SetColumnSpan(folderLocation, 2);
            folderLocation.Margin = new Thickness(5);
            Grid.SetRow(folderTree, 1);
            folderTree.Margin = new Thickness(5);
            Grid.SetRow(fileList, 1);
            Grid.SetColumn(fileList, 1);
            fileList.Margin = new Thickness(5);
            Grid.SetRow(textFileName, 2);
            Grid.SetColumn(textFileName, 1);
            textFileName.Margin = new Thickness(5);
            Grid.SetRow(filterFileType, 2);
            filterFileType.Margin = new Thickness(5);

            grid.Children.Add(folderLocation);
            grid.Children.Add(folderTree);
            grid.Children.Add(fileList);
            grid.Children.Add(textFileName);
            grid.Children.Add(filterFileType);
            Content = grid;

            foreach (DependencyObject child in new DependencyObject[] { folderLocation, folderTree, fileList })
            {
                DependencyProperty property = child is FolderLocation ? FolderLocation.CurrentFolderProperty
                    : child is FolderTree ? FolderTree.CurrentFolderProperty : FileList.CurrentFolderProperty;
                BindingOperations.SetBinding(child, property,
                    new Binding("CurrentFolder") { Source = this, Mode = BindingMode.TwoWay });
            }

            DependencyPropertyDescriptor.FromProperty(FilterFileType.FilterSelectedProperty, typeof(FilterFileType))
                .AddValueChanged(filterFileType, (s, e) => fileList.FilterExtension = filterFileType.FilterExtensions);

            fileList.ItemSelectedChanged += fileList_ItemSelectedChanged;
            fileList.ItemDoubleClick += fileList_ItemDoubleClick;
            textFileName.TextChanged += (s, e) => OnFileChanged();
        }

        #region Events --

        /// <summary>
        /// The file name changed (typed, or a file picked in the list).
        /// </summary>
        public event EventHandler FileChanged;

        /// <summary>
        /// A file was chosen by a double click.
        /// </summary>
        public event EventHandler FileSelected;

        protected virtual void OnFileChanged()
        {
            FileChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnFileSelected()
        {
            FileSelected?.Invoke(this, EventArgs.Empty);
        }

        private void fileList_ItemSelectedChanged(object sender, ItemDiskContentEventArgs e)
        {
            if (e.Item is ItemFile)
                textFileName.Text = e.Item.Name;
        }

        private void fileList_ItemDoubleClick(object sender, ItemDiskContentEventArgs e)
        {
            if (e.Item is ItemFile)
            {
                textFileName.Text = e.Item.Name;
                OnFileSelected();
            }
        }

        #endregion

        #region Properties --

        public static readonly DependencyProperty CurrentFolderProperty =
            DependencyProperty.Register("CurrentFolder", typeof(string), typeof(NFileDialog),
                new FrameworkPropertyMetadata(null, OnCurrentFolderChanged));

        public string CurrentFolder
        {
            get { return (string)GetValue(CurrentFolderProperty); }
            set { SetValue(CurrentFolderProperty, value); }
        }

        private static void OnCurrentFolderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            string folder = e.NewValue as string;
            if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder)) LastFolder = folder;
        }

        /// <summary>
        /// The full path of the file: the name typed or picked, in CurrentFolder unless it is a
        /// full path itself. Setting a full path also opens its folder.
        /// </summary>
        public string FileName
        {
            get
            {
                string name = textFileName.Text;
                if (string.IsNullOrEmpty(name)) return name;
                if (Path.IsPathRooted(name) || string.IsNullOrEmpty(CurrentFolder)) return name;
                return Path.Combine(CurrentFolder, name);
            }
            set
            {
                if (!string.IsNullOrEmpty(value) && Path.IsPathRooted(value))
                {
                    string folder = Path.GetDirectoryName(value);
                    if (Directory.Exists(folder))
                    {
                        CurrentFolder = folder;
                        value = Path.GetFileName(value);
                    }
                }
                textFileName.Text = value;
            }
        }

        /// <summary>
        /// The files selected in the list, or the one named in the file name box.
        /// </summary>
        public string[] FileNames
        {
            get
            {
                string[] selected = fileList.ItemsSelected.OfType<ItemFile>().Select(i => i.Path).ToArray();
                if (selected.Length > 0) return selected;
                return string.IsNullOrEmpty(FileName) ? new string[0] : new[] { FileName };
            }
        }

        public bool Multiselect
        {
            get { return fileList.Multiselect; }
            set { fileList.Multiselect = value; }
        }

        public string Filter
        {
            get { return filterFileType.Filter; }
            set { filterFileType.Filter = value; }
        }

        public int FilterIndex
        {
            get { return filterFileType.FilterIndex; }
            set { filterFileType.FilterIndex = value; }
        }

        public string DefaultExt
        {
            get { return filterFileType.DefaultExt; }
            set { filterFileType.DefaultExt = value; }
        }

        public string InitialDirectory
        {
            get { return CurrentFolder; }
            set { CurrentFolder = value; }
        }

        public AllowedDiskType DiskTypesAllowed
        {
            get { return folderTree.DiskTypesAllowed; }
            set { folderTree.DiskTypesAllowed = value; }
        }

        #endregion

        public void RefreshContent()
        {
            folderTree.RefreshContent();
            fileList.RefreshContent();
        }
    }
}
