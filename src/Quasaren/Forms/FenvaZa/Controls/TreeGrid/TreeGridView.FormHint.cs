using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// The hint window the state icons of the rows show (snapshot of a camera, name of an input or
    /// output); one window per grid.
    /// </summary>
    public partial class TreeGridView
    {
        // Held as a Form, so that loading the grid does not load FormHint, whose save dialog is
        // WPF (Mono can't load it); only showing a hint needs it.
        private Form formHint;

        /// <summary>
        /// The grid's hint window, made anew when there is none yet or it was closed.
        /// </summary>
        public FormHint SafeFormHint
        {
            get
            {
                if (formHint == null || formHint.IsDisposed)
                    formHint = new FormHint();
                return (FormHint)formHint;
            }
        }

        public void HideFormHint()
        {
            if (formHint != null && !formHint.IsDisposed)
                ((FormHint)formHint).Hide();
        }
    }
}
