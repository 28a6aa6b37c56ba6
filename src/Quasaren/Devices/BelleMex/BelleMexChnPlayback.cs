/*
 * Presents a BelleMexChn channel to the player as a virtual camera and hands recording lookups,
 * buffering and speed changes to a BelleMexReader. CreateReader makes that reader once, and the
 * Reader property casts the base reader back to the BelleMexReader type. The state, text and info
 * properties report a connections-limit error whenever the reader is missing or its limit is
 * exceeded. Day tables are built through PlayableFillDay, which ResetReader calls before the base
 * reset when the current time has no records. PlaybackConfig is built on first read and cached,
 * and later reads adjust its MaxSpeed to the device's reader count.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.VirtualCamera;
using Quasaren.Common.Static;

namespace Quasaren.Devices.BelleMex
{
    /// <summary>
    /// Канал, который отображается в плеере
    /// </summary>
    public class BelleMexChnPlayback : VirtualCamera.VirtualCamera
    {
        #region Member

        /// <summary>
        /// Copied from the channel in the constructor, where it chooses the stream mode.
        /// </summary>
        internal bool isMainStream=false;
        private CameraStreamMode cameraStreamMode = CameraStreamMode.MainStream;

        #endregion

        #region constructor

        /// <summary>
        /// Both stream references come from the channel in either branch. Only CameraStreamMode
        /// differs: MainStream when the channel is a main stream, DivisionStream otherwise.
        /// </summary>
        public BelleMexChnPlayback(BelleMexChn channel):base(channel)
        {
            isMainStream = channel.IsMainStream;

            // 针对不同类型的通道做相应处理
            if (isMainStream)
            {
                StreamMain = channel.StreamMain as ICamera;
                StreamDivision = channel.StreamDivision as ICamera;
                CameraStreamMode = CameraStreamMode.MainStream;
                Visible = true;
            }
            else
            {
                StreamMain = channel.StreamMain as ICamera;
                StreamDivision = channel.StreamDivision as ICamera;
                CameraStreamMode = CameraStreamMode.DivisionStream;
                Visible = true;
            }

        }

        #endregion


        #region Property
        /// <summary>
        /// The setter changes only the flag; CameraStreamMode is not recalculated.
        /// </summary>
        public bool IsMainStream
        {
            get { return isMainStream; }
            set
            {
                isMainStream = value;
            }
        }
        /// <summary>
        /// These feed PlaybackConfig, which takes MaxSpeed from the one-channel or few-channels
        /// constant depending on reader count.
        /// </summary>
        const int MAX_SPEED_FOR_ONE_CHANNEL = 4;
        const int MAX_SPEED_FOR_A_FEW_CHANNELS = 4;
        const int FULL_STREAM_FOR_SPEED = 4;
        const int FULL_STREAM_FOR_COUNT = 4;
        const int MAX_COUNT_FOR_FAST_PLAYBACK = 4;
        const int MAX_PLAYBACK_COUNT = 4;
        /// <summary>
        /// Built lazily on the first PlaybackConfig read and reused afterwards.
        /// </summary>
        PlaybackSetup playbackConfig = null;

        public override CameraStreamMode CameraStreamMode
        {
            get { return cameraStreamMode; }
            set
            {
                cameraStreamMode = value;
            }
        }

        // 倍速播放速度
        public override double Speed
        {
            get
            {
                return base.Speed;
            }
            // The reader is notified only when the value differs from the current speed, and only
            // in that case is the value raised to at least 1. For example, going from 2 to 0.5
            // calls OnSpeedChanged and stores 1. OnSpeedChanged runs before base.Speed is updated.
            set
            {
                if (base.Speed != value)
                {
                    if (value < 1) value = 1;
                    Reader.OnSpeedChanged();
                }
                base.Speed = value;
            }
        }

        /// <summary>
        /// The flag lives on the reader, not on the channel.
        /// </summary>
        public bool DownloadMode
        {
            get { return Reader.DownloadMode; }
            set
            {
                Reader.DownloadMode = value;
            }
        }

        //可用速度
        double[] AVAILABLE_SPEEDS = { 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9,
                                                         1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 15, 20, 25,
                                                         30, 40, 50, 60};
        #endregion

        #region Create

        /// <summary>
        /// Repeated calls keep the existing reader rather than replacing it.
        /// </summary>
        protected override void CreateReader()
        {
            if (Reader == null)
            {
                Reader = new BelleMexReader(this);
                Trace.WriteLine("BelleMexReader Channel 1: Reader Created");
            }
        }
        #endregion

        #region Reset

        /// <summary>
        /// A full, non-cache fill runs first, so the day table is refreshed before the base reset
        /// uses it.
        /// </summary>
        protected override void ResetReader()
        {
            // Если на текущее время нет записей, заполним таблицу дня
            if (!DoesTimeHaveRecords(MinMaxDateTime))
                PlayableFillDay(MinMaxDateTime, false);
            base.ResetReader();

        }
        #endregion

        /// <summary>
        /// Проверяет наличие записей в точно указанное время
        /// </summary>
        /// <param name="timeToCheck">Время для проверки</param>
        /// <returns>True если есть записи в точно указанное время</returns>
        public bool DoesTimeHaveRecords(DateTime timeToCheck)
        {
            // Checks only the in-memory CurrentDay table and does not query the device.
            return CurrentDay.TimeExists(timeToCheck);
		}

        #region IRecords(запись видео) implementation

        /// <summary>
        /// Заполнить дневной временной период
        /// </summary>
        /// <param name="date">Дата</param>
        /// <param name="onlyCache">true - использовать только таблицу просмотра из памяти</param>
        /// <returns></returns>
        public override int PlayableFillDay(DateTime date, bool onlyCache)
        {
            // With onlyCache the fill writes into CurrentDay itself. Otherwise it writes into a
            // new empty Day, so stale hours are discarded.
            Day table = CurrentDay;
            if (!onlyCache)
                table = new Day();			// очистка таблицы просмотра данного дня

            // Any exception from FillDay is swallowed and the method returns -1, which is also the
            // result when there is no reader.
            try
            {
                if (Reader != null)
                    return Reader.FillDay(date, ref table, onlyCache);
            }
            catch (Exception)
            {
            }
            finally
            {
                // This block runs even after a successful return. It stamps the date, lets
                // HideDailyRecordsOnPlayer filter the table, then copies the table's hours into
                // CurrentDay, so a failed non-cache fill leaves CurrentDay with the empty table's
                // hours.
                CurrentDay.DayStamp = date;
                HideDailyRecordsOnPlayer(ref table);
                CurrentDay.Hours = table.Hours;
            }

            return -1;
        }

        /// <summary>
        /// Together with GetTimeEndRecord, reports an open range from DateTime.MinValue to the
        /// current local time, independent of what the reader holds.
        /// </summary>
        public override DateTime GetTimeBeginRecord()
        {
            return DateTime.MinValue;
        }

        public override DateTime GetTimeEndRecord()
        {
            return DateTime.Now;
   
        }

        /// <summary>
        /// Dates from the reader pass through HideCalendarRecordsOnPlayer before being returned.
        /// Callers receive null when no reader exists.
        /// </summary>
        public override List<DateTimeAndCount> GetRecordedDate()
        {
            if (Reader != null)
            {
                List<DateTimeAndCount> datesForMonth = Reader.GetDatesAvaiableList();
                HideCalendarRecordsOnPlayer(ref datesForMonth);
                return datesForMonth;
			}
            return null;
        }

        /// <summary>
        /// Ридер канала.
        /// </summary>
        public BelleMexReader Reader
        {
            // Returns null when no reader is set; otherwise casts the base reader to
            // BelleMexReader.
            get
            {
                if (base.Reader != null)
                    return (BelleMexReader)base.Reader;
                return null;
            }

            set
            {
                base.Reader = value;
            }
        }

        public override string TextState
        {
            get
            {
                // A missing reader is reported the same way as an exceeded connection limit.
                if (Reader == null || Reader.IsLimitConnectionsExceeded)
                    return StaticTexts.text_ConnectionsLimitExceeded;
                return base.TextState;
            }

            set
            {
                base.TextState = value;
            }
        }

        /// <summary>
        /// Информация о канале. Возвращает Buffer Fill для видео
        /// </summary>
        public override string Info
        {
            get
            {
                if (Reader == null || Reader.IsLimitConnectionsExceeded)
                    return StaticTexts.text_ConnectionsLimitExceeded;
                // The buffer fill percentage from GetBufferFill, shown as text.
                return GetBufferFill().ToString();
            }
        }

        /// <summary>
        /// Состояние канала
        /// </summary>
        public override ECameraState State
        {
            get
            {
                // ERROR is reported here whatever the base state holds.
                if (Reader == null || Reader.IsLimitConnectionsExceeded)
                    return ECameraState.ERROR;
                return base.State;
			}
            set
            {
                base.State = value;
            }
        }

        /// <summary>
        /// Заполнение буфера видео. Для анимации загрузки.
        /// </summary>
        /// <returns></returns>
        public override int GetBufferFill()
        {
            if (Reader != null)
            {
                return Reader.GetBufferFill();
            }
            // Without a reader the buffer reports as full (100).
            return 100;
        }

        /// <summary>
        /// Идет загрузка файлов записей. Для анимации загрузки и работы цифрового зума.
        /// </summary>
        public override bool IsDownloading
        {
            get
            {
                // True only when the reader exists, is initialized, is connected and is ready for
                // playing. The checks run in that order, and the first failing one returns false.
                if (Reader == null || !Reader.IsInitialize)
                    return false;
                if (!Reader.IsConnected)
                    return false;
                if (Reader.ReadyForPlaying == false)
                    return false;

                return true;
            }
        }
        /// <summary>
        /// Unlike IsDownloading, this checks only reader readiness, not initialization or
        /// connection.
        /// </summary>
        public override bool IsReady { get { return Reader != null && Reader.ReadyForPlaying; } }

        /// <summary>
        /// Загружен ли локальный файл записей.
        /// </summary>
        /// <returns>Булевую величину</returns>
        public override bool DoesPreviewRecordingExists()
        {
            // The result is false in every case.
            bool doesRecordingExists = false;
            return doesRecordingExists;
        }

        #endregion

        /// <summary>
        /// 播放设置
        /// </summary>
        public override PlaybackSetup PlaybackConfig
        {
            get
            {
                // A count above one selects MAX_SPEED_FOR_A_FEW_CHANNELS.
                int readerCount = (Device as BelleMexDev).PlaybackManager.Readers.Count;
                if (readerCount > 1)
                { 
                    if (playbackConfig == null)
                    {
                        // The first build uses MAX_SPEED_FOR_ONE_CHANNEL whatever the count. Later
                        // reads overwrite MaxSpeed according to the count.
                        playbackConfig = new PlaybackSetup(FULL_STREAM_FOR_COUNT, FULL_STREAM_FOR_SPEED, MAX_COUNT_FOR_FAST_PLAYBACK,
                       MAX_PLAYBACK_COUNT, MAX_SPEED_FOR_ONE_CHANNEL, AVAILABLE_SPEEDS);
                    }
                    else
                    {
                        playbackConfig.MaxSpeed = MAX_SPEED_FOR_A_FEW_CHANNELS;
                    }
                }
                else
                {
                    if (playbackConfig == null)
                    {
                        playbackConfig = new PlaybackSetup(FULL_STREAM_FOR_COUNT, FULL_STREAM_FOR_SPEED, MAX_COUNT_FOR_FAST_PLAYBACK,
                       MAX_PLAYBACK_COUNT, MAX_SPEED_FOR_ONE_CHANNEL, AVAILABLE_SPEEDS);
                    }
                    else
                    {
                        playbackConfig.MaxSpeed = MAX_SPEED_FOR_ONE_CHANNEL;
                    }
                }
           
                return playbackConfig;
            }
        }
    }
}
