using System;

namespace Quasaren.Forms.FileDialog.Controls.Items
{
    public delegate void ItemDiskContentEventHandler(object sender, ItemDiskContentEventArgs e);

    public class ItemDiskContentEventArgs : EventArgs
    {
        public ItemDiskContentEventArgs(ItemDiskContent item)
        {
            Item = item;
        }

        public ItemDiskContent Item { get; private set; }
    }

    /// <summary>
    /// A file or folder shown in FileList; the list shows its name.
    /// </summary>
    public abstract class ItemDiskContent
    {
        protected ItemDiskContent(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public string Name
        {
            get { return System.IO.Path.GetFileName(Path.TrimEnd(System.IO.Path.DirectorySeparatorChar)); }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class ItemFolder : ItemDiskContent
    {
        public ItemFolder(string path)
            : base(path)
        {
        }

        public override string ToString()
        {
            return "[" + Name + "]";
        }
    }

    public class ItemFile : ItemDiskContent
    {
        public ItemFile(string path)
            : base(path)
        {
        }
    }
}
