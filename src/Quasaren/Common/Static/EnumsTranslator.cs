/*
 * Maps counter operations, event outputs and parameter statuses to display texts from StaticTexts,
 * and maps counter-operation texts back to enum values. The text list and the reverse lookup for
 * counter operations use the same five texts, so a list filled from one can be read back with the
 * other. Values with no case fall back to a fixed placeholder text, or, for statuses, to the
 * enum's own ToString.
 */
using Quasaren.Common.Enums.InputOutput;
using System.Collections.Generic;

namespace Quasaren.Common.Static
{
    public static class EnumsTranslator
    {
        /// <summary>
        /// Returned for enum values that have no case; it is a fixed string, not taken from
        /// StaticTexts, and the reverse method never maps it back.
        /// </summary>
        private static string text_NotTranslated = "{-Not translated-}";

        /// <summary>
        /// Each case returns at once, so only a value missing from the switch, such as a cast
        /// integer, reaches the placeholder.
        /// </summary>
        public static string GetTranslate_ActionCounterOutputOperationType(ActionCounterOutputOperationType enumToTranslate)
        {
            switch (enumToTranslate)
            {
                case ActionCounterOutputOperationType.Decrement: return StaticTexts.text_counter_decrement;
                case ActionCounterOutputOperationType.Increment: return StaticTexts.text_counter_increment;
                case ActionCounterOutputOperationType.Reset: return StaticTexts.text_counter_reset;
                case ActionCounterOutputOperationType.SetValue: return StaticTexts.text_counter_setValue;
                case ActionCounterOutputOperationType.Sum: return StaticTexts.text_SumCounters;
            }
            return text_NotTranslated;
        }

        /// <summary>
        /// Builds a new array on every call with the same five texts as the overload above, in
        /// Decrement, Increment, Reset, SetValue, Sum order; a chosen entry is read back with the
        /// string overload.
        /// </summary>
        public static string[] GetTranslate_ActionCounterOutputOperationType()
        {
            List<string> items = new List<string>();
            items.Add(StaticTexts.text_counter_decrement);
            items.Add(StaticTexts.text_counter_increment);
            items.Add(StaticTexts.text_counter_reset);
            items.Add(StaticTexts.text_counter_setValue);
            items.Add(StaticTexts.text_SumCounters);
            return items.ToArray();
        }

        /// <summary>
        /// Plain == on strings is an ordinal, case-sensitive match against the current StaticTexts
        /// values, so the input must be one of the five texts exactly.
        /// </summary>
        public static ActionCounterOutputOperationType Translate_ActionCounterOutputOperationType(string stringToEnum)
        {
            if (stringToEnum == StaticTexts.text_counter_decrement) return ActionCounterOutputOperationType.Decrement;
            else if (stringToEnum == StaticTexts.text_counter_increment) return ActionCounterOutputOperationType.Increment;
            else if (stringToEnum == StaticTexts.text_counter_reset) return ActionCounterOutputOperationType.Reset;
            else if (stringToEnum == StaticTexts.text_counter_setValue) return ActionCounterOutputOperationType.SetValue;
            else if (stringToEnum == StaticTexts.text_SumCounters) return ActionCounterOutputOperationType.Sum;

            // Any other input, including null or the placeholder, gives Decrement.
            return ActionCounterOutputOperationType.Decrement;
        }

        public static string Translate_QUASARENEventOutput(QUASARENEventOutput enumToTranslate)
        {
            // Starts as the placeholder and is replaced by the switch, so output kinds without a
            // case keep it.
            string text = text_NotTranslated;
            switch (enumToTranslate)
            {
                case QUASARENEventOutput.AVIEXPORT: text = StaticTexts.text_createAndSendAvi; break;
                case QUASARENEventOutput.BEEP: text = StaticTexts.text_playSound; break;
                case QUASARENEventOutput.DEVOUT: text = StaticTexts.text_devout; break;
                case QUASARENEventOutput.EMAIL: text = StaticTexts.text_email; break;
                case QUASARENEventOutput.PANIC: text = StaticTexts.text_panicEnable; break;
                case QUASARENEventOutput.POPUPCAM: text = StaticTexts.text_popupCam; break;
                case QUASARENEventOutput.POPUPIMG: text = StaticTexts.text_popupImg; break;
                case QUASARENEventOutput.POPUPMES: text = StaticTexts.text_popupMes; break;
                case QUASARENEventOutput.SAVE_RECORDINGS_REPORT: text = StaticTexts.text_SaveRecordingReport; break;
                case QUASARENEventOutput.PTZ: text = StaticTexts.text_SetPTZ; break;
                case QUASARENEventOutput.SMS: text = StaticTexts.text_sendSMS; break;
                case QUASARENEventOutput.CLOSE_QUASAREN: text = StaticTexts.text_close_quasaren_application; break;
                case QUASARENEventOutput.VCA_REPORT: text = StaticTexts.text_vca_report; break;
                case QUASARENEventOutput.RESTART_QUASAREN: text = StaticTexts.text_restartQuasarenApplication; break;
                case QUASARENEventOutput.RECORD_CHANNEL: text = StaticTexts.text_recordSelectedChannel; break;
                case QUASARENEventOutput.HIGHLIGHT_AND_SOUND: text = StaticTexts.text_highlightAndSound; break;
                case QUASARENEventOutput.CONNECT_OR_DISCONNECT_DEVICES: text = StaticTexts.text_ConnectOrDisonnectDevice; break;
                case QUASARENEventOutput.COUNTER: text = StaticTexts.text_counters; break;
                case QUASARENEventOutput.ADVANCED_NOTIFICATOR: text = StaticTexts.text_advancedNotificator; break;
            }
            return text;
        }

        /// <summary>
        /// The status as the recordings report shows it (disk state of a device or channel).
        /// </summary>
        public static string GetStatusTranslation(this Quasaren.Common.Enums.ParamStatus status)
        {
            // Extension method on ParamStatus, so it can be called as
            // status.GetStatusTranslation().
            switch (status)
            {
                case Quasaren.Common.Enums.ParamStatus.Ok: return StaticTexts.text_OK;
                case Quasaren.Common.Enums.ParamStatus.Warning: return StaticTexts.text_Warning;
                case Quasaren.Common.Enums.ParamStatus.Error: return StaticTexts.text_Error;
                case Quasaren.Common.Enums.ParamStatus.Fail: return StaticTexts.text_Failed;
                case Quasaren.Common.Enums.ParamStatus.None: return StaticTexts.text_No;
                case Quasaren.Common.Enums.ParamStatus.Unknown: return StaticTexts.text_unknown;
            }
            // For a value outside the six cases, ToString gives the enum name if it has one, or
            // else its number, for example "7".
            return status.ToString();
        }
    }
}
