/*
 * Parses one text event from a camera into plate, country, time stamp, direction, confidence,
 * zone, channel and access fields, then renders them as the body of an SQL value list. The message
 * is split on control character 5. The State field fixes the frame type first, and then each field
 * is matched by substring in a fixed branch order, so that order decides which branch takes a
 * field. The public constructor filters by a requested channel and records that channel, while
 * Create parses any channel and takes it from the message. Parse errors are caught and logged,
 * leaving fields at their defaults or partly filled, and ToString, Accessor and
 * PlateConfidenceInPercent derive their results from those fields afterwards.
 */
using Quasaren.Common.Static;
using Quasaren.Common.Enums;
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace Quasaren.Pos.PosDevice
{
    /// <summary>
    /// One camera event parsed from fields separated by the control character 5, each written as
    /// Name=Value.
    /// </summary>
    public class ANPR_message
    {
        /// <summary>
        /// PlateConfidence is a fraction such as "0.87"; the dot becomes a comma before parsing, so
        /// "0.87" gives 87 under a culture with a comma decimal separator. A parse failure or an
        /// Int16 overflow gives 0.
        /// </summary>
        public int PlateConfidenceInPercent
        {
            // Recomputed on each read from the PlateConfidence text; the default empty string
            // fails to parse and so yields 0.
            get
            {
                try
                {
                    // Convert.ToInt16 rounds to the nearest integer with ties to even, so "0.875"
                    // gives 87.5 and then 88 under a comma-decimal culture; how the comma is read
                    // depends on the current culture's separators.
                    return Convert.ToInt16(double.Parse(PlateConfidence.Replace('.', ',')) * 100.0);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Set only from the State field before the field loop runs; it stays UNKNOWN when no
        /// State=Detected, State=Updated or State=Lost field is present.
        /// </summary>
        public NumberOkFrameType FrameType
        {
            get
            {
                return frameType;
            }
            private set
            {
                frameType = value;
            }
        }
        /// <summary>
        /// PassMode "1" and "2" both map to the white list; "0" and any other value fall back to
        /// the black list.
        /// </summary>
        public NumberOkAccessor Accessor
        {
            // Derived on each read from passMode, which changes from its default "0" only inside
            // the EtalonId branch.
            get
            {
                NumberOkAccessor NumberOkAccess = NumberOkAccessor.eBlackList;

                // Exact comparisons: a stored "12", which the parser accepts because "PassMode=12"
                // contains "PassMode=1", falls through to the black list.
                if (passMode == "0")
                    NumberOkAccess = NumberOkAccessor.eBlackList;
                else if (passMode == "1")
                    NumberOkAccess = NumberOkAccessor.eWhiteList;
                else if (passMode == "2")
                    NumberOkAccess = NumberOkAccessor.eWhiteList;

                return NumberOkAccess;
            }
        }


        /// <summary>
        /// An event counts as denied unless an EtalonId field is found together with PassMode 1 or
        /// 2.
        /// </summary>
        public string access = StaticTexts.text_Deny;
        /// <summary>
        /// Raw text as received; conversion to a number waits for PlateConfidenceInPercent.
        /// </summary>
        public string PlateConfidence = "";
        public string CarDirection = "";
        public string EtalonDescription = "";
        public string ZoneIndex = "";
        public string ChannelIndex = "";
        public string country = "";
        public string plate = "";
        /// <summary>
        /// Camera time in milliseconds since 1970, kept as text; filled with the current UTC time
        /// when the event carries none.
        /// </summary>
        public string TimeStampInMilisecId = "";
        /// <summary>
        /// Stays "0" unless the EtalonId branch finds a PassMode of 1 or 2; ToString writes it
        /// through NumericLiteral, so non-digit text becomes 0.
        /// </summary>
        public string database = "0";
        public string passMode = "0";
        /// <summary>
        /// Backing field of FrameType; the constructors assign it directly because the property
        /// setter is private.
        /// </summary>
        NumberOkFrameType frameType = NumberOkFrameType.UNKNOWN;
        /// <summary>
        /// Stays eUnknown when no movement field arrives or its value is not one of the handled
        /// codes or words; CarDirection then stays empty.
        /// </summary>
        public NumberOkDirection nod = NumberOkDirection.eUnknown;
        /// <summary>
        /// Rebuilds only the recognised fields, each preceded by the control character 5, in the
        /// order they were met.
        /// </summary>
        public string mes = "";

        /// <summary>
        /// Channel -1 accepts any event; any other value drops events whose ChannelIndex field
        /// differs, leaving every field at its default.
        /// </summary>
        public ANPR_message(string message,int channel)
        {
            // Any exception, such as a null message making Split throw, is caught and logged; the
            // object is still built and keeps whatever fields were set before the failure.
            try
            {
                // Every field is compared whole, so "State=Detected" must match exactly, with no
                // spaces or extra text.
                string[] array = message.Split(Convert.ToChar(5));
                // Every raw event is written out through DeveloperMenager before filtering.
                DeveloperMenager.SaveFile(array, "ANPR ", true, ".txt");
                // Exact element match: with channel 1 a field "ChannelIndex=1" passes, but
                // "ChannelIndex=01" does not, and the event is then left unparsed with every
                // default in place.
                if (array.Contains("ChannelIndex=" + channel) || channel == -1)
                {
                    // Records the requested channel, not the message's own value, so channel -1
                    // stores "-1", which OneBased later turns into "0".
                    ChannelIndex = channel.ToString();
                    // The state is fixed before the field loop because the
                    // EventOriginationTimeStampMs branches below test frameType; the state marker
                    // therefore always leads mes.
                    if (array.Contains("State=Detected"))
                    {
                        frameType = NumberOkFrameType.DETECTED;
                        mes += Convert.ToChar(5) + "State=Detected";
                    }
                    else if (array.Contains("State=Updated"))
                    {
                        frameType = NumberOkFrameType.UPDATED;
                        // IsTextUpdated=1 is echoed into mes ahead of the state marker; it sets no
                        // field.
                        if (array.Contains("IsTextUpdated=1"))
                        {
                            mes += Convert.ToChar(5) + "IsTextUpdated=1";
                        }
                        mes += Convert.ToChar(5) + "State=Updated";
                    }
                   
                    else if (array.Contains("State=Lost"))
                    {
                        // Lost events skip both EventOriginationTimeStampMs branches, so without a
                        // DetectedTimestampMS field their time stamp falls back to the current
                        // time.
                        frameType = NumberOkFrameType.LOST;
                        mes += Convert.ToChar(5) + "State=Lost";
                    }

                    // The branch order matters because the tests use Contains: "PlateCountry=" is
                    // tested before "Country=", "Plate=" would also match "PlateConfidence=" and
                    // "Plate=" fields, and "uMovementType=" comes before "MovementType=".
                    foreach (string pom in array)
                    {
                        if (pom.Contains("PlateCountry="))
                        {
                            // Replace drops every occurrence of the prefix; the rest of the field
                            // is stored as the country.
                            country = pom.Replace("PlateCountry=", "");
                            mes += Convert.ToChar(5) + pom;
                        }
                        else if (pom.Contains("Country="))
                        {
                            // Reached only for fields holding "Country=" but not "PlateCountry=";
                            // the value is everything after the first equals sign, e.g.
                            // "Country=PL" gives "PL".
                            country = pom.Substring(pom.IndexOf("=") + 1);
                            mes += Convert.ToChar(5) + pom;
                        }
                        else if (pom.Contains("Plate="))
                        {
                            // A later Plate= or Text= field overwrites an earlier one, so the last
                            // such field in the message wins.
                            plate = pom.Replace("Plate=", "");
                            mes += Convert.ToChar(5) + pom;
                        }
                        else if (pom.Contains("Text=") && pom[0] == 'T')
                        {
                            // The first-character test limits this to fields starting with T, so a
                            // field whose name only ends in Text is skipped; an empty field never
                            // reaches the index because Contains fails first.
                            plate = pom.Replace("Text=", "");
                            mes += Convert.ToChar(5) + pom;
                        }
                        else if (pom.Contains("DetectedTimestampMS="))
                        {
                            // Tested for every frame type; if an EventOriginationTimeStampMs field
                            // also qualifies, whichever of the two comes later in the message sets
                            // the time stamp.
                            TimeStampInMilisecId = pom.Replace("DetectedTimestampMS=", "");
                            mes += Convert.ToChar(5) + pom;
                        }
                        else if (frameType == NumberOkFrameType.DETECTED && pom.Contains("EventOriginationTimeStampMs="))
                        {
                            TimeStampInMilisecId = pom.Replace("EventOriginationTimeStampMs=", "");
                            mes += Convert.ToChar(5) + pom;
                        }
                        else if (frameType == NumberOkFrameType.UPDATED && pom.Contains("EventOriginationTimeStampMs="))
                        {
                            // Same assignment as the Detected branch; together the two limit this
                            // field to Detected and Updated frames.
                            TimeStampInMilisecId = pom.Replace("EventOriginationTimeStampMs=", "");
                            mes += Convert.ToChar(5) + pom;
                        }
                        else if (pom.Contains("EtalonId="))
                        {
                            // Rescans the whole event, so PassMode may appear before or after
                            // EtalonId; each matching field appends both the PassMode and the
                            // EtalonId fields to mes, so two matches add them twice.
                            foreach (string line in array)
                            {
                                // Substring test: "PassMode=12" also matches and stores "12",
                                // which Accessor maps to the black list while access still becomes
                                // allow.
                                if (line.Contains("PassMode=1") || line.Contains("PassMode=2"))
                                {
                                    passMode = line.Replace("PassMode=", "");
                                    mes += Convert.ToChar(5) + line;

                                    // Allow is set only here; an EtalonId whose PassMode is 0 or
                                    // missing keeps access at deny and database at "0".
                                    access = StaticTexts.text_Allow;

                                    database = pom.Replace("EtalonId=", "");
                                    mes += Convert.ToChar(5) + pom;
                                }
                            }
                        }
                        else if (pom.Contains("PlateConfidence="))
                        {
                            PlateConfidence = pom.Replace("PlateConfidence=", "");
                            mes += Convert.ToChar(5) + pom;
                        }
                        else if (pom.Contains("Owner="))
                        {
                            // The Owner field fills EtalonDescription, which ToString writes with
                            // single quotes doubled.
                            EtalonDescription = pom.Replace("Owner=", "");
                            mes += Convert.ToChar(5) + pom;
                        }
                        else if (pom.Contains("uMovementType="))
                        {
                            string move = pom.Replace("uMovementType=", "");
                            int uMovementType = -1;
                            // TryParse sets uMovementType to 0 on failure, so a non-numeric value
                            // takes case 0 and reads as undetermined.
                            int.TryParse(move, out uMovementType);

                            // Only the single values 0, 1, 2, 4 and 8 match; a combined value such
                            // as 3 or 6 hits no case and leaves the direction as it was.
                            switch (uMovementType)
                            {
                                case 0:
                                    nod = NumberOkDirection.eUndetermined;
                                    CarDirection = StaticTexts.text_directionUndefined;
                                    break;
                                case 1:
                                    nod = NumberOkDirection.eTryIn;
                                    CarDirection = StaticTexts.text_TryIn;
                                    break;
                                case 2:
                                    nod = NumberOkDirection.eIn;
                                    CarDirection = StaticTexts.text_directionIn;
                                    break;
                                case 4:
                                    nod = NumberOkDirection.eTryOut;
                                    CarDirection = StaticTexts.text_TryOut;
                                    break;
                                case 8:
                                    nod = NumberOkDirection.eOut;
                                    CarDirection = StaticTexts.text_directionOut;
                                    break;
                            }

                        }
                        else if (pom.Contains("MovementType="))
                        {
                            string move = pom.Replace("MovementType=", "");

                            // Only these exact spellings are handled; a value such as "in" leaves
                            // the direction unchanged.
                            if (move == "In" || move == "IN")
                            {
                                nod = NumberOkDirection.eIn;
                                CarDirection = StaticTexts.text_directionIn;
                            }
                            else if (move == "Out" || move == "OUT")
                            {
                                nod = NumberOkDirection.eOut;
                                CarDirection = StaticTexts.text_directionOut;
                            }
                            else if (move == "Undefined" || move == "Undetermined")
                            {
                                nod = NumberOkDirection.eUndetermined;
                                CarDirection = StaticTexts.text_directionUndefined;
                            }

                            // Unlike the uMovementType branch, which appends nothing to mes, this
                            // field is echoed whatever its value.
                            mes += Convert.ToChar(5) + pom;
                        }
                        else if (pom.Contains("ZoneIndex="))
                        {
                            // Kept zero-based as sent; ToString adds one through OneBased.
                            ZoneIndex = pom.Replace("ZoneIndex=", "");
                            mes += Convert.ToChar(5) + pom;
                        }

                    }


                    // Without a time stamp from the camera, the receipt time in UTC milliseconds
                    // is used, e.g. "1700000000000".
                    if (TimeStampInMilisecId == "")
                    {
                        // The epoch value has Unspecified kind and DateTime subtraction ignores
                        // kind, so the span is the UTC time elapsed since 1970.
                        TimeSpan span = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0));
                        // Format "0" rounds away the fractional milliseconds and writes no group
                        // separators. This sits inside the channel check, so an event dropped by
                        // the filter keeps an empty time stamp.
                        TimeStampInMilisecId = span.TotalMilliseconds.ToString("0");
                    }
                }

            }
            catch (Exception)
            {
                // Only a fixed text is logged; the exception and the message text are not
                // recorded.
                DeveloperMenager.Log(new string[] { "ANPR_message - Error" });
            }
        }

        /// <summary>
        /// Unlike the public constructor, this form does no channel filtering and takes
        /// ChannelIndex from the message itself; it is reached through Create.
        /// </summary>
        private ANPR_message(string message)
        {
            try
            {
                // Same splitting and branch order as the public constructor, but no channel check
                // guards the parse.
                string[] array = message.Split(Convert.ToChar(5));
                if (array.Contains("State=Detected"))
                {
                    frameType = NumberOkFrameType.DETECTED;
                    mes += Convert.ToChar(5) + "State=Detected";
                }
                else if (array.Contains("State=Updated"))
                {
                    frameType = NumberOkFrameType.UPDATED;
                    if (array.Contains("IsTextUpdated=1"))
                    {
                        mes += Convert.ToChar(5) + "IsTextUpdated=1";
                    }
                    mes += Convert.ToChar(5) + "State=Updated";
                }

                else if (array.Contains("State=Lost"))
                {
                    frameType = NumberOkFrameType.LOST;
                    mes += Convert.ToChar(5) + "State=Lost";
                }

                foreach (string pom in array)
                {
                    // ChannelIndex is stored but never added to mes.
                    if (pom.Contains("ChannelIndex="))
                    {
                        // Tested first and stored as sent, so "ChannelIndex=0" is written by
                        // ToString as '1'; without the field ChannelIndex stays empty and OneBased
                        // turns it into an empty string.
                        ChannelIndex = pom.Replace("ChannelIndex=", "");
                    }
                    else if (pom.Contains("PlateCountry="))
                    {
                        country = pom.Replace("PlateCountry=", "");
                        mes += Convert.ToChar(5) + pom;
                    }
                    else if (pom.Contains("Country="))
                    {
                        country = pom.Substring(pom.IndexOf("=") + 1);
                        mes += Convert.ToChar(5) + pom;
                    }
                    else if (pom.Contains("Plate="))
                    {
                        plate = pom.Replace("Plate=", "");
                        mes += Convert.ToChar(5) + pom;
                    }
                    else if (pom.Contains("Text=") && pom[0] == 'T')
                    {
                        plate = pom.Replace("Text=", "");
                        mes += Convert.ToChar(5) + pom;
                    }
                    else if (pom.Contains("DetectedTimestampMS="))
                    {
                        TimeStampInMilisecId = pom.Replace("DetectedTimestampMS=", "");
                        mes += Convert.ToChar(5) + pom;
                    }
                    else if (frameType == NumberOkFrameType.DETECTED && pom.Contains("EventOriginationTimeStampMs="))
                    {
                        TimeStampInMilisecId = pom.Replace("EventOriginationTimeStampMs=", "");
                        mes += Convert.ToChar(5) + pom;
                    }
                    else if (frameType == NumberOkFrameType.UPDATED && pom.Contains("EventOriginationTimeStampMs="))
                    {
                        TimeStampInMilisecId = pom.Replace("EventOriginationTimeStampMs=", "");
                        mes += Convert.ToChar(5) + pom;
                    }
                    else if (pom.Contains("EtalonId="))
                    {
                        // Same PassMode rescan as the public constructor, with the same double
                        // appending when two PassMode fields match.
                        foreach (string line in array)
                        {
                            if (line.Contains("PassMode=1") || line.Contains("PassMode=2"))
                            {
                                passMode = line.Replace("PassMode=", "");
                                mes += Convert.ToChar(5) + line;

                                access = StaticTexts.text_Allow;

                                database = pom.Replace("EtalonId=", "");
                                mes += Convert.ToChar(5) + pom;
                            }
                        }
                    }
                    else if (pom.Contains("PlateConfidence="))
                    {
                        PlateConfidence = pom.Replace("PlateConfidence=", "");
                        mes += Convert.ToChar(5) + pom;
                    }
                    else if (pom.Contains("Owner="))
                    {
                        EtalonDescription = pom.Replace("Owner=", "");
                        mes += Convert.ToChar(5) + pom;
                    }
                    else if (pom.Contains("uMovementType="))
                    {
                        string move = pom.Replace("uMovementType=", "");
                        int uMovementType = -1;
                        // A failed parse gives 0 here too, so an unreadable value reads as
                        // undetermined.
                        int.TryParse(move, out uMovementType);

                        switch (uMovementType)
                        {
                            case 0:
                                nod = NumberOkDirection.eUndetermined;
                                CarDirection = StaticTexts.text_directionUndefined;
                                break;
                            case 1:
                                nod = NumberOkDirection.eTryIn;
                                CarDirection = StaticTexts.text_TryIn;
                                break;
                            case 2:
                                nod = NumberOkDirection.eIn;
                                CarDirection = StaticTexts.text_directionIn;
                                break;
                            case 4:
                                nod = NumberOkDirection.eTryOut;
                                CarDirection = StaticTexts.text_TryOut;
                                break;
                            case 8:
                                nod = NumberOkDirection.eOut;
                                CarDirection = StaticTexts.text_directionOut;
                                break;
                        }
                    }
                    else if (pom.Contains("MovementType="))
                    {
                        string move = pom.Replace("MovementType=", "");

                        if (move == "In" || move == "IN")
                        {
                            nod = NumberOkDirection.eIn;
                            CarDirection = StaticTexts.text_directionIn;
                        }
                        else if (move == "Out" || move == "OUT")
                        {
                            nod = NumberOkDirection.eOut;
                            CarDirection = StaticTexts.text_directionOut;
                        }
                        else if (move == "Undefined" || move == "Undetermined")
                        {
                            nod = NumberOkDirection.eUndetermined;
                            CarDirection = StaticTexts.text_directionUndefined;
                        }

                        mes += Convert.ToChar(5) + pom;
                    }
                    else if (pom.Contains("ZoneIndex="))
                    {
                        ZoneIndex = pom.Replace("ZoneIndex=", "");
                        mes += Convert.ToChar(5) + pom;
                    }

                    }

                
                // Unlike the public constructor, this fallback is reached for every event that
                // parses without an exception.
                if(TimeStampInMilisecId == "")
                {
                    TimeSpan span = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0));
                    TimeStampInMilisecId = span.TotalMilliseconds.ToString("0");
                }

            }
            catch (Exception)
            {
                // Same fixed log text as the public constructor, so the log does not tell the two
                // entry points apart.
                DeveloperMenager.Log(new string[] { "ANPR_message - Error" });
            }
        }

        /// <summary>
        /// Builds an event from any channel; the channel number comes from the message.
        /// </summary>
        public static ANPR_message Create(string message)
        {
            // Returns a new object on each call; it is not null even when parsing fails, so
            // callers must check FrameType or the fields instead.
            return new ANPR_message(message);
        }


        /// <summary>
        /// Produces the inner part of an SQL value list: the outer quotes are left to the caller,
        /// text fields have single quotes doubled, and numbers go through NumericLiteral.
        /// </summary>
        public override string ToString()
        {
            // ZoneIndex and ChannelIndex are shown one-based, so zone "0" becomes '1'; either
            // field left empty or not a number is written as ''.
            return plate?.Replace("'", "''") + "','" + country?.Replace("'", "''") + "','" + TimeStampInMilisecId?.Replace("'", "''") + "'," + NumericLiteral(database) + "," + NumericLiteral(passMode) + ",'" + access?.Replace("'", "''") + "'," + PlateConfidenceInPercent.ToString().Replace(",", ".") + ",'" + OneBased(ZoneIndex) + "','" + EtalonDescription?.Replace("'", "''") + "','" + OneBased(ChannelIndex) + "','" + CarDirection?.Replace("'", "''");
        }

        /// <summary>
        /// Adds one to an integer field for display; a ChannelIndex of "-1", stored when the public
        /// constructor gets channel -1, becomes "0".
        /// </summary>
        private static string OneBased(string value)
        {
            int number;
            return int.TryParse(value, out number) ? (number + 1).ToString() : "";
        }

        /// <summary>
        /// Anything that is not a plain invariant integer becomes "0", so only digits reach the SQL
        /// text.
        /// </summary>
        private static string NumericLiteral(string value)
        {
            long number;
            // Trimming and NumberStyles.Integer let " 12 " pass as 12 and keep a leading sign, so
            // "-3" stays "-3"; a null value leaves Trim with null, TryParse fails and "0" is
            // returned.
            if (long.TryParse(value?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            // Also reached for decimals such as "1.5" and for values outside the long range.
            return "0";
        }
    }
}
