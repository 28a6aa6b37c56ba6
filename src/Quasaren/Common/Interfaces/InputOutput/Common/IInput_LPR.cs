namespace Quasaren.Common.Interfaces.InputOutput.Common
{
    /// <summary>
    /// Plate recognised by a camera.
    /// </summary>
    public interface IInput_LPR : IInput_CameraExtras
    {
    }
}
