/*
 * Stores column layout (width, visibility, display position) as a serializable list so it can be
 * saved and later reapplied to a grid's columns. BuildColumnList takes a fresh snapshot of width
 * and visibility, SaveDisplayIndex writes current display positions into the existing entries, and
 * SetColumnFromList and SetDisplayIndex push stored values back onto the columns. Entries are
 * matched to columns only by their position in the collection, not by name, so the grid's columns
 * must keep the same order between saving and restoring.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System;
using Quasaren.Common.Interfaces;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    [Serializable]
    public class ColumnConfigure : IConfigurationSave
    {
        private List<ColumnInfo> columnList;
        public List<ColumnInfo> ColumnList
        {
            get
            {
                // Created lazily so callers never get a null list; the other methods test the
                // field itself and do nothing while it is still null.
                if (columnList == null)
                    columnList = new List<ColumnInfo>();
                return columnList;
            }
        }

        public bool ShowDeviceNameFromServer { get; set; }

        public void BuildColumnList(DataGridViewColumnCollection columns)
        {
            ColumnList.Clear();
            for (int colIndex = 0; colIndex < columns.Count; colIndex++)
            {
                // New entries keep DisplayIndex 0 until SaveDisplayIndex fills it in.
                ColumnInfo colCfg = new ColumnInfo();
                colCfg.Width = columns[colIndex].Width;
                colCfg.Visable = columns[colIndex].Visible;
                columnList.Add(colCfg);
            }
        }

        public void SetColumnFromList(DataGridViewColumnCollection columns)
        {
            if (columnList == null)
                return;

            for (int colIndex = 0; colIndex < columns.Count; colIndex++)
            {
                // Stops at the end of the stored list; any extra columns keep their current width
                // and visibility.
                if (columnList.Count <= colIndex)
                    return;
                ColumnInfo colCfg = columnList[colIndex];
                columns[colIndex].Width = colCfg.Width;
                columns[colIndex].Visible = colCfg.Visable;
            }
        }
        public void SetDisplayIndex(DataGridViewColumnCollection columns)
        {
            if (columnList == null)
                return;

            for (int colIndex = 0; colIndex < columns.Count; colIndex++)
            {
                if (columnList.Count <= colIndex)
                    return;
                ColumnInfo colCfg = columnList[colIndex];
                columns[colIndex].DisplayIndex = colCfg.DisplayIndex;
            }
        }

        public void SetDisplayIndex(DataGridViewColumnCollection columns, DataGridViewColumnEventArgs e)
        {
            if (columnList == null)
                return;
            // There is no range check here, so an event for a column index past the end of the
            // list throws ArgumentOutOfRangeException.
            ColumnInfo colCfg = columnList[e.Column.Index];
            columns[e.Column.Index].DisplayIndex = colCfg.DisplayIndex;
        }
        public void SaveDisplayIndex(DataGridViewColumnCollection columns)
        {
            if (columnList == null)
                return;
            for (int colIndex = 0; colIndex < columns.Count; colIndex++)
            {
                // Only existing entries are updated and none are added, so BuildColumnList must
                // have run for these columns first.
                if (columnList.Count <= colIndex)
                    return;
                ColumnInfo colCfg = columnList[colIndex];
                colCfg.DisplayIndex = columns[colIndex].DisplayIndex;
            }
        }

        public void SaveDisplayIndex(DataGridViewColumnCollection columns, DataGridViewColumnEventArgs e)
        {
            if (columnList == null)
                return;
            ColumnInfo colCfg = columnList[e.Column.Index];
            colCfg.DisplayIndex =  columns[e.Column.Index].DisplayIndex;
        }
}

    [Serializable]
    public class ColumnInfo
    {
        /// <summary>
        /// The defaults describe a hidden, zero-width column at display position 0.
        /// </summary>
        private int width = 0;
        private bool visible = false;
        private int displayIndex = 0;
        public int Width
        {
            get { return width; }
            set { width = value; }
        }
        public bool Visable
        {
            get { return visible; }
            set { visible = value; }
        }
        public int DisplayIndex
        {
            get { return displayIndex; }
            set { displayIndex = value; }
        }
    }
}
