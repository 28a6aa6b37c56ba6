/*
 * Drives any control's Enabled property from a member of one shared data source and hooks the
 * given Validating handlers. It records each control with its handlers so ReleaseAll can later
 * unbind every recorded control.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Licensing.GUI.Binders;
internal class EnabledBinder
{
    private readonly object dataSource;
    private Dictionary<Control, List<CancelEventHandler>> bindedElements;

    internal EnabledBinder(object dataSource)
    {
        this.dataSource = dataSource;
        this.bindedElements = new Dictionary<Control, List<CancelEventHandler>>();
    }

    internal void Bind(Control control, string dataMember, List<CancelEventHandler> validators)
    {
        control.DataBindings.Add(new Binding("Enabled", dataSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged));
        foreach(CancelEventHandler l in validators)
            control.Validating += l;
        this.bindedElements.Add(control, validators);
    }
    internal void Unbind(Control control, List<CancelEventHandler> validators)
    {
        // Clear drops every binding on the control, including ones this class did not add.
        control.DataBindings.Clear();
        foreach(CancelEventHandler l in validators)
            control.Validating -= l;
        bindedElements.Remove(control);
    }
    /// <summary>
    /// ToList takes a copy because Unbind removes entries from the map while it is walked.
    /// </summary>
    internal void ReleaseAll()
        => bindedElements.ToList().ForEach(element
            => this.Unbind(element.Key, element.Value));
}
