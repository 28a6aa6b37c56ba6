/*
 * Hosts an AddressIPCtrl in a non-top-level form that can sit inside another control.
 */
using System.Windows.Forms;

namespace Quasaren.Common.CtrlsProperty
{
     public partial class AddressIPForm : Form
     {
         public AddressIPForm()
         {
             InitializeComponent();
             this.TopLevel = false;
         }
     }
}
