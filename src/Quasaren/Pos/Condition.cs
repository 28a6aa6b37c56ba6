/*
 * Holds one trigger condition of a scenario as public fields read and written by XML
 * serialization. Its settings are grouped as Events, ThermalEvents and NumberOkEvents fields,
 * alongside the owning ScenarioId, an on/off state and the time it last went on. Both constructors
 * end in Condition(int), which sets the values a new condition actually starts with.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Enums;

namespace Quasaren.Pos
{
    [XmlType("Condition")]
    [Serializable]
    public class Condition
    {

        /// <summary>
        /// The constructor gives every string field here a non-null value, mostly empty text.
        /// </summary>
        public string EventsCena;
        public string EventsWartosc;
        public string EventsRabat;
        public int EventsRabatTyp;
        /// <summary>
        /// Field initializers run before the constructor body, so these true values are replaced by
        /// false in Condition(int) and never survive construction.
        /// </summary>
        public bool EventsZakonczone = true;
        public bool EventsRozpoczecie = true;
        public bool EventsAnulowane = true;
        public bool EventsLogowanie = true;
        public bool EventsWylogowanie = true;
        public bool EventsWplata = true;
        public bool EventsWyplata = true;
        public string EventsKasjer;
        public string EventsNazwaTowaru;
        public string EventsPLU;
        public bool EventsStornowanie = true;
        public bool EventsAnulowanieSprzedazy = true;
        public string EventsWithThisWord;
        public int EventsChoiceParserMethod;
        public string ThermalEventsName = "Jajka";
        public string ThermalEventsPrice;
        public string ThermalEventsValue;
        /// <summary>
        /// The count is kept as text rather than a number, with "3" as its default.
        /// </summary>
        public string ThermalEventsCount = "3";
        public string ThermalEventsCashier;
        public string ThermalEventsCashMachine;
        public bool ThermalEventsStorno;
        public int ThermalEventsOperationType = 1;
        public string NumberOkEventsPlateValue = "";
        public string NumberOkEventsCountryValue = "";
        public bool NumberOkEventsAllowedValue = false;
        public NumberOkDirection NumberOkEventsDirectionValue = NumberOkDirection.Both;
        public NumberOkAccessor NumberOkEventsAccessValue = NumberOkAccessor.Visitor;
        public bool NumberOkEventsEnabledValue = false;
        /// <summary>
        /// The constructor does not reset this field, so Both from the initializer is its default.
        /// </summary>
        public NumberOkFrameType NumberOkEventsFrameType = NumberOkFrameType.Both;

        public int ScenarioId;

        public InputOutputState IsOn = InputOutputState.Off;
        public string triggerEventRule;

        public DateTime lastOnStamp = DateTime.Now;

        /// <summary>
        /// The parameterless form, which XmlSerializer needs, builds a condition with ScenarioId 0;
        /// serialized values are then written over the defaults.
        /// </summary>
        public Condition() : this(0) { }
        public Condition(int ScenId)
        {
            EventsCena = "";
            EventsWartosc = "";
            EventsRabat = "";
            EventsRabatTyp = 0;
            EventsKasjer = "";
            EventsNazwaTowaru = "";
            EventsPLU = "";
            EventsZakonczone = false;
            EventsRozpoczecie = false;
            EventsAnulowane = false;
            EventsLogowanie = false;
            EventsWylogowanie = false;
            EventsWplata = false;
            EventsWyplata = false;
            EventsStornowanie = false;
            EventsAnulowanieSprzedazy = false;
            EventsWithThisWord = "";
            EventsChoiceParserMethod = 0;
            triggerEventRule = "";

            ThermalEventsName = "Jajka";
            ThermalEventsPrice = "";
            ThermalEventsValue = "";
            ThermalEventsCount = "3";
            ThermalEventsCashier = "";
            ThermalEventsCashMachine = "";
            ThermalEventsStorno = false;
            ThermalEventsOperationType = 1;

            NumberOkEventsPlateValue = "";
            NumberOkEventsCountryValue = "";
            NumberOkEventsAllowedValue = false;
            NumberOkEventsAccessValue = NumberOkAccessor.Visitor;
            NumberOkEventsDirectionValue = NumberOkDirection.Both;
            NumberOkEventsEnabledValue = false;

            ScenarioId = ScenId;
            IsOn = InputOutputState.Off;
            // Set one second in the past, so a new condition's last-on time is strictly earlier
            // than the moment it was created.
            lastOnStamp = DateTime.Now.AddSeconds(-1);
        }
    }
}
