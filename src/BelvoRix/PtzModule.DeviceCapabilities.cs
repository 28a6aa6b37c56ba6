/*
 * Stops a pan-tilt-zoom movement on a device channel by sending a "stop" control request as JSON
 * to the device handle through rs_ptz_control.
 */
using BelvoRix.JsonModels;
using Newtonsoft.Json;
using static BelvoRix.PInvoke.RsPInvoke;

namespace BelvoRix
{
    public partial class PtzModule
    {

        public bool PtzStop(int channel, string lastOperation)
        {
            // The channel is halved as in playback requests, the last operation tells the device
            // which motion to stop, and the method returns true only on rs_success.
            JsonModels.JsonModels.ptz_control_json jsonPtz = new JsonModels.JsonModels.ptz_control_json
            {
                channel = channel / 2,
                flag = "stop",
                ptz_type = "normal",
                operation = lastOperation,
                speed = 5
            };
            string param = JsonConvert.SerializeObject(jsonPtz);
            rs_error_code err = rs_ptz_control(deviceHandler, param);
            return (err == rs_error_code.rs_success) ? true : false;
        }
    }
}
