using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Vss.VssCommon.Vca;
using Quasaren.VssCommon.Vca.Enums;
using Xunit;
using Logger = Quasaren.Common.QuasarenLogger.Logger;

namespace Quasaren.Tests.Vca
{
    public class AnalysisContainerTests
    {
        [Fact]
        public void CameraDetectionsBecomeStartContinueStopAndUnknownTypesAreLogged()
        {
            string logFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Video.log");
            var container = new AnalysisContainer(new Logger(logFile));
            container.Initialize(new[] { AnalysisType.MotionDetection, AnalysisType.ObjectLeft });

            Enum Set(AnalysisType type, SimpleDetectionEventType state)
            {
                container.Set(new SimpleAnalysisDetection(type, state), out Enum status);
                return status;
            }

            Assert.Equal(SimpleChangeEventType.Start, Set(AnalysisType.MotionDetection, SimpleDetectionEventType.On));
            Assert.Equal(SimpleChangeEventType.Continues, Set(AnalysisType.MotionDetection, SimpleDetectionEventType.On));
            Assert.Equal(SimpleChangeEventType.Stop, Set(AnalysisType.MotionDetection, SimpleDetectionEventType.Off));
            Assert.Equal(SimpleChangeEventType.IsInStop, Set(AnalysisType.MotionDetection, SimpleDetectionEventType.Off));

            Assert.Equal(SimpleChangeEventType.Error, Set(AnalysisType.Perimeter, SimpleDetectionEventType.On));
            string log = File.ReadAllText(logFile);
            Assert.Contains("Warning: The Analytics Container does not contain the received VideoAnalyticTypePerimeter", log);
            Directory.Delete(Path.GetDirectoryName(logFile), true);
        }

        [Fact]
        public void AThermalAreaThatIsOffAgainStaysInStop()
        {
            var container = new AnalysisContainer(null);
            container.Initialize(new[] { AnalysisType.TemperatureWarning });

            Enum Set(SimpleDetectionEventType state)
            {
                container.Set(new VideoAnalyticDetectionEventWithData(AnalysisType.TemperatureWarning, new ThermalWithAreas(state, 2, "40")), out Enum status);
                return status;
            }

            Assert.Equal(SimpleChangeEventType.Start, Set(SimpleDetectionEventType.On));
            Assert.Equal(SimpleChangeEventType.Stop, Set(SimpleDetectionEventType.Off));
            Assert.Equal(SimpleChangeEventType.IsInStop, Set(SimpleDetectionEventType.Off));
        }
    }
}
