/*
 * Column for one camera, whose cell template is a TreeGridCameraImagesCell made for the given
 * camera.
 */
namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    using Quasaren.Common.Interfaces.Devices;

    public class TreeGridCameraImagesColumn : TreeGridImagesColumn
    {
        public TreeGridCameraImagesColumn(ICamera camera)
          : base()
        {
            CellTemplate = new TreeGridCameraImagesCell(camera);
        }
    }
}
