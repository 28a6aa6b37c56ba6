/*
 * Sets digital zoom from three floats, enables or disables zoom, and raises DigitalZoomChanged.
 */
using Quasaren.Common.Base.Events;

namespace Quasaren.Controller.Interfaces;

public interface IControllerDigitalZoom
{
    bool DigitalZoomSet(float x, float y, float z);
    void ZoomEnable(bool val);

    event DigitalZoomEventHandler DigitalZoomChanged;
}
