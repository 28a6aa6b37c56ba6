using Quasaren.Devices;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Xunit;

namespace Quasaren.Tests.FenvaZa
{
    /// <summary>
    /// The event log list gives each camera row an icon cell and turns on the marks that fit the
    /// entry (image saved, alarm, video exists, link); the rest stay hidden.
    /// </summary>
    public class LogListCameraMarksTests
    {
        [Fact]
        public void LogRowShowsOnlyTheMarksTurnedOn()
        {
            LocalEncoder device = new LocalEncoder(1) { Name = "entrance" };
            using (TreeGridCameraImagesCell cell = new TreeGridCameraImagesCell(device.Cameras[0]))
            {
                cell.OffAllItems();
                cell.SetState(EImagesBoxState.On, TreeGridCameraImagesCell.EItems.Alarm);
                cell.SetState(EImagesBoxState.On, TreeGridCameraImagesCell.EItems.VideoExist);

                ImageGridButton alarm = cell.GetItem(TreeGridCameraImagesCell.EItems.Alarm);
                Assert.True(alarm.Visible);
                Assert.NotNull(alarm.Image);
                Assert.Equal("Alarm!", alarm.ToString());
                Assert.True(cell.GetItem(TreeGridCameraImagesCell.EItems.VideoExist).Visible);
                Assert.False(cell.GetItem(TreeGridCameraImagesCell.EItems.Image).Visible);
                Assert.False(cell.GetItem(TreeGridCameraImagesCell.EItems.Link).Visible);
                Assert.False(cell.GetItem(TreeGridCameraImagesCell.EItems.Rec).Visible);
            }
        }
    }
}
