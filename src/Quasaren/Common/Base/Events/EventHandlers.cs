/*
 * Declares the handler signatures for object selection, messages, division and camera changes,
 * playback, PTZ and digital zoom; each passes its sender with a matching event-args type.
 */
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Common.Base.Events;

public delegate void ObjectSelectedEventHandler(object sender, ObjectSelectedEventArgs e);
public delegate void MessagesEventHandler(object sender, MessagesEventArgs e);
public delegate void DivisionChangedEventHandler(object sender, DivisionChangedEventArgs e);
public delegate void CameraChangedEventHandler(object sender, CameraChangedEventArgs e);
public delegate void PlaybackEventHandler(object sender, PlaybackEventArgs e);
public delegate void PtzEventHandler(object sender, PtzEventArgs e);
public delegate void DigitalZoomEventHandler(object sender, DigitalZoomEventArgs e);
