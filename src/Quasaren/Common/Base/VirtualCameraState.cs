using Quasaren.Common.Base.Time;

namespace Quasaren.Common.Base;

/// <summary>
/// State of virtual camera.
/// <para>After initialization virtual camera is in <c>Initalize</c> state and only <c>AsteriskConnection</c> and <c>InitializeFromServer</c> functions can be used.
/// <para>To use other functions before call <c>StartPlayingReverse</c>, <c>StartPlaying</c>, or other function.
/// <para>For more details see <see cref="IVirtualCamera"/>.</para>
/// </summary>
public enum VirtualCameraState
{
    /// <summary>
    /// <c>IVirtualCamera</c> is in initialize state.
    /// <para>To use other functions call <c>StartPlayingReverse</c>, <c>StartPlaying</c>.
    /// </summary>
    Initialize,
    /// <summary>
    /// <c>StartPlayingReverse</c > was called.
    /// <para>To stop call <c>Stop</c>.
    /// <para>To pause playing reverse call <c>Pause</c>, to back to normal playing call <c>StartPlaying</c>.
    /// <para>To jump to another time call <c>JumpToTime</c>.
    /// </summary>
    PlayRev,
    /// <summary>
    /// <c>StartPlaying </c> was called.
    /// <para>To stop call <c>Stop</c>.
    /// <para>To pause playing reverse call <c>Pause</c>, to back to normal playing call <c>StartPlaying</c>.
    /// <para>To jump to another time call <c>JumpToTime</c>.
    /// <para>To jump to last frame call <c>JumpToTimeEnd</c>.
    /// <para>To jump to protections regions call <c>JumpToFirstProtectionRegion</c>.
    /// </summary>
    Play,
    /// <summary>
    /// <c>Pause</c> was called.
    /// <para>Depend on last state before pausing it's play reverse o normal playinig with frame step.
    /// <para>After <c>Pause</c> playback start playing one frame and stop.
    /// <para>When user want to step frame call <c>Step</c> and depend of PlaybackDirection playing one next frame or previous</para>
    /// </summary>
    Pause,
    /// <summary>
    /// <c>Stop</c> was called.
    /// </summary>
    Stop,
    /// <summary>
    /// Null is the last member, value 5. An unset field reads as Initialize, not Null, because
    /// Initialize is 0.
    /// </summary>
    Null,

    No = Null,
    WaitingForData,

    Free = 7
}
