/*
 * User control whose button and checked list box come entirely from InitializeComponent.
 */
using System.Windows.Forms;

namespace Quasaren.FileSystem.NPlayer_GUI.Controls
{
    public partial class PlayerOneCamera : UserControl
    {
        public PlayerOneCamera()
        {
            InitializeComponent();
        }
    }
}
