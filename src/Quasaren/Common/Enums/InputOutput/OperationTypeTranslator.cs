/*
 * Maps the two StreamSupervisorOperationType values to StaticTexts display strings and back, and
 * lists those strings in the same order for selection lists. The reverse lookup compares strings
 * for exact equality, so it only recognises the very texts the forward methods return.
 */
using System.Collections.Generic;
using System.Linq;
using Quasaren.Common.Static;

namespace Quasaren.Common.Enums.InputOutput
{
    public static class OperationTypeTranslator
    {
        private static string text_NotTranslated ="{-Not translated-}";


        public static string GetString_StreamSupervisorOperationType(StreamSupervisorOperationType enumToTranslate)
        {
            // Enum values without a case keep the not-translated placeholder instead of a
            // StaticTexts entry.
            string value = text_NotTranslated;
            switch (enumToTranslate)
            {
                case StreamSupervisorOperationType.Lost: value = StaticTexts.text_lost;
                    break;
                case StreamSupervisorOperationType.AllRecover: value = StaticTexts.text_allRecovered;
                    break;
            }
            return (value);
        }
        public static string[] GetStrings_StreamSupervisor_OperationTypes()
        {
            List<string> strings = new List<string>();

            strings.Add(StaticTexts.text_lost);
            strings.Add(StaticTexts.text_allRecovered);
            return (strings.ToArray());
        }

        public static StreamSupervisorOperationType Get_StreamSupervisor_OperationTypell(
            string  stringToEnum)
        {
            // Any string matching neither text, including null or an empty string, maps to
            // AllRecover; the method never throws.
            if (stringToEnum ==StaticTexts.text_lost) return(StreamSupervisorOperationType.Lost);
            else
            if (stringToEnum ==StaticTexts.text_allRecovered) return(StreamSupervisorOperationType.AllRecover);
            else
             return(StreamSupervisorOperationType.AllRecover);
        }
    }
}
