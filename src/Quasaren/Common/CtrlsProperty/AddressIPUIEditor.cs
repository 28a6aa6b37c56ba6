/*
 * Shows an AddressIPCtrl as a drop-down under a property-grid entry and hands back the control's
 * AddrIP once the drop-down closes; without the host's IWindowsFormsEditorService it returns the
 * value untouched.
 */
using System;
using System.Windows.Forms;

using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using Quasaren.Common.Base;




namespace Quasaren.Common.CtrlsProperty
{
    public class AddressIPUIEditor : UITypeEditor
    {
        private AddressIPCtrl ui;
        private AddressIP target;

        public AddressIPUIEditor(AddressIP target)
        {
            this.target = target;
        }

        public AddressIPUIEditor()
        {
            this.target = null;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider sp, object value) 
        {
            IWindowsFormsEditorService edSvc =(IWindowsFormsEditorService) sp.GetService(typeof(IWindowsFormsEditorService));

            if (edSvc==null)
            {
                return value;
            }

            // A value that is not an AddressIP reaches the control as null.
            ui = new AddressIPCtrl(value as AddressIP, true);
            ui.edSvc = edSvc;
            ui.BorderStyle = BorderStyle.FixedSingle;
            // DropDownControl blocks until the drop-down is closed, so AddrIP is read only after
            // editing ends.
            edSvc.DropDownControl(ui);

            return ui.AddrIP;
        }
      
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
        {                  
            return UITypeEditorEditStyle.DropDown;
        }      
    }
}
