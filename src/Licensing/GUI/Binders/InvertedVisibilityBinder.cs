/*
 * Shows a control only while a boolean member of one data source is false, through a negating
 * binding on Visible. It hooks Validating handlers and records each control so ReleaseAll can
 * unbind them all.
 */
using System.Windows.Forms;
using System.ComponentModel;
namespace Licensing.GUI.Binders;
internal class InvertedVisibilityBinder
{
    private readonly object dataSource;
    private Dictionary<Control, List<CancelEventHandler>> bindedElements;
    internal InvertedVisibilityBinder(object dataSource)
    {
        this.dataSource = dataSource;
        this.bindedElements = new Dictionary<Control, List<CancelEventHandler>>();
    }
    internal void Bind(Control control, string dataMember, List<CancelEventHandler> validators)
    {
        control.DataBindings.Add(new NegateBinding("Visible", dataSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged));
        foreach(CancelEventHandler l in validators)
            control.Validating += l;
        this.bindedElements.Add(control, validators);
    }
    internal void Unbind(Control control, List<CancelEventHandler> validators)
    {
        // Handlers are removed using the list passed in, so it should be the same list given to
        // Bind; ReleaseAll passes the recorded one.
        control.DataBindings.Clear();
        foreach(CancelEventHandler l in validators)
            control.Validating -= l;
        bindedElements.Remove(control);
    }
    internal void ReleaseAll()
        => bindedElements.ToList()
            .ForEach(element
            => this.Unbind(element.Key, element.Value));
}
