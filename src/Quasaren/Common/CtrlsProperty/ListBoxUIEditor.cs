using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;

using System.Windows.Forms;
using System.Windows.Forms.Design;
using Quasaren.Common.Base;

namespace Quasaren.Common.CtrlsProperty
{
    /// <summary>
    /// Drop-down editor for a value that belongs to a list of choices (a ValueDescObj such as a
    /// codec, quality or resolution): it lists the items of the value's Parent collection and
    /// returns the one picked. A value without such a parent is returned unchanged.
    /// </summary>
    public class ListBoxUIEditor : UITypeEditor
    {
        private IWindowsFormsEditorService edSvc;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider sp, object value)
        {
            edSvc = (IWindowsFormsEditorService)sp.GetService(typeof(IWindowsFormsEditorService));
            IList items = (value as HierarchyObject)?.Parent as IList;
            if (edSvc == null || items == null)
            {
                return value;
            }

            ListBox ui = new ListBox();
            ui.BorderStyle = BorderStyle.FixedSingle;
            foreach (object item in items)
                ui.Items.Add(item);
            ui.SelectedItem = value;
            ui.Click += (s, e) => edSvc.CloseDropDown();
            edSvc.DropDownControl(ui);

            // Read after the drop-down closes; nothing picked keeps the old value.
            return ui.SelectedItem ?? value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    }
}
