/*
 * Helper routines for tills (Pos). They test strings against numeric and text conditions, map a
 * separator index to a line-break string, find tills by id or by camera stream, turn a grosz
 * amount string into złote and copy till settings. The lookups read the shared
 * Pos_engine.Instance.PosList. In client mode they also walk the device tree under
 * Root.BaseQuasarenRoot to turn a local camera id into a remote one. CopyPos keeps a target list
 * in step with a source list: FindPosByPosId pairs tills by Id, and CopyPosObject builds copies of
 * tills that are new to the target.
 */
namespace Quasaren.Pos.PosDevice
{
    using Root = global::Quasaren.Common.Root;
    using Quasaren.Common;
    using Quasaren.Common.Static;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class StaticTools
    {
        /// <summary>
        /// Shared with the thermal database writer for every date_time value it stores. HH is the
        /// 24-hour clock and fff adds milliseconds.
        /// </summary>
        public static string FullDateAndTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";
        /// <summary>
        /// Returns true when _source satisfies _conditions, which takes one of three forms: "a|b"
        /// for an inclusive range, "a;b;c" for a list of exact values, or a single value. Null for
        /// either argument, or an empty condition string, means no restriction and returns true.
        /// Example: source "7.5" with conditions "5|10" gives 5 &lt;= 7.5 &lt;= 10, so the result
        /// is true.
        /// </summary>
        public static bool IsSourceMatchToAnyNumericCondition(string _source, string _conditions)
        {
            if (_conditions == null || _source == null)
                return true;
            _source = _source.Replace(".", ",");
            _conditions = _conditions.Replace(".", ",");
            if (_conditions == null)
                return true;
            try
            {
                if (_conditions.Length > 0)
                {
                    if (_conditions.Contains("|") && !_conditions.Contains(";"))
                    {
                        var tab = _conditions.Split('|');
                        // The range form needs exactly two non-empty bounds. With any other split,
                        // such as "1|2|3" or "|5", none of the later branches apply and the method
                        // falls through to return false.
                        if (tab.Count() == 2 && tab[0].Length > 0 && tab[1].Length > 0)
                            if (Convert.ToDouble(_source) >= Convert.ToDouble(tab[0]) && Convert.ToDouble(_source) <= Convert.ToDouble(tab[1]))
                                return true;
                            else
                                return false;
                    }
                    if (!_conditions.Contains("|") && _conditions.Contains(";"))
                    {
                        // Empty entries from doubled or trailing semicolons are skipped. If no
                        // entry equals the source, the result is false.
                        var tab = _conditions.Split(';');
                        foreach (var s in tab)
                        {
                            if (s.Length > 0)
                                if (Convert.ToDouble(_source) == Convert.ToDouble(s))
                                    return true;
                        }
                        return false;
                    }
                    if (!_conditions.Contains("|") && !_conditions.Contains(";"))
                    {
                        // A single value must equal the source exactly as a double; a mismatch
                        // falls through to the final return false.
                        if (_conditions.Length > 0)
                            if (Convert.ToDouble(_source) == Convert.ToDouble(_conditions))
                                return true;
                    }
                    // Mixing both separators counts as a syntax error: a message box tells the
                    // user and the result is false.
                    if (_conditions.Contains("|") && _conditions.Contains(";"))
                        Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_PosMessageBoxSyntaxError);
                }
                else
                    return true;
            }
            catch(Exception ex)
            {
                // A value in either the source or the conditions that does not parse as a number
                // ends up here. The exception text is shown and the method returns false.
                System.Windows.MessageBox.Show(ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// Case-insensitive substring match: returns true when _source contains any ';'-separated
        /// entry of _conditions, with both upper-cased first. Null _conditions returns true; a null
        /// _source with non-null conditions throws. An empty entry, as in "abc;" or an empty
        /// condition string, is contained in every string, so such conditions match any source.
        /// </summary>
        public static bool IsSourcMatchTextCondition(string _source, string _conditions)
        {
            if (_conditions != null)
            {
                var tab = _conditions.Split(';');
                foreach (var s in tab)
                    if (_source.ToUpper().Contains(s.ToUpper()))
                        return true;
            }
            else
                return true;
            return false;
        }

        /// <summary>
        /// Maps a stored separator choice to its text: 0 is CR, 1 is CRLF, 2 is LF, 3 is LF
        /// followed by CR and 4 is '#'. Any other index, negatives included, falls back to CR, the
        /// same as index 0.
        /// </summary>
        public static string GetSeparatorByIndex(int index)
        {
            string separator = "";
            switch (index)
            {
                case 0:
                    separator = "\r";
                    break;
                case 1:
                    separator = "\r\n";
                    break;
                case 2:
                    separator = "\n";
                    break;
                case 3:
                    separator = "\n\r";
                    break;
                case 4:
                    separator = "#";
                    break;
                default:
                    separator = "\r";
                    break;
            }
            return separator;
        }

        /// <summary>
        /// Returns the RemoteNMSid of the remote camera whose QuasarenId equals Id, or -1 when Id
        /// is -1 or nothing matches. Every channel of a matching device is cast to ICamera, so a
        /// channel of any other type throws.
        /// </summary>
        public static int FindaRemoteCameraById(int Id)
        {
            if (Id != -1)
                foreach (var i in Root.BaseQuasarenRoot.Devices.Devices)
                {
                    if (i is Common.Interfaces.Devices.IQuasarenDevice)
                    {
                        foreach (var item in i.Channels)
                        {
                            var camera = (Common.Interfaces.Devices.ICamera)item;
                            // The first channel that is a remote object and has a matching
                            // QuasarenId ends the whole search.
                            if (camera is Common.Interfaces.IRemoteQuasarenObject && camera.QuasarenId == Id)
                            {

                                return ((Common.Interfaces.IRemoteQuasarenObject)camera).RemoteNMSid;
                            }
                        }
                    }
                }
            return -1;
        }

        /// <summary>
        /// Metoda zwraca Id kasy na podstawie id streamu
        /// </summary>
        /// <param name="camId">Id kanału</param>
        public static int GetPosFromCamera(long camId)
        {
            // Outside client mode, the camera id is compared directly with each till's stream ids.
            // In client mode it is first translated with FindaRemoteCameraById, and the translated
            // id is compared instead.
            if (!Root.IsClientMode)
            {
                foreach (var item in Pos_engine.Instance.PosList)
                {
                    if (item.StreamId != null)
                    {
                        foreach (var stream in item.StreamId)
                        {
                            // Each stream id is narrowed to int before it is compared with the
                            // long camId. The first till that lists the stream wins.
                            if ((int)stream == camId)
                                return item.Id;
                        }
                    }
                }
            }
            else
            {
                // A result of -1 means no remote camera matched, or camId itself was -1. In that
                // case the search is skipped and 0 is returned.
                int remoteId = FindaRemoteCameraById((int)camId);
                if (remoteId != -1)
                {
                    camId = remoteId;

                    foreach (var item in Pos_engine.Instance.PosList)
                    {
                        if (item.StreamId == null)
                            continue;
                        foreach (var stream in item.StreamId)
                        {
                            if ((int)stream == camId)
                                return item.Id;
                        }
                    }
                }
            }

            // Here 0 is the not-found value, not -1 as in FindaRemoteCameraById.
            return 0;
        }

        /// <summary>
        /// Metoda wyszukuje urządzenia pos za pomocą ID kamery
        /// </summary>
        /// <param name="stream_id">Id kamery</param>
        public static Pos FindPosByStreamId(long stream_id)
        {
            // Tills with a null StreamId are skipped, as in GetPosFromCamera. The first till that
            // lists the stream wins.
            foreach (var item in Pos_engine.Instance.PosList)
            {
                if (item.StreamId == null)
                    continue;
                foreach (var stream in item.StreamId)
                    if (stream == stream_id)
                        return item;
            }
            return null;
        }

        /// <summary>
        /// Metoda do wyszukiwania OBIEKTU POS za pomocą podanej listy i Id
        /// </summary>
        /// <param name="pos_list">Lista urządzen POS</param>
        /// <param name="posid">ID POS</param>
        public static Pos FindPosByPosId(List<Pos> pos_list, long posid)
        {
            // Linear scan that returns the first till whose Id equals posid. It returns null when
            // no till matches or the list is empty; a null list throws.
            foreach(var pos in pos_list)
            {
                if (pos.Id == posid)
                    return pos;
            }
            return null;
        }

        /// <summary>
        /// Metoda konwertuje przekazaną kwotę w groszach na złote
        /// </summary>
        public static string ConvertToGrosz(string str)
        {
            // Example: "1250" parses to 1250 and divides to 12.5, which is printed with the
            // current culture's decimal mark. A null string converts to 0 and gives "0". Text that
            // does not parse yields null instead of throwing.
            try
            {
                return (Convert.ToDouble(str) / 100).ToString();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Metoda do kopiowania obiektu POS do innego obiektu POS
        /// </summary>
        /// <param name="obj">Obiekt źródłowy</param>
        public static Pos CopyPosObject(Pos obj)
        {
            // Builds a separate Pos from obj field by field, starting from the object that the
            // constructor produces when passed true. Any field not assigned below keeps that
            // constructor's value.
            Pos pos = new Pos(true);
            pos.ANPR2_Settings = obj.ANPR2_Settings;
            pos.QuasarenId = obj.QuasarenId;
            pos.Id = obj.Id;
            pos.Name = obj.Name;
            // A null ServerIp on the source leaves the new object's own value in place instead of
            // overwriting it.
            if (obj.ServerIp != null)
                pos.ServerIp = obj.ServerIp;
            /// LAN
            pos.Lan._IpAddress = obj.Lan._IpAddress;
            pos.Lan._Port = obj.Lan._Port;
            /// COM
            pos.Com._BaudRate = obj.Com._BaudRate;
            // As with Lan, the Com settings are written member by member into the Com object the
            // new Pos already holds. Neither sub-object is replaced by obj's.
            pos.Com._DataBits = obj.Com._DataBits;
            pos.Com._Parity = obj.Com._Parity;
            pos.Com._PortName = obj.Com._PortName;
            pos.Com._StopBits = obj.Com._StopBits;
            pos.SelectedSeparator = obj.SelectedSeparator;
            pos.NumberOkChannel = obj.NumberOkChannel;
            pos.Separator = obj.Separator;
            // StreamId gets a new list filled with the source ids, so later edits to one till's
            // stream list do not affect the other. A null source list yields an empty list.
            pos.StreamId = new List<long>();
            if (obj.StreamId != null)
            {
                foreach (var id in obj.StreamId)
                    pos.StreamId.Add(id);
            }
            // IgnoredList, by contrast, ends up as the same list instance as obj's, because the
            // next line replaces the fresh list. Changes made through either till show in both.
            pos.IgnoredList = new List<string>();
            pos.IgnoredList = obj.IgnoredList;
            pos.IsComDevice = obj.IsComDevice;
            pos.IsUDPDevice = obj.IsUDPDevice;
            pos.IsTCPDevice = obj.IsTCPDevice;
            // The remaining settings, including the colour, event, thermal and OCR groups below,
            // are plain assignments. Any reference-type value among them is shared with obj rather
            // than duplicated.
            pos.ICamera = obj.ICamera;
            pos.NewLineChar = obj.NewLineChar;
            pos.ReceiptsEndLine = obj.ReceiptsEndLine;
            pos.ReceiptsStartLine = obj.ReceiptsStartLine;

            pos.PosType = obj.PosType;

            pos.HighLihgt = obj.HighLihgt;
            pos.colorEventRule = obj.colorEventRule;
            pos.triggerEventRule = obj.triggerEventRule;
            pos.ColorsCena = obj.ColorsCena;
            pos.ColorsWartosc = obj.ColorsWartosc;
            pos.ColorsRabat = obj.ColorsRabat;
            pos.ColorsRabatTyp = obj.ColorsRabatTyp;
            pos.ColorsKasjer = obj.ColorsKasjer;
            pos.ColorsNazwaTowaru = obj.ColorsNazwaTowaru;
            pos.ColorsPLU = obj.ColorsPLU;
            pos.ColorsZakonczone = obj.ColorsZakonczone;
            pos.ColorsRozpoczecie = obj.ColorsRozpoczecie;
            pos.ColorsAnulowane = obj.ColorsAnulowane;
            pos.ColorsLogowanie = obj.ColorsLogowanie;
            pos.ColorsWylogowanie = obj.ColorsWylogowanie;
            pos.ColorsWplata = obj.ColorsWplata;
            pos.ColorsWyplata = obj.ColorsWyplata;
            pos.ColorsStornowanie = obj.ColorsStornowanie;
            pos.ColorsAnulowanieParagonu = obj.ColorsAnulowanieParagonu;
            pos.ColorsWithThisWord = obj.ColorsWithThisWord;
            pos.ColorsChoiceParserMethod = obj.ColorsChoiceParserMethod;
            pos.EventsCena = obj.EventsCena;
            pos.EventsWartosc = obj.EventsWartosc;
            pos.EventsRabat = obj.EventsRabat;
            pos.EventsRabatTyp = obj.EventsRabatTyp;
            pos.EventsKasjer = obj.EventsKasjer;
            pos.EventsNazwaTowaru = obj.EventsNazwaTowaru;
            pos.EventsPLU = obj.EventsPLU;
            pos.EventsZakonczone = obj.EventsZakonczone;
            pos.EventsRozpoczecie = obj.EventsRozpoczecie;
            pos.EventsAnulowane = obj.EventsAnulowane;
            pos.EventsLogowanie = obj.EventsLogowanie;
            pos.EventsWylogowanie = obj.EventsWylogowanie;
            pos.EventsWplata = obj.EventsWplata;
            pos.EventsWyplata = obj.EventsWyplata;
            pos.EventsStornowanie = obj.EventsStornowanie;
            pos.EventsAnulowanieSprzedazy = obj.EventsAnulowanieSprzedazy;
            pos.EventsWithThisWord = obj.EventsWithThisWord;
            pos.EventsChoiceParserMethod = obj.EventsChoiceParserMethod;
            pos.ThermalColorsName = obj.ThermalColorsName;
            pos.ThermalColorsPrice = obj.ThermalColorsPrice;
            pos.ThermalColorsCount = obj.ThermalColorsCount;
            pos.ThermalColorsValue = obj.ThermalColorsValue;
            pos.ThermalColorsCashier = obj.ThermalColorsCashier;
            pos.ThermalColorsCashMachine = obj.ThermalColorsCashMachine;
            pos.ThermalColorsStorno = obj.ThermalColorsStorno;
            pos.ThermalColorsOperationType = obj.ThermalColorsOperationType;

            /// OCR
            pos.NumberOkColorsPlateValue = obj.NumberOkColorsPlateValue;
            pos.NumberOkColorsCountryValue = obj.NumberOkColorsCountryValue;
            pos.NumberOkColorsAllowedValue = obj.NumberOkColorsAllowedValue;
            pos.NumberOkColorsAccessValue = obj.NumberOkColorsAccessValue;
            pos.NumberOkColorsDirectionValue = obj.NumberOkColorsDirectionValue;
            pos.NumberOkColorsEnabledValue = obj.NumberOkColorsEnabledValue;
            pos.NumberOkPlateText = obj.NumberOkPlateText;
            pos.NumberOkCountryText = obj.NumberOkCountryText;
            pos.NumberOkAccessText = obj.NumberOkAccessText;
            pos.NumberOkDirectionText = obj.NumberOkDirectionText;
            pos.NumberOkZoneText = obj.NumberOkZoneText;
            pos.NumberOkDescriptionText = obj.NumberOkDescriptionText;
            pos.NumberOkStatusText = obj.NumberOkStatusText;
            pos.NumberOkConfidenceText = obj.NumberOkConfidenceText;
            pos.NumberOkDateAndTimeText = obj.NumberOkDateAndTimeText;
            pos.IsDefaultInServerMode = obj.IsDefaultInServerMode;
            pos.NumberOkPlateSelected = obj.NumberOkPlateSelected;
            pos.NumberOkCountrySelected = obj.NumberOkCountrySelected;
            pos.NumberOkAccessSelected = obj.NumberOkAccessSelected;
            pos.NumberOkDirectionSelected = obj.NumberOkDirectionSelected;
            pos.NumberOkZoneSelected = obj.NumberOkZoneSelected;
            pos.NumberOkDescriptionSelected = obj.NumberOkDescriptionSelected;
            pos.NumberOkStatusSelected = obj.NumberOkStatusSelected;
            pos.NumberOkConfidenceSelected = obj.NumberOkConfidenceSelected;
            pos.NumberOkDateAndTimeSelected = obj.NumberOkDateAndTimeSelected;
            return pos;
        }

        /// <summary>
        /// Metoda do kopiowania urządzeń pos z listy from do listy to
        /// </summary>
        /// <param name="from">Dane wejściowe</param>
        /// <param name="to">Dane wyjściowe</param>
        public static void CopyPos(List<Pos> from, List<Pos> to)
        {

            // Makes to mirror from by Id. A till present in both is updated in place, so existing
            // references to objects in to stay pointed at the same objects. A till only in from is
            // added as a CopyPosObject copy, and a till only in to is removed afterwards. Example:
            // from ids {1,3} and to ids {1,2} give to = {1 updated, 3 added} once 2 is removed.
            foreach (var i in from)
            {
                // With duplicate Ids, FindPosByPosId picks the first match in to, so a later
                // source till with the same Id overwrites that same target again.
                Pos pos = FindPosByPosId(to, i.Id);

                if (pos != null)
                {
                    // The update path assigns nearly the same fields as CopyPosObject, but
                    // ANPR2_Settings is not among them, so an existing till keeps its own value.
                    pos.Id = i.Id;
                    pos.QuasarenId = i.QuasarenId;
                    pos.Id = i.Id;
                    pos.Name = i.Name;
                    /// LAN
                    pos.Lan._IpAddress = i.Lan._IpAddress;
                    pos.Lan._Port = i.Lan._Port;
                    /// COM
                    pos.Com._BaudRate = i.Com._BaudRate;
                    pos.Com._DataBits = i.Com._DataBits;
                    pos.Com._Parity = i.Com._Parity;
                    pos.Com._PortName = i.Com._PortName;
                    pos.Com._StopBits = i.Com._StopBits;

                    pos.StreamId = new List<long>();
                    // Unlike CopyPosObject, this shares the source StreamId list by reference.
                    pos.StreamId = i.StreamId;
                    // As in CopyPosObject, IgnoredList ends up shared with the source till.
                    pos.IgnoredList = new List<string>();
                    pos.IgnoredList = i.IgnoredList;
                    pos.IsComDevice = i.IsComDevice;
                    pos.IsUDPDevice = i.IsUDPDevice;
                    pos.IsTCPDevice = i.IsTCPDevice;
                    pos.NewLineChar = i.NewLineChar;
                    pos.ReceiptsEndLine = i.ReceiptsEndLine;
                    pos.ReceiptsStartLine = i.ReceiptsStartLine;
                    pos.PosType = i.PosType;

                    pos.HighLihgt = i.HighLihgt;
                    pos.colorEventRule = i.colorEventRule;
                    pos.triggerEventRule = i.triggerEventRule;
                    pos.ColorsCena = i.ColorsCena;
                    pos.ColorsWartosc = i.ColorsWartosc;
                    pos.ColorsRabat = i.ColorsRabat;
                    pos.ColorsRabatTyp = i.ColorsRabatTyp;
                    pos.ColorsKasjer = i.ColorsKasjer;
                    pos.ColorsNazwaTowaru = i.ColorsNazwaTowaru;
                    pos.ColorsPLU = i.ColorsPLU;
                    pos.ColorsZakonczone = i.ColorsZakonczone;
                    pos.ColorsRozpoczecie = i.ColorsRozpoczecie;
                    pos.ColorsAnulowane = i.ColorsAnulowane;
                    pos.ColorsLogowanie = i.ColorsLogowanie;
                    pos.ColorsWylogowanie = i.ColorsWylogowanie;
                    pos.ColorsWplata = i.ColorsWplata;
                    pos.ColorsWyplata = i.ColorsWyplata;
                    pos.ColorsStornowanie = i.ColorsStornowanie;
                    pos.ColorsAnulowanieParagonu = i.ColorsAnulowanieParagonu;
                    pos.ColorsWithThisWord = i.ColorsWithThisWord;
                    pos.ColorsChoiceParserMethod = i.ColorsChoiceParserMethod;
                    pos.EventsCena = i.EventsCena;
                    pos.EventsWartosc = i.EventsWartosc;
                    pos.EventsRabat = i.EventsRabat;
                    pos.EventsRabatTyp = i.EventsRabatTyp;
                    pos.EventsKasjer = i.EventsKasjer;
                    pos.EventsNazwaTowaru = i.EventsNazwaTowaru;
                    pos.EventsPLU = i.EventsPLU;
                    pos.EventsZakonczone = i.EventsZakonczone;
                    pos.EventsRozpoczecie = i.EventsRozpoczecie;
                    pos.EventsAnulowane = i.EventsAnulowane;
                    pos.EventsLogowanie = i.EventsLogowanie;
                    pos.EventsWylogowanie = i.EventsWylogowanie;
                    pos.EventsWplata = i.EventsWplata;
                    pos.EventsWyplata = i.EventsWyplata;
                    pos.EventsStornowanie = i.EventsStornowanie;
                    pos.EventsAnulowanieSprzedazy = i.EventsAnulowanieSprzedazy;
                    pos.EventsWithThisWord = i.EventsWithThisWord;
                    pos.EventsChoiceParserMethod = i.EventsChoiceParserMethod;
                    // A null ServerIp on the source leaves the target's current address untouched.
                    if (i.ServerIp != null)
                        pos.ServerIp = i.ServerIp;
                    pos.SelectedSeparator = i.SelectedSeparator;
                    pos.NumberOkChannel = i.NumberOkChannel;
                    pos.Separator = i.Separator;
                    pos.ICamera = i.ICamera;
                    pos.ThermalColorsName = i.ThermalColorsName;
                    pos.ThermalColorsPrice = i.ThermalColorsPrice;
                    pos.ThermalColorsCount = i.ThermalColorsCount;
                    pos.ThermalColorsValue = i.ThermalColorsValue;
                    pos.ThermalColorsCashier = i.ThermalColorsCashier;
                    pos.ThermalColorsCashMachine = i.ThermalColorsCashMachine;
                    pos.ThermalColorsStorno = i.ThermalColorsStorno;
                    pos.ThermalColorsOperationType = i.ThermalColorsOperationType;
                    /// OCR
                    pos.NumberOkColorsPlateValue = i.NumberOkColorsPlateValue;
                    pos.NumberOkColorsCountryValue = i.NumberOkColorsCountryValue;
                    pos.NumberOkColorsAllowedValue = i.NumberOkColorsAllowedValue;
                    pos.NumberOkColorsAccessValue = i.NumberOkColorsAccessValue;
                    pos.NumberOkColorsDirectionValue = i.NumberOkColorsDirectionValue;
                    pos.NumberOkColorsEnabledValue = i.NumberOkColorsEnabledValue;
                    pos.NumberOkPlateText = i.NumberOkPlateText;
                    pos.NumberOkCountryText = i.NumberOkCountryText;
                    pos.NumberOkAccessText = i.NumberOkAccessText;
                    pos.NumberOkDirectionText = i.NumberOkDirectionText;
                    pos.NumberOkZoneText = i.NumberOkZoneText;
                    pos.NumberOkDescriptionText = i.NumberOkDescriptionText;
                    pos.NumberOkStatusText = i.NumberOkStatusText;
                    pos.NumberOkConfidenceText = i.NumberOkConfidenceText;
                    pos.NumberOkDateAndTimeText = i.NumberOkDateAndTimeText;
                    pos.IsDefaultInServerMode = i.IsDefaultInServerMode;
                    pos.NumberOkPlateSelected = i.NumberOkPlateSelected;
                    pos.NumberOkCountrySelected = i.NumberOkCountrySelected;
                    pos.NumberOkAccessSelected = i.NumberOkAccessSelected;
                    pos.NumberOkDirectionSelected = i.NumberOkDirectionSelected;
                    pos.NumberOkZoneSelected = i.NumberOkZoneSelected;
                    pos.NumberOkDescriptionSelected = i.NumberOkDescriptionSelected;
                    pos.NumberOkStatusSelected = i.NumberOkStatusSelected;
                    pos.NumberOkConfidenceSelected = i.NumberOkConfidenceSelected;
                    pos.NumberOkDateAndTimeSelected = i.NumberOkDateAndTimeSelected;

                }
                else
                    to.Add(CopyPosObject(i));
            }

            // Tills to drop are gathered first and removed in a second loop, because removing from
            // to while a foreach enumerates it would throw InvalidOperationException.
            List<Pos> deletePosList = new List<Pos>();
            // This pass also visits the tills appended above. They were copied from from, so they
            // are always found there and stay.
            foreach (var i in to)
                if (FindPosByPosId(from, i.Id) == null)
                    deletePosList.Add(i);

            foreach (var i in deletePosList)
                to.Remove(i);
        }
    }
}
