/*
 * Switches every camera at once between live view and global playback.
 */
namespace Quasaren.Controller.Interfaces;

public interface IControllerPlayer
{
    void SetAllCamerasAsLive();
    void SetAllCamerasAsGlobalPlayback();
}
