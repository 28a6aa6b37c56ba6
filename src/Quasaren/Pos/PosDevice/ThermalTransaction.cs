using System;
using System.Collections.Generic;

namespace Quasaren.Pos.PosDevice
{
    /// <summary>
    /// One THERMAL printer transaction as Pos_engine.ThermalParser2 collects it frame by frame:
    /// its sale lines, payments and discounts, the till and cashier, and the totals as the printer
    /// sent them (text). SaveThermalTransactionToDB stores it in thermal_sale, thermal_platnosci
    /// and thermal_rabaty.
    /// </summary>
    public class ThermalTransaction
    {
        public string kasa;
        public string kasjer;
        public string nr_sys = "";
        public string total;
        public string wplata;
        public string reszta;
        public bool anulow = false;

        public List<ThermalSaleLine> Line = new List<ThermalSaleLine>();
        public List<ThermalPayment> Payments = new List<ThermalPayment>();
        public List<ThermalDiscount> Discounts = new List<ThermalDiscount>();

        // The engine's settings are saved as XML with the devices, and the serializer makes
        // this (runtime) field's type with a parameterless constructor.
        public ThermalTransaction()
        {
        }

        public ThermalTransaction(string _kasa, string _kasjer)
        {
            kasa = _kasa;
            kasjer = _kasjer;
        }
    }

    /// <summary>
    /// One sale line ($l frame): goods, quantity, price, value, VAT rate, its discount and whether
    /// it is a reversal (storno). Stamped when the frame arrives.
    /// </summary>
    public class ThermalSaleLine
    {
        public string towar_nazwa;
        public string towar_ilosc;
        public string towar_cena;
        public string towar_wartosc;
        public string towar_ptu;
        public string towar_rabat_typ;
        public string towar_rabat_opis;
        public string towar_rabat_wartosc;
        public bool storno;
        public DateTime timeStamp = DateTime.Now;
    }

    /// <summary>
    /// A payment of the transaction: the printer's payment-form code, its name and the amount.
    /// </summary>
    public class ThermalPayment
    {
        public string platnos_forma;
        public string platnosc_nazwa;
        public string platnosc_wartosc;

        public ThermalPayment()
        {
        }

        public ThermalPayment(string _forma, string _nazwa, string _wartosc)
        {
            platnos_forma = _forma;
            platnosc_nazwa = _nazwa;
            platnosc_wartosc = _wartosc;
        }
    }

    /// <summary>
    /// A discount of the transaction: the printer's discount code and the amount.
    /// </summary>
    public class ThermalDiscount
    {
        public string rabat_rodzaj;
        public string rabat_wartosc;

        public ThermalDiscount()
        {
        }

        public ThermalDiscount(string _rodzaj, string _wartosc)
        {
            rabat_rodzaj = _rodzaj;
            rabat_wartosc = _wartosc;
        }
    }
}
