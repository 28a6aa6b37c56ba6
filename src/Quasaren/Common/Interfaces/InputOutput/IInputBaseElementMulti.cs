namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Element that groups several inputs under one owner.
    /// </summary>
    public interface IInputBaseElementMulti : IInputBaseElement
    {
    }
}
