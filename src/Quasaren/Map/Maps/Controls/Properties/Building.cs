/*
 * An empty user control whose constructor only builds the designer's component container.
 */
using System.Windows.Forms;

namespace Quasaren.Map.Maps.Controls.Properties
{
    public partial class Building : UserControl
    {
        public Building()
        {
            InitializeComponent();
        }
    }
}
