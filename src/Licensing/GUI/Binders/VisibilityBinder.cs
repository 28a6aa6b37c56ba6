/*
 * Drives a control's Visible property directly from a member of one shared data source and hooks
 * Validating handlers. It records each control and its handler list so ReleaseAll can later unbind
 * every recorded control.
 */
using System.Windows.Forms;
using System.ComponentModel;
namespace Licensing.GUI.Binders;

internal class VisibilityBinder
{
    private readonly object dataSource;
    private Dictionary<Control, List<CancelEventHandler>> bindedElements;
    internal VisibilityBinder(object dataSource)
    {
        this.dataSource = dataSource;
        this.bindedElements = new Dictionary<Control, List<CancelEventHandler>>();
    }
    internal void Bind(Control control, string dataMember, List<CancelEventHandler> validators)
    {
        control.DataBindings.Add(new Binding("Visible", dataSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged));
        foreach(CancelEventHandler l in validators)
            control.Validating += l;
        this.bindedElements.Add(control, validators);
    }
    internal void Unbind(Control control, List<CancelEventHandler> validators)
    {
        // Clear removes all bindings on the control, not only the Visible one.
        control.DataBindings.Clear();
        foreach(CancelEventHandler l in validators)
            control.Validating -= l;
        bindedElements.Remove(control);
    }
    /// <summary>
    /// Iterates over a copy, since each Unbind removes its own entry from the map.
    /// </summary>
    internal void ReleaseAll()
        => bindedElements.ToList()
            .ForEach(element
            => this.Unbind(element.Key, element.Value));
}
