/*
 * Kind of PTZ request: stop, start or a function call.
 */
namespace Quasaren.Vss.Enums.PTZ
{
    public enum PTZRequestType
    {
        Stop,
        Start,
        Function
    }
}
