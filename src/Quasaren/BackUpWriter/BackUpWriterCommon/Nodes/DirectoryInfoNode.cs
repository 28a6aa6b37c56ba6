/*
 * A tree-grid row that carries a DirectoryInfo. It starts unticked in its first cell and shows the
 * full path in the second cell when that cell exists.
 */
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using System.IO;

namespace Quasaren.BackUpWriter.BackUpWriterCommon.Nodes
{
    public class DirectoryInfoNode : TreeGridNodeQuasaren
    {
        public new DirectoryInfo Directory { get; set; }

        public DirectoryInfoNode(DirectoryInfo _directory, TreeGridView _owner) : base(_owner) 
        {
            Directory = _directory;
            Cells[0].Value = false;
            if (Cells.Count > 1)
                Cells[1].Value = Directory.FullName;
        }
    }
}
