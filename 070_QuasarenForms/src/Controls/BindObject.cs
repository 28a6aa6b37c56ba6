using System.ComponentModel;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Data that several CtrlBindingTest controls bind to: a change of Text made through one of
    /// them is announced, so the others show it.
    /// </summary>
    public class BindObject : INotifyPropertyChanged
    {
        private string text = "";

        public event PropertyChangedEventHandler PropertyChanged;

        public string Text
        {
            get { return text; }
            set
            {
                if (text == value)
                    return;
                text = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Text"));
            }
        }
    }
}
