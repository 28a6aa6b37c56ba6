using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Xunit;

namespace Quasaren.Tests.Vca
{
    /// <summary>
    /// Analytic type codes a recorder sends in the legacy numbering (AnalysisMigration).
    /// </summary>
    public class AnalysisMigrationTests
    {
        [Fact]
        public void LegacyCodesBelow104BecomeTheTypeOfTheSameName()
        {
            Assert.Equal(AnalysisType.Traffic, AnalysisMigration.QuasarenToVss((int)AnalysisTypeQUASAREN1.Traffic));
            Assert.Equal(AnalysisType.FaceDetectionWithThermal_NoMeasurement, AnalysisMigration.QuasarenToVss((int)AnalysisTypeQUASAREN1.FaceDetectionWithThermal_NoMeasurement));
            Assert.Equal(AnalysisType.Loiter, AnalysisMigration.QuasarenToVss((int)AnalysisTypeQUASAREN1.Loiter));
        }
    }
}
