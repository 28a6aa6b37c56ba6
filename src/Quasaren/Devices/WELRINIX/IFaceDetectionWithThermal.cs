
namespace Quasaren.Devices.WELRINIX
{
    /// <summary>
    /// Face Detection параметры детектирования по снимку термальной матрицы
    /// </summary>
    public interface IFaceDetectionWithThermal
    {
        /// <summary>
        /// Thermal parameters used for face detection on the thermal sensor image.
        /// </summary>
        ThermalParamitersForFaceDetection ThermalParamiters { get; set; }
    }
}
