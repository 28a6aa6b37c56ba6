/*
 * Puts a check box on a tool strip by hosting it inside a transparent flow-layout panel. Text and
 * Checked read and write the inner check box directly. Its CheckedChanged is re-raised from this
 * item with the item as sender, so subscribers never see the inner control. The event-hook
 * overrides only call the base.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace Quasaren.Forms.NBase_GUI.Controls.Menu
{
    [ToolboxItem(true), ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripCheckBox : System.Windows.Forms.ToolStripControlHost
    {
        System.Windows.Forms.FlowLayoutPanel controlPanel;
        public event EventHandler? CheckedChanged;
        private System.Windows.Forms.CheckBox checkBox = new System.Windows.Forms.CheckBox();
        public ToolStripCheckBox()
        : base(new System.Windows.Forms.FlowLayoutPanel())
        {
            // Control is the panel passed to the base constructor, so the cast holds.
            controlPanel = (System.Windows.Forms.FlowLayoutPanel)Control;
            controlPanel.BackColor = System.Drawing.Color.Transparent;
            checkBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
            controlPanel.Controls.Add(checkBox);
        }
        void checkBox_CheckedChanged(object? sender, EventArgs e)
        {
            // With no handler attached, the inner change is simply dropped.
            if (CheckedChanged != null)
                CheckedChanged(this, e);
        }
        public override string Text
        {
            get { return checkBox.Text; }
            set { checkBox.Text = value; }
        }
        /// <summary>
        /// Setting Checked raises CheckedChanged through the inner box only when the value actually
        /// changes.
        /// </summary>
        public bool Checked
        {
            get {
                return checkBox.Checked;
            }
            set { checkBox.Checked = value; }
        }
        protected override void OnSubscribeControlEvents(System.Windows.Forms.Control control)
        {
            // Call the base so the base events are connected.
            base.OnSubscribeControlEvents(control);
        }

        protected override void OnUnsubscribeControlEvents(System.Windows.Forms.Control control)
        {
            
            // Call the base method so the basic events are unsubscribed.
            base.OnUnsubscribeControlEvents(control);
        }
    }
}
