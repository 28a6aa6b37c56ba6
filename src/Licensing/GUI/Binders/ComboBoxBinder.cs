/*
 * Ties each combo box's SelectedItem to a member of one shared data source and hooks its
 * Validating handlers. It keeps each box with its handler list in a map, so ReleaseAll can undo
 * them all.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Licensing.GUI.Binders;
internal class ComboBoxBinder
{
    private readonly object dataSource;
    private Dictionary<ComboBox, List<CancelEventHandler>> bindedElements;

    internal ComboBoxBinder(object dataSource)
    {
        this.dataSource = dataSource;
        this.bindedElements = new Dictionary<ComboBox, List<CancelEventHandler>>();
    }
    internal void Bind(ComboBox combobox, string dataMember, List<CancelEventHandler> validators)
    {
        // OnPropertyChanged writes the selection back to the source as soon as it changes, not
        // only after validation passes.
        combobox.DataBindings.Add(new Binding("SelectedItem", dataSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged));
        foreach(CancelEventHandler l in validators)
            combobox.Validating += l;
        this.bindedElements.Add(combobox, validators);
    }
    internal void Unbind(ComboBox combobox, List<CancelEventHandler> validators)
    {
        combobox.DataBindings.Clear();
        foreach(CancelEventHandler l in validators)
            combobox.Validating -= l;
        bindedElements.Remove(combobox);
    }
    internal void ReleaseAll()
        => bindedElements.ToList().ForEach(element 
            => this.Unbind(element.Key, element.Value));
}
