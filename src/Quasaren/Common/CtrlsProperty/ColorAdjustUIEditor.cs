/*
 * Edits a ColorAdjust through a ColorAdjustCtrl drop-down whose four sliders write Brightness,
 * Contrast, Hue and Saturation straight into the object passed in, and that same object is then
 * returned.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using Quasaren.Common.Base;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Quasaren.Common.CtrlsProperty
{
    public class ColorAdjustUIEditor : UITypeEditor
    {
        private ColorAdjustCtrl ui;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider sp, object value)
        {
            IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)sp.GetService(typeof(IWindowsFormsEditorService));

            if (edSvc == null)
            {
                return value;
            }

            // A value that is not a ColorAdjust gives the control a null Adjust, so the sliders
            // change nothing and null is returned.
            ui = new ColorAdjustCtrl(value as ColorAdjust);           
            ui.BorderStyle = BorderStyle.FixedSingle;
            edSvc.DropDownControl(ui);

            return ui.Adjust;
        }
      
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {                  
            return UITypeEditorEditStyle.DropDown;
        }     
    }
}
