/*
 * Carries the arguments for a WinForms Binding and converts implicitly into one whose Format and
 * Parse handlers flip a boolean, so control and source always hold opposite values.
 */
using System.Windows.Forms;
namespace Licensing.GUI.Binders;
internal class NegateBinding
{
    private string propertyName;
    private object dataSource;
    private string dataMember;
    private bool formatting;
    private DataSourceUpdateMode mode;

    internal NegateBinding(string propertyName, object dataSource, string dataMember, bool formatingEnabled, DataSourceUpdateMode mode)
    {
        this.propertyName = propertyName;
        this.dataSource = dataSource;
        this.dataMember = dataMember;
        this.formatting = formatingEnabled;
        this.mode = mode;
    }
    public static implicit operator Binding(NegateBinding eb)
    {
        Binding binding = new Binding(eb.propertyName, eb.dataSource, eb.dataMember, eb.formatting, eb.mode);
        binding.Parse += negate;
        binding.Format += negate;
        return binding;
    }
    
    /// <summary>
    /// Unboxes to bool, so a null or non-boolean value throws; a source value of true shows as
    /// false on the control and is stored back as true.
    /// </summary>
    private static void negate(object sender, ConvertEventArgs e)
        => e.Value = !((bool)e.Value);
}
