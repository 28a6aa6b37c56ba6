/*
 * Binds a control's Enabled to the opposite of a boolean member of one data source, so a true
 * value disables the control. It also hooks Validating handlers and keeps a map of controls for
 * ReleaseAll.
 */
using System.Windows.Forms;
using System.ComponentModel;
namespace Licensing.GUI.Binders;
internal class InvertedEnabledBinder
{
    private readonly object dataSource;
    private Dictionary<Control, List<CancelEventHandler>> bindedElements;

    internal InvertedEnabledBinder(object dataSource)
    {
        this.dataSource = dataSource;
        this.bindedElements = new Dictionary<Control, List<CancelEventHandler>>();
    }

    internal void Bind(Control control, string dataMember, List<CancelEventHandler> validators)
    {
        // NegateBinding becomes a Binding through its implicit conversion, which inverts the value
        // in both directions.
        control.DataBindings.Add(new NegateBinding("Enabled", dataSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged));
        foreach(CancelEventHandler l in validators)
            control.Validating += l;
        // A control already in the map makes Add throw, after its binding and handlers are
        // attached.
        this.bindedElements.Add(control, validators);
    }
    internal void Unbind(Control control, List<CancelEventHandler> validators)
    {
        control.DataBindings.Clear();
        foreach(CancelEventHandler l in validators)
            control.Validating -= l;
        bindedElements.Remove(control);
    }
    internal void ReleaseAll()
        => bindedElements.ToList().ForEach(element
            => this.Unbind(element.Key, element.Value));
}
