/*
 * Extends the WinForms grid with a dark, read-only, full-row-select look that is applied only when
 * SetStyle is called. For copying, when exactly one row is selected, only the current cell's text,
 * or the selected text of an NTextBox editor, goes on the clipboard. Header selection colours are
 * kept equal to the header's own colours, so headers show no highlight. UpdateSafe lets any thread
 * request a repaint by passing Update to the UI thread.
 */
namespace Quasaren.Forms.NBase_GUI.Controls {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class NDataGridView : DataGridView{
        private delegate void InvokeEventArgs(EventArgs e);

        /// <summary>
        /// The default look is a white background; the dark theme is only applied when SetStyle is
        /// called.
        /// </summary>
        public NDataGridView() {

            BackgroundColor = Color.White;
        }

        /// <summary>
        /// Applies the dark theme and a fixed layout in one call: it docks the grid to fill its
        /// parent, makes it read-only and hides row headers, so call it before setting anything
        /// here that should differ. The header and cell styles are replaced as a whole, not merged
        /// with existing ones.
        /// </summary>
        public void SetStyle() {
            BackgroundColor = Color.FromArgb(65, 65, 65);
            BorderStyle = BorderStyle.None;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            ForeColor = Color.FromArgb(215, 215, 215);
            Dock = DockStyle.Fill;
            EnableHeadersVisualStyles = false;
            GridColor = Color.Black;
            ReadOnly = true;
            RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            RowHeadersVisible = false;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            TabIndex = 0;
            ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                BackColor = CalsavexPalette.BasePalette.BlackLight,
                Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                ForeColor = CalsavexPalette.BasePalette.TextLight,
                SelectionBackColor = SystemColors.Highlight,
                SelectionForeColor = CalsavexPalette.BasePalette.TextDark,
                WrapMode = DataGridViewTriState.True
            };

            DefaultCellStyle = new DataGridViewCellStyle {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                BackColor = CalsavexPalette.BasePalette.GrayLight,
                Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238))),
                ForeColor = CalsavexPalette.BasePalette.TextDark,
                NullValue = " ",
                SelectionBackColor = CalsavexPalette.BasePalette.extra29,
                SelectionForeColor = CalsavexPalette.BasePalette.TextDark,
                WrapMode = DataGridViewTriState.True
            };
        }

        /// <summary>
        /// Runs after any header style change, including the assignment in SetStyle, and copies
        /// back and fore colours into the selection colours, so a selected header looks the same as
        /// an unselected one.
        /// </summary>
        protected override void OnColumnHeadersDefaultCellStyleChanged(EventArgs e) {
            base.OnColumnHeadersDefaultCellStyleChanged(e);
            ColumnHeadersDefaultCellStyle.SelectionBackColor = ColumnHeadersDefaultCellStyle.BackColor;
            ColumnHeadersDefaultCellStyle.SelectionForeColor = ColumnHeadersDefaultCellStyle.ForeColor;
        }

        /// <summary>
        /// With exactly one row selected, the result holds at most one text value. While the
        /// current cell is being edited in an NTextBox, that is the editor's selected text;
        /// otherwise it is the current cell value as a string. A null or empty value, or another
        /// editor type, gives a DataObject with no text. Any other selection count falls back to
        /// the grid's standard copy of all selected cells.
        /// </summary>
        public override DataObject GetClipboardContent() {

            if (SelectedRows.Count == 1) {
                DataObject dataObject = new DataObject();
                if (CurrentCell.IsInEditMode) {
                    if (EditingControl is NTextBox) {
                        string text = ((NTextBox)EditingControl).SelectedText;
                        dataObject.SetText(text);
                    }
                }
                else {
                    string value = Convert.ToString(CurrentCell.Value);
                    if (!string.IsNullOrEmpty(value))
                        dataObject.SetText(value);
                }
                return dataObject;
            }
            return base.GetClipboardContent();
        }

        /// <summary>
        /// The base method is not called, so handlers attached to this grid's CellFormatting event
        /// are not raised.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e) {
        }

        protected override void OnValidating(CancelEventArgs e) {
            base.OnValidating(e);
        }

        protected override void OnCellEnter(DataGridViewCellEventArgs e) {
            base.OnCellEnter(e);
        }
        
        protected override void OnCellClick(DataGridViewCellEventArgs e) {
            base.OnCellClick(e);
        }

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
        }

        protected override void OnRowEnter(DataGridViewCellEventArgs e) {
            base.OnRowEnter(e);
        }

        /// <summary>
        /// Update paints already-invalidated regions at once; from a non-UI thread the call is
        /// queued with BeginInvoke and returns before the paint happens.
        /// </summary>
        public void UpdateSafe() {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(Update));
            else
                Update();
        }
    }
}
