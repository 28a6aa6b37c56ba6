/*
 * Plain data holder pairing a list of dates with a list of status detail records.
 */
using BelvoRix.JsonModels;
using System;
using System.Collections.Generic;
using static BelvoRix.JsonModels.JsonModels;

namespace BelvoRix
{
    public class ChannelRecordingsInfo
    {
        /// <summary>
        /// Neither list has an initializer, so both start null until assigned.
        /// </summary>
        public List<DateTime> RecordingDays { get; set; }
        public List<details_status_json> Details { get; set; }
    }
}
