/*
 * Keeps text lines with their timestamps, per point-of-sale id in Buffer and grouped as receipts
 * in XML-serializable classes. Buffer owns one list of line-and-date entries and hands out copies
 * of them by index. Receipts holds a list of Receipt, and each Receipt holds a list of
 * Receipt_line_and_date, so the three nest in that order. The parameterless constructors, which
 * XmlSerializer requires, leave the lists null; the other constructors create a list or take one
 * from the caller.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Quasaren.Pos
{
    /// <summary>
    /// Owns one list of entries for the id given to its constructor; LastCurrentDateTime starts at
    /// DateTime.MinValue until a caller sets it.
    /// </summary>
    public class Buffer
    {
        private List<Receipt_line_and_date> posText;

        /// <summary>
        /// Gets and sets the list itself, not a copy, so changes made through it show up in
        /// GetPosLineAndDate.
        /// </summary>
        public List<Receipt_line_and_date> PosTextList
        {
            get { return posText; }
            set { posText = value; }
        }

        private int posId;

        public int PosId
        {
            get { return posId; }
            set { posId = value; }
        }

        public Buffer(int _posId)
        {
            posText = new List<Receipt_line_and_date>();
            posId = _posId;
            LastCurrentDateTime = System.DateTime.MinValue;
        }

        System.DateTime lastCurrentDateTime;

        public System.DateTime LastCurrentDateTime
        {
            get { return lastCurrentDateTime; }
            set { lastCurrentDateTime = value; }
        }

        /// <summary>
        /// Returns a new entry holding the stored line and date, so changing the result leaves the
        /// list untouched; an index outside 0..Count-1, such as 3 on a three-entry list, gives an
        /// entry with an empty line and DateTime.MinValue.
        /// </summary>
        public Receipt_line_and_date GetPosLineAndDate(int index)
        {
            if (index >= 0 && index < posText.Count)
            {
                Receipt_line_and_date GetPosLineAndDate = new Receipt_line_and_date(posText[index].Line, posText[index].Date);
                return GetPosLineAndDate;
            }
            else return new Receipt_line_and_date("", System.DateTime.MinValue);
        }
    }

    [Serializable]
    [XmlType("Receipts")]
    [XmlInclude(typeof(Receipt))]
    [XmlInclude(typeof(Receipt_line_and_date))]
    public class Receipts
    {
        private List<Receipt> receipts;

        public Receipts()
        {

        }

        public Receipts(bool b)
        {
            receipts = new List<Receipt>();
        }

        /// <summary>
        /// Keeps the given list itself, because the list created first is replaced at once, so
        /// later changes made by the caller show up in Rec.
        /// </summary>
        public Receipts(List<Receipt> rec)
        {
            receipts = new List<Receipt>();
            receipts = rec;
        }

        public List<Receipt> Rec
        {
            get { return receipts; }
            set { receipts = value; }
        }
    }

    [Serializable]
    [XmlType("Receipt")]
    [XmlInclude(typeof(Receipt_line_and_date))]
    public class Receipt
    {
        private List<Receipt_line_and_date> rec;
        private int finder;

        /// <summary>
        /// Leaves rec null and finder at 0, so a deserialized Receipt shows its first line in
        /// ToString, while Receipt(bool) starts Finder at -1.
        /// </summary>
        public Receipt()
        {

        }

        public Receipt(bool b)
        {
            rec = new List<Receipt_line_and_date>();
            finder = -1;
        }

        public Receipt(List<Receipt_line_and_date> receipts)
        {
            rec = new List<Receipt_line_and_date>();
            rec = receipts;
            finder = -1;
        }

        public List<Receipt_line_and_date> Rec
        {
            get { return rec; }
            set { rec = value; }
        }


        /// <summary>
        /// Shows the first line's date with the line at Finder; Finder of -1 or less gives "empty",
        /// and so does an empty or missing list.
        /// </summary>
        public override string ToString()
        {
            if (rec != null && rec.Count > 0 && rec[0] != null && finder > -1)
                return rec[0].Date.ToString() + " -> " + rec[finder].Line;
            else
                return "empty";
        }

        /// <summary>
        /// Not written to XML, so its value is never restored on deserialization.
        /// </summary>
        [XmlIgnore]
        public int Finder
        {
            get { return finder; }
            set { finder = value; }
        }
    }

    [Serializable]
    [XmlType("Receipt_line_and_date")]
    public class Receipt_line_and_date
    {
        /// <summary>
        /// The Line and Date properties below read and write these same fields.
        /// </summary>
        public string line;
        public System.DateTime date;

        public Receipt_line_and_date()
        {

        }
        public Receipt_line_and_date(bool x)
        {
            line = "";
            date = System.DateTime.Now;
        }

        /// <summary>
        /// Stamps the entry with the current local time; the next constructor keeps the date it is
        /// given.
        /// </summary>
        public Receipt_line_and_date(string _line)
        {
            line = "";
            line = _line;
            date = System.DateTime.Now;
        }

        public Receipt_line_and_date(string _line, System.DateTime _date)
        {
            line = "";
            line = _line;
            date = _date;
        }

        public string Line
        {
            get { return line; }
            set { line = value; }
        }

        public System.DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        public override string ToString()
        {
            if (line != null && date is System.DateTime)
                return line + " -> " + date.ToString();
            else
                return "empty";
        }
    }
}
