/*
 * Turns a filter string of alternating names and pattern lists into FilterItem entries and offers
 * them through comboFilter. Setting Filter parses the string, replaces the entries, rebinds
 * comboFilter and resets FilterIndex to the first entry. FilterSelected holds the chosen entry.
 * DefaultExt and FilterExtensions read its patterns, and setting DefaultExt picks the first entry
 * that contains a given text.
 */
using System;
using System.Text;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.TextFormatting;
using System.Collections.Generic;

namespace Quasaren.Forms.FileDialog.Controls
{
	/// <summary>
	/// Логика взаимодействия для FilterFileType.xaml
	/// </summary>
	public partial class FilterFileType : UserControl
    {
        #region FilterItem
        /// <summary>
        /// One choice of the filter: a display name and the search patterns it stands for, such as
        /// "Text" with "*.txt" and "*.log".
        /// </summary>
        public class FilterItem
        {
            #region Fields --
            private string name = null;
            private string[] extensions = null;
            #endregion

            #region Properties --
            public string Name
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }
            /// <summary>
            /// The given array is kept and trimmed in place, so the caller's array changes too. For
            /// example, "*.txt; *.log" split on ';' gives " *.log", which is stored as "*.log".
            /// Only spaces are removed, and null entries are left as they are.
            /// </summary>
            public string[] Extensions
            {
                get
                {
                    return extensions;
                }
                set
                {
                    extensions = value;
                    if (extensions != null)
                    {
                        for (int i = 0; i < extensions.Length; i++)
                        {
                            if (extensions[i] != null)
                            {
                                string extension = extensions[i].Trim(new char[] { ' ' });
                                extensions[i] = extension;
                            }
                        }
                    }
                }
            }
            #endregion

            #region Methods --
            /// <summary>
            /// Returns the display name; a null name yields an empty string rather than null.
            /// </summary>
            public override string ToString()
            {
                StringBuilder builder = new StringBuilder(name);
                
                return builder.ToString();
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Reused across Filter changes: it is cleared and refilled, never replaced.
        /// </summary>
        private List<FilterItem> filters = new List<FilterItem>();

        #region Constructors --
        public FilterFileType()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties --

        // Using a DependencyProperty as the backing store for Filter.
        // This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FilterProperty =
            DependencyProperty.Register("Filter", 
                typeof(string), typeof(FilterFileType),
                    new FrameworkPropertyMetadata((string)null,
                        new PropertyChangedCallback(OnFilterChanged)));

        public string Filter
        {
            get
            {
                return (string)GetValue(FilterProperty);
            }
            set
            {
                SetValue(FilterProperty, value);
            }
        }

        private static void OnFilterChanged
            (DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as FilterFileType).OnFilterChanged(e);
        }

        /// <summary>
        /// Expects "name|patterns|name|patterns…", with the patterns of each entry joined by ';'.
        /// For "Text|*.txt;*.log|All|*.*" the four parts make two entries: Text with two patterns
        /// and All with one. An odd part count, such as "a|b|" with its trailing empty part, or a
        /// null value leaves the previous entries and selection untouched.
        /// </summary>
        protected virtual void OnFilterChanged(DependencyPropertyChangedEventArgs e)
        {
            string filter = e.NewValue as string;
            if (filter != null)
            {
                string[] items = filter.Split(new char[] { '|' });
                if (items != null && (items.Length % 2) == 0)
                {                    
                    filters.Clear();

                    for (int i = 0; i < items.Length; i += 2)
                    {
                        filters.Add(new FilterItem() { Name = items[i], 
                            Extensions = items[i + 1].Split(new char[] { ';' })});
                    }

                    // The same list instance is passed again, so the source is cleared first to
                    // make the ComboBox pick up the refreshed contents.
                    comboFilter.ItemsSource = null;
                    comboFilter.ItemsSource = filters;
                    // A dependency property raises no change for an equal value. Stepping through
                    // -1 makes the move to 0 register even when the index was already 0 before the
                    // new list.
                    FilterIndex = -1;
                    FilterIndex = 0;
                }
            }
        }

        //////////////////////////////////////////////////////////////////////////
        ////////       FilterIndex                      ////////////////////////
        //////////////////////////////////////////////////////////////////////////

        // Using a DependencyProperty as the backing store for FilterIndex.
        // This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FilterIndexProperty =
            DependencyProperty.Register("FilterIndex", 
                typeof(int), typeof(FilterFileType),
                    new FrameworkPropertyMetadata(-1,
                        new PropertyChangedCallback(OnFilterIndexChanged)));

        public int FilterIndex
        {
            get
            {
                return (int)GetValue(FilterIndexProperty);
            }
            set
            {
                SetValue(FilterIndexProperty, value);
            }
        }

        private static void OnFilterIndexChanged
            (DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as FilterFileType).OnFilterIndexChanged(e);
        }

        protected virtual void OnFilterIndexChanged(DependencyPropertyChangedEventArgs e)
        {

        }

        //////////////////////////////////////////////////////////////////////////
        ////////       FilterSelected                   ////////////////////////
        //////////////////////////////////////////////////////////////////////////

        // Using a DependencyProperty as the backing store for FilterSelected.
        // This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FilterSelectedProperty =
           DependencyProperty.Register("FilterSelected",
               typeof(FilterItem), typeof(FilterFileType),
                   new FrameworkPropertyMetadata((FilterItem)null,
                       new PropertyChangedCallback(OnFilterSelectedChanged)));

        public FilterItem FilterSelected
        {
            get
            {
                return (FilterItem)GetValue(FilterSelectedProperty);
            }
            set
            {
                SetValue(FilterSelectedProperty, value);
            }
        }

        private static void OnFilterSelectedChanged
            (DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as FilterFileType).OnFilterSelectedChanged(e);
        }

        protected virtual void OnFilterSelectedChanged(DependencyPropertyChangedEventArgs e)
        {
       }

        #region Items --
        /// <summary>
        /// The getter gives the first pattern of the selected entry as written, e.g. "*.txt", not a
        /// bare extension. The setter searches the entries in Filter order and selects the first
        /// whose pattern contains the value as a substring, so "txt" matches "*.txt". A null value
        /// or no match keeps the current selection.
        /// </summary>
        public string DefaultExt
        {
            get
            {
                if (FilterSelected != null)
                    return FilterSelected.Extensions[0];
                return null;
            }
            set
            {
                if (value != null)
                {
                    foreach(FilterItem item in filters)
                    {
                        foreach(string extension in item.Extensions)
                            if (extension.Contains(value))
                            {
                                FilterSelected = item;
                                return;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// The patterns of the selected entry, as the same array instance the entry stores, in the
        /// form FileList.FilterExtension takes. Null when nothing is selected.
        /// </summary>
        public string[] FilterExtensions
        {
            get
            {
                if (FilterSelected != null)
                    return FilterSelected.Extensions;
                return null;
            }
        }
        #endregion
        #endregion
    }
}
