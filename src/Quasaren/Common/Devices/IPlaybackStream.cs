using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Vss.Interfaces;
using System;

namespace Quasaren.Common.Devices
{
    public interface IPlaybackStream : ICameraStream, IIdentity
    {
        /// <summary>
        /// Gets the base camera.
        /// </summary>
        /// <value>
        /// The base camera.
        /// </value>
        ICameraStream BaseCamera { get; }

        /// <summary>
        /// Gets or sets the reader.
        /// </summary>
        /// <value>
        /// The reader.
        /// </value>
        IPlaybackReader Reader { get; }

        /// <summary>
        /// Gets or sets the player.
        /// </summary>
        /// <value>
        /// The player.
        /// </value>
        IPlayer Player { get; set; }

        /// <summary>
        /// Get current playback reader speed
        /// </summary>
        double Speed { get; }

        /// <summary>
        /// Gets or sets the date time.
        /// </summary>
        /// <value>
        /// The date time.
        /// </value>
        DateTime CurrentTime { get; set; }

        /// <summary>
        /// Lifecycle flags of the reader; InitializeReader is meant to be called once per lifetime.
        /// </summary>
        bool IsInitialized { get; }

        bool IsReleased { get; }

        bool IsInitializing { get; }

        bool IsWaitingForData { get; }

        /// <summary>
        /// Timestamp of the newest frame prepared for playback.
        /// </summary>
        DateTime TimestampLastPreparedFrame { get; }


        /// <summary>
        /// Initializes the reader. This shoud be called once in lifeTime. Without clear on init.
        /// </summary>
        /// <param name="selectDay">The selected day.</param>
        /// <param name="setPosition">if set to <c>true</c> [set position].</param>
        /// <param name="clearOnInit">Clear data on init. This shoud be set to true on init and then set to false.</param>
        /// <returns></returns>
        bool InitializeReader(DateTime selectDay, bool setPosition, bool clearOnInit = true);

        /// <summary>
        /// Restores the reader after a release, reporting success.
        /// </summary>
        bool RestoreReader();

        /// <summary>
        /// Gets the shared item stamp.
        /// </summary>
        /// <returns></returns>
        DateTime GetSharedItemStamp();

        /// <summary>
        /// Gets the first time of next GOP after selected time.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <returns></returns>
        DateTime GetNextRecord(DateTime time);

        /// <summary>
        /// Gets the first time of GOP before selected time.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <returns></returns>
        DateTime GetPrevRecord(DateTime time);

        /// <summary>
        /// Release all (allow to finish release some operation)
        /// </summary>
        void Release();
    }
}
