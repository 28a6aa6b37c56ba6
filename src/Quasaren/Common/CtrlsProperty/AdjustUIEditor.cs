/*
 * Edits an integer property through an AdjustCtrl slider dropped down from the property grid,
 * returning the slider's value when the drop-down closes, or the original value if the host offers
 * no editor service.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

using System.Windows.Forms;



using System.Windows.Forms.Design;
using Quasaren.Common.Base;




namespace Quasaren.Common.CtrlsProperty
{
    public class AdjustUIEditor : UITypeEditor
    {
        private AdjustCtrl ui;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider sp, object value)
        {
            IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)sp.GetService(typeof(IWindowsFormsEditorService));

            if (edSvc == null)
            {
                return value;
            }

            ui = new AdjustCtrl();
            // The value must be a boxed int within 0..255, the control's default range; anything
            // else throws on the cast or on the TrackBar assignment.
            ui.Value = (int)value;
            ui.edSvc = edSvc;
            ui.BorderStyle = BorderStyle.FixedSingle;
            edSvc.DropDownControl(ui);

            return ui.Value;
        }
      
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {                  
            return UITypeEditorEditStyle.DropDown;
        }     
    }
}
