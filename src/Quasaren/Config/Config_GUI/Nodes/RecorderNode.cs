/*
 * Tree node bound to a camera channel through BaseObject. Text is set only when a camera is
 * assigned, because the setter also writes text_Recorder. BaseObject uses a direct cast, so null
 * is accepted but a non-ICamera value throws InvalidCastException.
 */
using Quasaren.Common.Interfaces.Devices;


namespace Quasaren.Config.Config_GUI.Nodes
{
    public class RecorderNode : BaseNode
    {
        private string text_Recorder = "Recorder";
        
        public ICamera SelectCameraChanel
        {
            get { return selectCameraChanel; }
            set
            {
                selectCameraChanel = value;                
                Text = text_Recorder;
            }
        }
        public override object BaseObject
        {
            get { return SelectCameraChanel; }
            set { SelectCameraChanel = (ICamera)value; }
        }
        ICamera selectCameraChanel = null;
        public RecorderNode()
        {
        }
    }
}
