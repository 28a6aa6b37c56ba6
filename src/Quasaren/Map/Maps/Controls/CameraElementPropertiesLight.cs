/*
 * Recolors the map group box and the hidden background-as-icon checkbox of the camera properties
 * panel after designer setup.
 */
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Map.Maps.Controls
{
    public partial class CameraElementPropertiesLight : CameraElementProperties
    {

        public CameraElementPropertiesLight()
        {
            InitializeComponent();

            groupBox_Map.ForeColor = BasePalette.Gainsboro;
            checkBox_drawBackGroundAsAIcon.ForeColor = BasePalette.Gainsboro;


        }
    }
}
