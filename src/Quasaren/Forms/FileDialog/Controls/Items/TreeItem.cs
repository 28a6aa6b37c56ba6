using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Quasaren.Forms.FileDialog.Controls.Items
{
    /// <summary>
    /// A node of FolderTree: a drive or a folder. Header shows ItemName; Tag holds the path the
    /// tree lists; InEditMode swaps the header text for the rename box (a trigger in FolderTree.xaml).
    /// </summary>
    public class TreeItem : TreeViewItem
    {
        public static readonly DependencyProperty InEditModeProperty =
            DependencyProperty.Register("InEditMode", typeof(bool), typeof(TreeItem),
                new FrameworkPropertyMetadata(false));

        public bool InEditMode
        {
            get { return (bool)GetValue(InEditModeProperty); }
            set { SetValue(InEditModeProperty, value); }
        }

        public string ItemName
        {
            get { return Header as string; }
            set { Header = value; }
        }

        public string FullPath { get; set; }
    }

    public class TreeDiskItem : TreeItem
    {
    }

    public class TreeCdRomItem : TreeItem
    {
    }

    public class TreeFolderItem : TreeItem
    {
        public TreeFolderItem(string path)
        {
            SetFolder(path);
        }

        public DirectoryInfo DirectoryInfo { get; private set; }

        /// <summary>
        /// Points the node at another folder (after a rename): path, name and Tag follow.
        /// </summary>
        public void SetFolder(string path)
        {
            DirectoryInfo = new DirectoryInfo(path);
            FullPath = DirectoryInfo.FullName;
            ItemName = DirectoryInfo.Name;
            Tag = FullPath;
        }
    }

    /// <summary>
    /// Placeholder child: the node has subfolders that are not loaded yet.
    /// </summary>
    public class TreeViewItemEmpty : TreeViewItem
    {
    }
}
