/*
 * Serialises a caller-built PTZ control request to JSON and sends it through rs_ptz_control,
 * returning true only on rs_success.
 */
using Newtonsoft.Json;
using static BelvoRix.PInvoke.RsPInvoke;

namespace BelvoRix
{
    public partial class PtzModule
    {
        public bool PTZControl(JsonModels.JsonModels.ptz_control_json param)
        {
            rs_error_code err = rs_ptz_control(deviceHandler, JsonConvert.SerializeObject(param));
            return (err == rs_error_code.rs_success) ? true : false;
        }
    }
}
