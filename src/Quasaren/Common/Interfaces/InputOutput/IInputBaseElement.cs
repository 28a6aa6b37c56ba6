namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Any element that can feed a scenario input: a single input or a list of them.
    /// </summary>
    public interface IInputBaseElement
    {
    }
}
