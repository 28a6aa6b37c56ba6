/*
 * List view row that shows a map element's name.
 */
using System.Windows.Forms;

namespace Quasaren.Map.Maps.Elements
{
    public class ListItemElement : ListViewItem
    {
        private BaseElements baseElement;

        public BaseElements BaseElement
        {
            get => baseElement;
            set
            {
                baseElement = value;
                // A null element leaves the row's text and image index unchanged; otherwise the
                // row uses image 0.
                if (baseElement != null)
                {
                    Text = baseElement.BaseName;
                    ImageIndex = 0;
                }
            }
        }
    }
}
