/*
 * An event argument type for list box events that carries no data.
 */
namespace Quasaren.Forms.NBase_GUI.Controls {
    using System;

    public class NListBoxEventArgs : EventArgs {
        public NListBoxEventArgs() {
        }
    }
}
