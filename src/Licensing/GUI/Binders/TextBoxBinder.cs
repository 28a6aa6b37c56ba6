/*
 * Ties each text box's Text to a member of one shared data source and hooks its Validating
 * handlers. It maps the box to its handlers so ReleaseAll can unbind every recorded box.
 */
using System.Windows.Forms;
using System.ComponentModel;


namespace Licensing.GUI.Binders;
internal class TextBoxBinder
{
    private readonly object dataSource;
    private Dictionary<TextBox, List<CancelEventHandler>> bindedElements;


    internal TextBoxBinder(object dataSource)
    {
        this.dataSource = dataSource;
        this.bindedElements = new Dictionary<TextBox, List<CancelEventHandler>>();
    }
    internal void Bind(TextBox textBox, string dataMember, List<CancelEventHandler> validators)
    {
        // With OnPropertyChanged the source is updated on every edit to Text, before any
        // Validating handler runs.
        textBox.DataBindings.Add(new Binding("Text", dataSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged));
        foreach(CancelEventHandler l in validators)
            textBox.Validating += l;
        this.bindedElements.Add(textBox, validators);
    }
    internal void Unbind(TextBox textBox, List<CancelEventHandler> validators)
    {
        textBox.DataBindings.Clear();
        foreach(CancelEventHandler l in validators)
            textBox.Validating -= l;
        bindedElements.Remove(textBox);
    }
    internal void ReleaseAll()
        => bindedElements.ToList()
            .ForEach(element
            => this.Unbind(element.Key, element.Value));
}
