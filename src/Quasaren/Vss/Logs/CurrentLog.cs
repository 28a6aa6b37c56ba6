/*
 * Serializable records describing a log entry. CreateLog and CreateLogWithImage stamp the entry
 * with the local clock and fill only id, category, type and name (plus the image path), leaving
 * every other property at its default. TransportLog pairs an entry with a numeric server id.
 */
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Vss.Enums;
using System;
using System.Drawing;

namespace Quasaren.Vss.Logs
{
    [Serializable]
    public class CurrentLog
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public int DevId { get; set; }
        public string DeviceName { get; set; }
        public int ChannelId { get; set; }
        public string ChannelName { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Text form of the priority, held alongside Priority; nothing here keeps the two in step.
        /// </summary>
        public string SPriority { get; set; }
        public Priority Priority { get; set; }
        /// <summary>
        /// Text field kept separately from ChannelId; neither is derived from the other here.
        /// </summary>
        public string ChanelNb { get; set; }
        public string Confirmed { get; set; }
        public string ConfirmedBy { get; set; }
        public string ConfirmedNote { get; set; }
        public string ConfirmedDate { get; set; }
        public LogType Type { get; set; }
        public Color BackgroundColor { get; set; }
        public string Recording { get; set; }
        public LogCategory Category { get; set; }
        public int EventSubtype { get; set; }
        public EventState EventState { get; set; }

        /// <summary>
        /// Date comes from DateTime.Now, so it is local time, not UTC. Strings stay null, numbers
        /// zero and enums at their zero value until the caller sets them.
        /// </summary>
        public static CurrentLog CreateLog(int id, LogCategory category, LogType type, string name)
        {
            return new CurrentLog
            {
                Date = DateTime.Now,
                Id = id,
                Category = category,
                Type = type,
                Name = name
            };
        }
    }

    [Serializable]
    public class CurrentLogWithImage : CurrentLog
    {
        /// <summary>
        /// For project use
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// Same defaults as CreateLog; ImagePath is copied as given, including null.
        /// </summary>
        public static CurrentLogWithImage CreateLogWithImage(int id, LogCategory category, LogType type, string name, string ImagePath)
        {
            return new CurrentLogWithImage
            {
                Date = DateTime.Now,
                Id = id,
                Category = category,
                Type = type,
                Name = name,
                ImagePath = ImagePath
            };
        }
    }

    /// <summary>
    /// Nothing here sets Log, so it stays null unless the caller assigns it.
    /// </summary>
    [Serializable]
    public class TransportLog
    {
        public long ServerId { get; set; }
        public CurrentLog Log { get; set; }
    }
}
