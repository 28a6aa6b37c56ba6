using Quasaren.Forms.NBase_GUI.Controls;
using Xunit;

namespace Quasaren.Tests.NBaseGUI
{
    public class FlowChartTests
    {
        [Fact]
        public void AverageLineTurnedOnLaterTakesSamples()
        {
            using (var chart = new FlowChart())
            {
                chart.EnableAverageLine = true;

                chart.AddSample(10);
                chart.AddSample(30);

                Assert.Equal(20, chart.Lines[0].GetAverageLastItems(5));
            }
        }

        [Fact]
        public void ClearForgetsTheSamplesShown()
        {
            using (var chart = new FlowChart())
            {
                chart.AddSample(50);
                chart.AddSample(70);

                chart.Clear();

                Assert.Equal(0, chart.Lines[0].GetAverageLastItems(5));
            }
        }
    }
}
