/*
 * Shows the current folder path in a text box and lets the user type a new one, which is committed
 * with Enter only if that directory exists. CurrentFolder also drives the box the other way, but
 * the text follows a new value only when that folder is on disk.
 */
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace Quasaren.Forms.FileDialog.Controls
{
	/// <summary>
	/// Логика взаимодействия для FolderLocation.xaml
	/// </summary>
	public partial class FolderLocation : UserControl
	{
        /// <summary>
        /// Ignores an assignment made through the setter while that setter's own SetValue is still
        /// running.
        /// </summary>
        bool preventSelect = false;

		#region Constructors --
		public FolderLocation()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties --

		// Using a DependencyProperty as the backing store for CurrentFolder.
		// This enables animation, styling, binding, etc...
		public static readonly DependencyProperty CurrentFolderProperty =
			DependencyProperty.Register("CurrentFolder",
				typeof(string), typeof(FolderLocation),
					new FrameworkPropertyMetadata((string)null,
						new PropertyChangedCallback(OnCurrentFolderChanged)));

		public string CurrentFolder
		{
			get
			{
				return (string)GetValue(CurrentFolderProperty);
			}
			set
			{
				if (preventSelect == false)
				{
                    preventSelect = true;
					SetValue(CurrentFolderProperty, value);
                    preventSelect = false;
				}
			}
		}

		private static void OnCurrentFolderChanged
			(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			(d as FolderLocation).OnCurrentFolderChanged(e);
		}

		/// <summary>
		/// A path that does not exist is still stored in CurrentFolder, but the box keeps its old
		/// text.
		/// </summary>
		protected virtual void OnCurrentFolderChanged(DependencyPropertyChangedEventArgs e)
		{
            if (Directory.Exists(CurrentFolder))
            {
                textBox.Text = e.NewValue as string;
            }
		}

		#endregion


        #region Events --

        /// <summary>
        /// Key.Return and Key.Enter are the same key. A typed path that does not exist is not
        /// applied and stays in the box for editing.
        /// </summary>
        private void textBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (Directory.Exists(textBox.Text))
                {
                    CurrentFolder = textBox.Text;
                }
            }
        }
        #endregion
    }
}
