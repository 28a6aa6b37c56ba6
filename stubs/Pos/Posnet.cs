// Stands in for Quasaren.Pos.PosDevice.Posnet.Posnet, the frame parser of the POSNET fiscal printer
// (the printer's own protocol, which is not in the tree). It holds only what the POS code calls:
// the frame types that Pos, Pos_engine and PosnetDbManager branch on, GetFrameType, the display
// text of a frame and the receipt look-ups that PosnetDbManager stores.
// The callers read a frame as tab-separated fields and never read field 0, so field 0 is taken as
// the frame's type: here it is the name of a PosnetFrameType value ("SaleBegin\t..."). Anything
// else is Unknow. No other part of the printer's format is modelled.
// It is compiled into the library (it uses the Receipt_line_and_date).
using System;
using System.Collections.Generic;

namespace Quasaren.Pos.PosDevice.Posnet
{
    public class Posnet
    {
        public enum PosnetFrameType
        {
            Unknow,
            SaleBegin,
            ReceiptSale,
            ReceiptNormal,
            ReceiptReversal,
            DiscountOrCoating1,
            DiscountOrCoating2,
            ReceiptCompleted,
            ReceiptCancelation,
            CashierLogin,
            CashierLogout,
            Payment,
            CashOut,
            Drawer,
            StartPacking,
            PackageComplete,
            PackageCancelation
        }

        static string[] Fields(string frame)
        {
            return (frame ?? "").Split('\t');
        }

        public static PosnetFrameType GetFrameType(string frame)
        {
            PosnetFrameType type;
            string head = Fields(frame)[0].Trim();
            if (head.Length > 0 && !char.IsDigit(head[0]) && Enum.TryParse(head, true, out type))
                return type;
            return PosnetFrameType.Unknow;
        }

        /// <summary>The frame as text for the picture: its fields separated by spaces.</summary>
        public static string PosnetFrameParser(string frame)
        {
            return (frame ?? "").Replace('\t', ' ');
        }

        /// <summary>The last StartPacking frame of the receipt buffer (an empty line stamped now if none).</summary>
        public static Receipt_line_and_date GetCurrentPackageStart(List<Receipt_line_and_date> receipt)
        {
            if (receipt != null)
                for (int i = receipt.Count - 1; i >= 0; i--)
                    if (GetFrameType(receipt[i].Line) == PosnetFrameType.StartPacking)
                        return receipt[i];
            return new Receipt_line_and_date(true);
        }

        static string Field(List<Receipt_line_and_date> receipt, PosnetFrameType type, int index, string none)
        {
            if (receipt != null)
                foreach (Receipt_line_and_date line in receipt)
                    if (GetFrameType(line.Line) == type)
                    {
                        string[] parts = Fields(line.Line);
                        if (parts.Length > index && parts[index].Trim().Length > 0)
                            return parts[index].Trim();
                    }
            return none;
        }

        /// <summary>Cashier number (field 1 of a CashierLogin frame in the receipt, as in posnet_logowania), else "0".</summary>
        public static string GetCashier(List<Receipt_line_and_date> receipt)
        {
            return Field(receipt, PosnetFrameType.CashierLogin, 1, "0");
        }

        /// <summary>"Tak" when the receipt holds a ReceiptCancelation frame, else "Nie" (the values the search reads).</summary>
        public static string GetCancelation(List<Receipt_line_and_date> receipt)
        {
            return Field(receipt, PosnetFrameType.ReceiptCancelation, 0, null) != null ? "Tak" : "Nie";
        }

        /// <summary>Payment form name (field 3 of a Payment frame, as in posnet_wplaty), else "".</summary>
        public static string GetPaymentMethod(List<Receipt_line_and_date> receipt)
        {
            return Field(receipt, PosnetFrameType.Payment, 3, "");
        }

        /// <summary>Amount due in grosze (field 1 of the ReceiptCompleted frame, as in a PackageComplete frame), else "0".</summary>
        public static string GetPayment(List<Receipt_line_and_date> receipt)
        {
            return Field(receipt, PosnetFrameType.ReceiptCompleted, 1, "0");
        }
    }
}
