/*
 * Sorting support for list views, plus the argument types used by NListView's custom draw events.
 * The comparer orders two items by one sub-item column. It uses the sub-items' Tag values when
 * both are comparable or both are IP addresses, and otherwise falls back to a culture-sensitive
 * comparison of the displayed text. The sign is then reversed for descending order. IP addresses
 * are compared byte by byte through a wrapper that adds IComparable to IPAddress.
 */
namespace Quasaren.Forms.NBase_GUI.Controls {
    using System;
    using System.Windows.Forms;
    using System.Collections;
    using System.Drawing;
    using System.Net;

    public class ListViewItemComparer : IComparer {
        private int col;
        private SortOrder order;
        /// <summary>
        /// By default the first column is sorted in ascending order.
        /// </summary>
        public ListViewItemComparer() {
            col = 0;
            order = SortOrder.Ascending;
        }
        public ListViewItemComparer(int column, SortOrder order) {
            col = column;
            this.order = order;
        }

        /// <summary>
        /// Both arguments must be ListViewItems with at least col+1 sub-items. Tags decide the
        /// order when they can; null or non-comparable tags fall through to the sub-items' text.
        /// </summary>
        public int Compare(object x, object y) {
            int returnVal = -1;
            ListViewItem.ListViewSubItem xSi = ((ListViewItem)x).SubItems[col];
            ListViewItem.ListViewSubItem ySi = ((ListViewItem)y).SubItems[col];
            object xtag = xSi.Tag;
            object ytag = ySi.Tag;

            int testVal;
            // The first call already accepts any two IComparable tags, so ints, doubles and
            // strings are ordered here by their own CompareTo. IPAddress does not implement
            // IComparable, so address tags reach CompareIPAddress.
            if (Compare<int>(xtag, ytag, out testVal)) returnVal = testVal;
            else if (Compare<double>(xtag, ytag, out testVal)) returnVal = testVal;
            else if (CompareIPAddress(xtag, ytag, out testVal)) returnVal = testVal;
            else returnVal = String.Compare(xSi.Text, ySi.Text);

            // Descending order negates the result; -1 becomes 1.
            if (order == SortOrder.Descending)
                returnVal *= -1;
            return returnVal;
        }
        
        /// <summary>
        /// Succeeds only when both values implement IComparable; the type argument plays no part in
        /// the test.
        /// </summary>
        private bool Compare<T>(object o1, object o2, out int result) {
            if (o1 is IComparable && o2 is IComparable) {
                result = ((IComparable)o1).CompareTo(o2);
                return true;
            } else {
                result = 0;
                return false;
            }
        }

        /// <summary>
        /// Wraps both addresses so that the IComparable test in Compare passes and
        /// IPAddressComparer.CompareTo decides the order.
        /// </summary>
        private bool CompareIPAddress(object a1, object a2, out int result) {
            if (a1 is IPAddress && a2 is IPAddress) {
                return this.Compare<IPAddress>(new IPAddressComparer((IPAddress)a1) , new IPAddressComparer((IPAddress)a2), out result);
            }
            result = 0;
            return (false);
        }
    }

    class IPAddressComparer : IPAddress, IComparable {
        public IPAddressComparer(IPAddress address)
            : base(address.GetAddressBytes()) {
        }

        public IPAddressComparer(byte[] address)
            : base(address) {
        }

        public int CompareTo(object obj) {
            IPAddress x = this;
            IPAddress y = obj as IPAddress;
            int returnVal = 0;
            byte[] xAddr = x.GetAddressBytes();
            byte[] yAddr = y.GetAddressBytes();
            for (int i = 0; i < xAddr.Length && i < yAddr.Length; i++) {
                returnVal = xAddr[i].CompareTo(yAddr[i]);
                if (returnVal != 0) {
                    break;
                }
            }

            return returnVal;
        }
    }

    /// <summary>
    /// Passed to BeginDrawSubItem handlers. E exposes the original draw arguments, and TextColor is
    /// read back after the handlers run.
    /// </summary>
    public class DrawNListSubViewItemEventArgs : EventArgs {
        private DrawListViewSubItemEventArgs e;
        private Color textColor;

        public DrawNListSubViewItemEventArgs(DrawListViewSubItemEventArgs e) {
            this.e = e;
        }

        public DrawListViewSubItemEventArgs E {
            get {
                return e;
            }
        }

        public Color TextColor {
            get {
                return textColor;
            }
            set {
                textColor = value;
            }
        }
    }

    /// <summary>
    /// Passed to BeginDrawItem handlers; BackColor is read back afterwards to fill the item.
    /// </summary>
    public class DrawNListViewItemEventArgs : EventArgs {
        private DrawListViewItemEventArgs e;
        private Color backColor;

        public DrawNListViewItemEventArgs(DrawListViewItemEventArgs e) {
            this.e = e;
        }

        public DrawListViewItemEventArgs E {
            get {
                return e;
            }
        }

        public Color BackColor {
            get {
                return backColor;
            }
            set {
                backColor = value;
            }
        }
    }
}
