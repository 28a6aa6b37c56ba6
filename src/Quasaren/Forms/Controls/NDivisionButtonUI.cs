using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Property grid editor of one NDivisionButton state (Normal, NFocus, Selected, EnabledFalse):
    /// the NButtonSettring is edited in place in a drop-down grid and the button is repainted.
    /// </summary>
    public class NDivisionButtonUI : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider sp, object value)
        {
            NButtonSettring setting = value as NButtonSettring;
            IWindowsFormsEditorService edSvc = sp == null ? null : (IWindowsFormsEditorService)sp.GetService(typeof(IWindowsFormsEditorService));

            if (edSvc == null || setting == null)
            {
                return value;
            }

            PropertyGrid grid = new PropertyGrid();
            grid.SelectedObject = setting;
            grid.ToolbarVisible = false;
            grid.HelpVisible = false;
            grid.Size = new Size(250, 140);
            edSvc.DropDownControl(grid);

            Control button = context == null ? null : context.Instance as Control;
            if (button != null)
                button.Invalidate();

            return setting;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    }
}
