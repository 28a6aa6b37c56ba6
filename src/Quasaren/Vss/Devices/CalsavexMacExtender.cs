/*
 * Keeps an extra list of allowed hardware addresses and saves it to a binary file through Storage.
 * Save converts each address to its text form inside PhysicalAddressToSerialize, whose setter also
 * parses that text as a hex integer. Only the integer is serialized, and Load rebuilds each
 * address by formatting that integer back into 12 hex digits. Two static validators check address
 * text in bare and separated forms.
 */
using Seldelor.Utilities.Serializers;
using static Quasaren.Vss.Configuration;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Quasaren.Vss.Devices
{
  [Serializable]
  public class CalsavexMacExtender
  {
    /// <summary>
    /// File name used by both Load() and Save(); it stays a bare name unless Save is given a
    /// folder.
    /// </summary>
    public static readonly string FILE_MAC_EXT = "Param02.bin";

    public CalsavexMacExtender()
    {
      AllowedMacList = new List<PhysicalAddress>();
    }

    public List<PhysicalAddress> AllowedMacList;

    #region Methods
    /// <summary>
    /// Requires exactly 12 hex characters with no separators: "001B9D011E74" passes, while
    /// "00-1B-9D-01-1E-74" fails on length.
    /// </summary>
    public static bool IsValidMacAdress(string MacText)
    {
      bool isln = (MacText.Length == 12);
      string strRegularExpression = "^[0-9A-Fa-f]+$";
      bool isres = Regex.IsMatch(MacText, strRegularExpression, RegexOptions.IgnoreCase);
      return (isln && isres);
    }

    public static bool IsValidMacAdressNewVersion(string MacText)
    {
      // Each of the first five byte pairs may be followed by ':', '-' or nothing, so mixed forms
      // such as "00:1B-9D011E74" also pass.
      string strRegularExpression = "^([0-9A-Fa-f]{2}[:-]?){5}[0-9A-Fa-f]{2}$";
      return Regex.IsMatch(MacText, strRegularExpression, RegexOptions.IgnoreCase);
    }

    public bool ContainsMac(PhysicalAddress MacToCheck)
    {
      return AllowedMacList.Contains(MacToCheck);
    }

    #endregion Methods

    #region Load/Save

    public bool Load() { return Load(FILE_MAC_EXT); }

    /// <summary>
    /// On a null result or an exception this returns false and leaves AllowedMacList as it was.
    /// </summary>
    public bool Load(string filename)
    {
      try
      {
        Storage.Load
          (filename, out List<PhysicalAddressToSerialize> tmpList, Seldelor.Utilities.Serializers.SerializationMethod.Binary, true, true);

        if (tmpList != null)
        {
          AllowedMacList = ConvertFromSerializableData(tmpList);
          return true;
        }
      }
      catch (Exception)
      {
        Trace.WriteLine("ERROR in: " + this.GetType().ToString());
      }
      return false;
    }

    public bool Save(string folder = null)
    {
      try
      {
        List<PhysicalAddressToSerialize> tmpList = ConvertToSerializableData(this.AllowedMacList);
        var filename = FILE_MAC_EXT;
        if (folder != null)
          filename = Path.Combine(folder, FILE_MAC_EXT);

        bool ok = Storage.Save
          (filename, tmpList, SerializationMethod.Binary, true, true);
        return ok;
      }
      catch (Exception)
      {
        Trace.WriteLine("ERROR in: " + this.GetType().ToString());
      }
      return false;
    }

    /// <summary>
    /// PhysicalAddress.ToString yields 12 uppercase hex digits without separators, which the MAC
    /// setter can parse as hex.
    /// </summary>
    static List<PhysicalAddressToSerialize> ConvertToSerializableData(List<PhysicalAddress> PA_List)
    {
      List<PhysicalAddressToSerialize> temp = new List<PhysicalAddressToSerialize>();

      foreach (var v in PA_List)
        temp.Add(new PhysicalAddressToSerialize(v.ToString()));

      return temp;
    }

    static List<PhysicalAddress> ConvertFromSerializableData(List<PhysicalAddressToSerialize> SerializableList)
    {
      List<PhysicalAddress> temp = new List<PhysicalAddress>();

      foreach (var v in SerializableList)
      {
        // X12 restores leading zeros lost in the integer: 0x1B9D011E74 becomes "001B9D011E74".
        string tmp = v.MacAsInt.ToString("X12");
        var phAdr = PhysicalAddress.Parse(tmp);
        temp.Add(phAdr);
      }

      return temp;
    }

    #endregion Load/Save
  }

  [Serializable]
  public class PhysicalAddressToSerialize
  {
    #region Properties

    public long MacAsInt { get { return macAsInt; } }

    /// <summary>
    /// Not serialized, so after a save and load only macAsInt carries the address.
    /// </summary>
    [NonSerialized]
    string mac = "";

    public string MAC
    {
      get { return mac; }
      set
      {
        mac = value;
        // On a parse failure TryParse writes 0, so the -1 default survives only when the setter
        // never runs.
        Int64.TryParse(value, NumberStyles.HexNumber, null, out this.macAsInt);
      }
    }

    private long macAsInt = -1;
    #endregion Properties

    private PhysicalAddressToSerialize() { }

    public PhysicalAddressToSerialize(string temp) { this.MAC = temp; }
  }
}
