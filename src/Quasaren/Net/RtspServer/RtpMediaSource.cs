/*
 * Holds the state of one live stream endpoint served over RTSP: its path, its list of media
 * tracks, flags for video, audio and other streams, connection counters and a setting for
 * unauthenticated access. A new source starts disabled and only stores values; the server reads
 * and sets them through properties. GetSdpMessage builds a session description from fixed
 * session-level fields and then adds each track's own media description in list order. Callers
 * must pair each ActiveConnectionCountIncrease with one ActiveConnectionCountDecrease, while the
 * total count only ever grows.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Drawing;
using Quasaren.Net.TorreTo.Sdp;
using Quasaren.Net.TorreTo.Rtp;

namespace Quasaren.Net.RtspServer
{
    /// <summary>
    /// Класс RtpMediaSource - описывает источник видеоданных ( прямой эфир )
    /// По большому счету класс RtpMediaSource являет контейнером для видеодорожек.
    /// </summary>
    /// 
    public class RtpMediaSource : IRtpMediaSource
    {
        #region vars
        /// <summary>
        /// Флаг задающий готовность RtpMediaSource к работе
        /// </summary>
        private bool enable = false;
        /// <summary>
        /// Адрес RtpMediaSource
        /// </summary>
        private string path;
        /// <summary>
        /// Видеодорожки RtpMediaSource
        /// </summary>
        private List<IRtpMediaTrack> tracks = new List<IRtpMediaTrack>();
        /// <summary>
        /// Временная метка создания RtpMediaSource
        /// </summary>
        private uint creationTime = (uint)(DateTime.Now - new DateTime(1900, 1, 1, 0, 0, 0)).TotalSeconds;
        /// <summary>
        /// Описание RtpMediaSource
        /// </summary>
        private string rtspDescription;
        /// <summary>
        /// Флаг разрешающий RtpMediaSource работать с видеопотоком
        /// </summary>
        private bool rTSPVideoStreamEnable = false;
        /// <summary>
        /// Флаг разрешающий RtpMediaSource работать со аудиопотоком
        /// </summary>
        private bool rTSPAudioStreamEnable = false;
        /// <summary>
        /// Флаг разрешающий RtpMediaSource работать со остальными потоками
        /// </summary>
        private bool rTSPOtherStreamEnable = false;
        /// <summary>
        /// Временная метка последнего входания RtpMediaSource
        /// </summary>
        DateTime lastConnectionStamp = DateTime.MinValue;
        /// <summary>
        /// Счетчик активных соединений RtpMediaSource
        /// </summary>
        int activeConnectionCount = 0;
        /// <summary>
        /// Счетчик всех соединений RtpMediaSource
        /// </summary>
        int totalConnectionCount = 0;
        /// <summary>
        /// Разрешить неаутернтифицированный доступ
        /// </summary>
        private bool bAllowUnauthorized = false;
        #endregion

        /// <summary>
        /// Конструктор RtpMediaSource
        /// </summary>
        /// <param name="path"></param>
        public RtpMediaSource(string path)
        {
            // Only the path is set here; every flag keeps its false default, so a new source
            // reports itself disabled, with video, audio and other streams off, until the
            // properties are assigned.
            this.path = path;
        }

        #region General functions
        /// <summary>
        /// Виртуальная функция должна покать последний кадр потока
        /// </summary>
        /// <returns>Image</returns>
        public virtual Bitmap GetLastFullFrame()
        {
            // The base version has no frame to give and always returns null, so callers must
            // handle null unless a subclass overrides this with a real image.
            return null;
        }
        /// <summary>
        /// Получить адрес RtpMediaSource
        /// </summary>
        /// <returns>адрес RtpMediaSource</returns>
        public string GetPathWithoutGenerateDefaultName()
        {
            // Returns the stored path exactly as held; nothing here fills in a name when it is
            // null or empty.
            return path;
        }

        /// <summary>
        /// Получить видеодорожки RtpMediaSource
        /// </summary>
        /// <returns>Видеодорожки RtpMediaSource</returns>
        public ICollection<IRtpMediaTrack> Tracks
        {
            set
            {
                // The as cast means any collection that is not a List<IRtpMediaTrack>, such as an
                // array, leaves the field null. GetSdpMessage tolerates that by skipping the
                // tracks.
                tracks = value as List<IRtpMediaTrack>;
            }
            get
            {
                return tracks;
            }
        }

        /// <summary>
        /// Получить адрес RtpMediaSource
        /// </summary>
        /// <returns>адрес RtpMediaSource</returns>
        public string Path
        {
            set
            {
                path = value;
            }
            get
            {
                return path;
            }
        }

        /// <summary>
        /// Получить описание RtpMediaSource
        /// </summary>
        /// <returns>описание RtpMediaSource</returns>
        public string RtspDescription
        {
            set { rtspDescription = value; }
            get
            {
                return rtspDescription;
            }
        }

        /// <summary>
        /// Установить ( считать ) флаг готовности RtpMediaSource к работе
        /// </summary>
        /// <returns>Флаг готовности RtpMediaSource к работе</returns>
        public bool Enable
        {
            // The flag is only stored; no code in this class reads it, so its effect depends
            // entirely on the callers that check it.
            set { enable = value; }
            get
            {
                return enable;
            }
        }

        /// <summary>
        /// Установить ( считать )  флаг разрешающий RtpMediaSource работать с видеопотоком
        /// </summary>
        /// <returns>Флаг разрешающий RtpMediaSource работать с видеопотоком</returns>
        public bool RTSPVideoStreamEnable
        {
            // These three stream flags, like Enable, are plain stored values with no checks
            // between them, so all three can be on or off at the same time.
            set { rTSPVideoStreamEnable = value; }
            get
            {
                return rTSPVideoStreamEnable;
            }
        }

        /// <summary>
        /// Установить ( считать ) флаг разрешающий RtpMediaSource работать со аудиопотоком
        /// </summary>
        /// <returns>Флаг разрешающий RtpMediaSource работать со аудиопотоком</returns>
        public bool RTSPAudioStreamEnable
        {
            set { rTSPAudioStreamEnable = value; }
            get
            {
                return rTSPAudioStreamEnable;
            }
        }

        /// <summary>
        /// Установить ( считать ) флаг разрешающий RtpMediaSource работать со остальными потоками
        /// </summary>
        /// <returns>Флаг разрешающий RtpMediaSource работать с остальными потоками</returns>
        public bool RTSPOtherStreamEnable
        {
            set { rTSPOtherStreamEnable = value; }
            get
            {
                return rTSPOtherStreamEnable;
            }
        }

        /// <summary>
        /// Считать временную метку создания RtpMediaSource
        /// </summary>
        /// <returns>Временная метка создания RtpMediaSource</returns>
        public uint TimeCreation
        {
            // The setter ignores its value, so the creation stamp stays fixed for the life of the
            // object.
            set{}
            get
            {
                // creationTime is the whole number of seconds from 1 January 1900, the NTP epoch,
                // to the local time at which the instance was built. For example, an object made
                // 3,900,000,000 seconds after that moment returns 3900000000.
                return creationTime;
            }
        }

        /// <summary>
        /// Получить SdpMessage RtpMediaSource
        /// </summary>
        /// <returns>SdpMessage RtpMediaSource</returns>
        public Net.TorreTo.Sdp.SdpMessage GetSdpMessage()
        {
            var sdpMessage = new SdpMessage();

            // Fields are added in the order a session description lists them: version (v=), origin
            // (o=), session name (s=), time (t=), and then the media sections.
            sdpMessage.Fields.Add(new SdpVersion());

            var origin = new SdpOrigin();
            // The session id and version are fixed strings, so every source, on every call, yields
            // the same origin identifiers.
            origin.SessionID = "1";
            origin.Version = "2";

            sdpMessage.Fields.Add(origin);

            var sessionField = new SdpSession();
            sessionField.Name = "Quasaren media presetation";
            sdpMessage.Fields.Add(sessionField);

            // The time field is added with its defaults; no start or stop time is set here.
            var timeField = new SdpTime();
            sdpMessage.Fields.Add(timeField);

            // The null check covers a Tracks setter that received a collection other than a List.
            // An empty list gives a description with only the four session-level fields.
            if (Tracks != null)
                foreach (var track in Tracks)
                    sdpMessage.Fields.Add(track.MediaDescription);

            return sdpMessage;
        }
        #endregion

        /// <summary>
        /// Получить/установить временную метку последнего входания RtpMediaSource
        /// </summary>
        public DateTime LastConnectionStamp
        {
            // Stored as given; the class never updates it itself, so the initial DateTime.MinValue
            // remains until a caller sets it.
            set { lastConnectionStamp = value; }
            get { return lastConnectionStamp; }
        }

        /// <summary>
        /// Получитьсчетчик активных соединений RtpMediaSource
        /// </summary>
        public int ActiveConnectionCount
        {
            get
            {  
                return activeConnectionCount; 
            }
        }

        /// <summary>
        /// Увеличить счетчик активных соединений RtpMediaSource
        /// </summary>
        public void ActiveConnectionCountIncrease()
        {
            // Both counters rise together, so the total counts every connection ever opened while
            // the active count follows only those still open. For example, three opens and two
            // closes give active 1 and total 3.
            activeConnectionCount++;
            totalConnectionCount++;
        }

        /// <summary>
        /// Уменьшить счетчик активных соединений RtpMediaSource
        /// </summary>
        public void ActiveConnectionCountDecrease()
        {
            // Only the active count drops, and it has no lower bound, so a decrease without a
            // matching increase makes it negative.
            activeConnectionCount--;
        }

        /// <summary>
        /// Получитьсчетчик всех соединений RtpMediaSource
        /// </summary>
        public int TotalConnectionCount
        {
            get
            {
                return totalConnectionCount;
            }
        }

        /// <summary>
        /// Установить (сбросить )/считать флаг разрешения неаутернтифицированного доступа
        /// </summary>
        public bool AllowUnauthorized 
        {
            set
            {
                bAllowUnauthorized = value; 
            }
            get
            {
                return bAllowUnauthorized;
            }
        }
        /// <summary>
        /// Запуск работы RtpMediaSource
        /// </summary>
        public void InitializeRtpStreams()
        {}
    }
}
