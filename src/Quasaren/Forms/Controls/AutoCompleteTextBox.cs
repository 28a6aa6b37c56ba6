using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Path box of the file dialogs (FolderLocation): while the user types, the folders that
    /// complete the typed path drop down below it; Down moves into the list, and Enter or a
    /// click takes the folder.
    /// </summary>
    public class AutoCompleteTextBox : TextBox
    {
        private readonly Popup popup = new Popup();
        private readonly ListBox list = new ListBox();
        private bool choosing = false;

        public AutoCompleteTextBox()
        {
            list.MaxHeight = 200;
            popup.Child = list;
            popup.PlacementTarget = this;
            popup.Placement = PlacementMode.Bottom;
            popup.StaysOpen = false;

            list.MouseUp += (s, e) => Choose();
            list.PreviewKeyDown += (s, e) =>
            {
                if (e.Key == Key.Return) { Choose(); e.Handled = true; }
                else if (e.Key == Key.Escape) { popup.IsOpen = false; Focus(); }
            };
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (choosing || !IsKeyboardFocused) return;

            string[] suggestions = Suggest(Text);
            list.ItemsSource = suggestions;
            popup.Width = ActualWidth;
            popup.IsOpen = suggestions.Length > 0;
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Down && popup.IsOpen)
            {
                list.SelectedIndex = 0;
                list.Focus();
                e.Handled = true;
                return;
            }
            if (e.Key == Key.Return || e.Key == Key.Escape) popup.IsOpen = false;
            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// The subfolders of the typed path's folder whose names start with the typed last part.
        /// </summary>
        private static string[] Suggest(string text)
        {
            try
            {
                if (string.IsNullOrEmpty(text) || !Path.IsPathRooted(text)) return new string[0];
                string folder = Path.GetDirectoryName(text) ?? text;
                string start = Path.GetFileName(text);
                if (!Directory.Exists(folder)) return new string[0];
                return Directory.GetDirectories(folder)
                    .Where(d => Path.GetFileName(d).StartsWith(start, StringComparison.OrdinalIgnoreCase) && d != text)
                    .Take(50).ToArray();
            }
            catch (Exception)
            {
                return new string[0];
            }
        }

        private void Choose()
        {
            string chosen = list.SelectedItem as string;
            popup.IsOpen = false;
            if (chosen == null) return;
            choosing = true;
            Text = chosen;
            choosing = false;
            CaretIndex = Text.Length;
            Focus();
        }
    }
}
