// Stands in for Quasaren.Pos.PosDevice.ThermalTextAndDataConverters, the code tables of the THERMAL
// fiscal printer's protocol (payment-form and discount codes, its Mazovia character set), which are
// the printer maker's and not in the tree. Only what Pos, Pos_engine and the FormPOS call is here:
// payment codes 0-3 carry the names Pos_engine itself prints for them (cash, card, check, voucher),
// other codes and the discount codes are shown as their code; characters pass through unchanged.
// It is compiled into the library (it uses the StaticTexts).
using Quasaren.Common.Static;

namespace Quasaren.Pos.PosDevice
{
    public static class ThermalTextAndDataConverters
    {
        public static string getPaymentType(string code)
        {
            switch (code)
            {
                case "0": return StaticTexts.text_Cash;
                case "1": return StaticTexts.text_Card;
                case "2": return StaticTexts.text_Check;
                case "3": return StaticTexts.text_Voucher;
                default: return code;
            }
        }

        public static string getDiscountType(string code)
        {
            return StaticTexts.text_PosGridSaleDiscount + " " + code;
        }

        public static string DiscountSaleCorrection(string code)
        {
            return code;
        }

        public static string getDiscountDescribe(string code, string text)
        {
            return string.IsNullOrEmpty(text) ? code : text;
        }

        public static char MazoviaEncoder(int value)
        {
            return (char)value;
        }
    }
}
