using System;
using System.ComponentModel;
using System.Drawing.Design;

using System.Windows.Forms;
using System.Windows.Forms.Design;
using Quasaren.Common.Base.DIO;

namespace Quasaren.Common.CtrlsProperty
{
    /// <summary>
    /// Drop-down editor for a device's digital lines in the property grid: it shows the lines with
    /// DIOsCtrl, where they are switched directly, and returns the same list.
    /// </summary>
    public class DIOsUIEditor : UITypeEditor
    {
        private DIOsCtrl ui;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider sp, object value)
        {
            IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)sp.GetService(typeof(IWindowsFormsEditorService));

            if (edSvc == null)
            {
                return value;
            }

            ui = new DIOsCtrl();
            ui.IOs = value as DigitalIOs;
            ui.BorderStyle = BorderStyle.FixedSingle;
            edSvc.DropDownControl(ui);

            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    }
}
