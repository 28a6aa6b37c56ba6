/*
 * Saves to file and holds a settable float signal analysis period.
 */
namespace Quasaren.Common.Interfaces.InputOutput.Engine
{
    public interface IInputOutputEngine
    {
        void SaveToFile();
        float SignalAnalysisPeriod { get; set; }
        
    }
}
