/*
 * Decides whether a network hardware address falls in an accepted set. The static constructor
 * builds MacMainList once from built-in inclusive ranges plus single addresses, storing each
 * single as a range whose two ends are equal. It then loads a separately stored extra list into
 * ForceMacs through CalsavexMacExtender. IsCalsavexMAC packs the six address bytes into an
 * integer, scans MacMainList for an enclosing range and, failing that, asks ForceMacs for an exact
 * match. The string overload first normalizes and parses the text with MacFromString, and
 * LoadExtendedMACs can be called again later to replace only the extra list.
 */
using Quasaren.Common.QuasarenLogger;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace Quasaren.Vss.Devices
{
  public static class CalsavexMACs
  {
    /// <summary>
    /// Each inner array is a pair [low, high] compared inclusively by CheckMacRanges. The low bound
    /// must come first, and a pair with equal ends matches exactly one address.
    /// </summary>
    static PhysicalAddress[][] CALSAVEXMacs_RangeList;

    /// <summary>
    /// Single addresses written as 12 hex digits with no separators, a form PhysicalAddress.Parse
    /// accepts; AddAllowedMacList turns each into a one-address range.
    /// </summary>
    static List<string> CALSAVEXMacs_ElementList;

    //Rozszerzenie listy. Można łatwo dodawać Adresy.
    static CalsavexMacExtender ForceMacs;

    /// <summary>
    /// Combined list scanned by CheckMacRanges; entry order does not change the result because any
    /// enclosing range returns true.
    /// </summary>
    static List<PhysicalAddress[]> MacMainList;

    /// <summary>
    /// Runs once before the class is first used. MacMainList must exist before AddAllowedMacList
    /// appends to it, and a malformed string in either built-in list would make Parse throw here,
    /// failing type initialization.
    /// </summary>
    static CalsavexMACs()
    {
      CALSAVEXMacs_RangeList = new PhysicalAddress[][] {
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1B-9D-00-00-00"), PhysicalAddress.Parse("00-1B-9E-00-00-00")   }, //Calsavex
        new PhysicalAddress []
        { PhysicalAddress.Parse("02-1B-9D-00-00-00"), PhysicalAddress.Parse("02-1B-9E-00-00-00")   },//Dla NVR-4000-H5 seria 30000
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-13-23-03-7C-CB"), PhysicalAddress.Parse("00-13-23-03-7C-CB")   },//Channle_01  NHDR-6124-AL
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-13-23-03-7C-E9"), PhysicalAddress.Parse("00-13-23-03-7C-E9")   },//Channle_02  NHDR-6124-AL
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-13-23-03-7C-BD"), PhysicalAddress.Parse("00-13-23-03-7C-BD")   },//Channle_03  NHDR-6124-AL
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-13-23-03-7C-BA"), PhysicalAddress.Parse("00-13-23-03-7C-BA")   },//Channle_04  NHDR-6124-AL
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-13-23-03-7C-AA"), PhysicalAddress.Parse("00-13-23-03-7C-AA")   },//Channle_05  NHDR-6124-AL
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-13-23-03-7C-D9"), PhysicalAddress.Parse("00-13-23-03-7C-D9")   },//Channle_06  NHDR-6124-AL
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-13-23-03-7C-AD"), PhysicalAddress.Parse("00-13-23-03-7C-AD")   },//Channle_07  NHDR-6124-AL
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-13-23-03-78-5A"), PhysicalAddress.Parse("00-13-23-03-78-5A")   },//Channle_08  NHDR-6124-AL
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-13-23-09-C6-20"), PhysicalAddress.Parse("00-13-23-09-C6-30")   },//Channle_06  NHDR-8132-AL
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8B-A3"), PhysicalAddress.Parse("00-1C-27-FC-8B-BC")   },//Channle_01  NHDR-4116-H8
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8B-71"), PhysicalAddress.Parse("00-1C-27-FC-8B-71")   },//Eth Channle  NHDR-4116-H8
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-0C-45-04"), PhysicalAddress.Parse("00-1C-27-0C-45-04")   },//Eth Channle  NVR_4000-H8-4008V2P
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8B-C7"), PhysicalAddress.Parse("00-1C-27-FC-8B-DD")   },//Channle_01  NVR-4000-H8v2
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8D-61"), PhysicalAddress.Parse("00-1C-27-FC-8D-61")   },//Eth  NVR-4000-H8v2
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8D-5F"), PhysicalAddress.Parse("00-1C-27-FC-8D-5F")   },//Eth Channle  NVR-4000-H8v2
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8B-E1"), PhysicalAddress.Parse("00-1C-27-FC-8B-F6")   },//Channle_01 NVR-6000-16v2
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8B-DF"), PhysicalAddress.Parse("00-1C-27-FC-8B-DF")   },//Eth Channle  NVR-6000-16v2
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8D-06"), PhysicalAddress.Parse("00-1C-27-FC-8D-06")   },//Eth Channle  NVR-6000-H32v2
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8E-BB"), PhysicalAddress.Parse("00-1C-27-FC-8E-D8")   },//Channle_01 NVR-6000-H32v2 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1B-9D-01-1E-74"), PhysicalAddress.Parse("00-1B-9D-01-1E-74")   },//Eth NVR-6000-H32v2   
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8C-9F"), PhysicalAddress.Parse("00-1C-27-FC-8C-9F")   },//Eth Channel  NVR_4000-H8-4008
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-14-32-BC"), PhysicalAddress.Parse("00-1C-27-14-32-BC")   },//ETH  NVR-4000-H8v3-4016SN 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-14-31-D6"), PhysicalAddress.Parse("00-1C-27-14-31-D6")   },//Channel_1 NVR-4000-H8v3-4016SN 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-14-31-F5"), PhysicalAddress.Parse("00-1C-27-14-31-F5")   },//CH01 NVR-4000-H8v3-4016SN 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-14-31-F4"), PhysicalAddress.Parse("00-1C-27-14-31-F4")   },//CH0 NVR-4000-H8v3-4016SN0 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-14-32-A9"), PhysicalAddress.Parse("00-1C-27-14-32-A9")   },//CH05 NVR-4000-H8v3-4016SN05 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-14-31-D8"), PhysicalAddress.Parse("00-1C-27-14-31-D8")   },//CH07 NVR-4000-H8v3-40167 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-14-31-DF"), PhysicalAddress.Parse("00-1C-27-14-31-DF")   },//CH08F NVR-4000-H8v3-40168F 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-14-32-AE"), PhysicalAddress.Parse("00-1C-27-14-32-AE")   },//CH09E NVR-4000-H8v3-40169E 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-14-32-BD"), PhysicalAddress.Parse("00-1C-27-14-32-BD")   },//CH10D NVR-4000-H8v3-4016SN10D 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-14-34-75"), PhysicalAddress.Parse("00-1C-27-14-34-75")   },//CH11 NVR-4000-H8v3-4016SN11 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8F-18"), PhysicalAddress.Parse("00-1C-27-FC-8F-19")   },//ETH 1 NVR-4000-H24v2 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8F-1A"), PhysicalAddress.Parse("00-1C-27-FC-8F-29")   },//CH1-9 1 NVR-4000-H24v2 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8F-2A"), PhysicalAddress.Parse("00-1C-27-FC-8F-2F")   },//CH10-16 1 NVR-4000-H24v2 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8F-77"), PhysicalAddress.Parse("00-1C-27-FC-8F-8C")   },//17-32 1 NVR-4000-H24v2 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-8F-6D"), PhysicalAddress.Parse("00-1C-27-FC-8F-76")   },//17-32 1 NVR-4000-H24v2 
        new PhysicalAddress []
        { PhysicalAddress.Parse("00-1C-27-FC-96-B9"), PhysicalAddress.Parse("00-1C-27-FC-96-C8")   }//CH17-32 1 NHDR-6000i3-FC v2 
			};

      CALSAVEXMacs_ElementList = new List<string>() {
        "001C2714255B",//CH_4096H8-H 1 Ch 1 IPC
        "001C2714258D",//CH_4096H8-H 2 IPC
        "001C271425FA",//CH_4096H8-H 3 IPC
        "001C271425F9",//CH_4096H8-H 4 IPC
        "001C27142555",//CH_4096H8-H 5 IPC 
        "001C271425E8",//CH_4096H8-H 6 IPC
        "001C27143157",//CH_4096H8-H 7 IPC
        "001C2714257E",//CH_4096H8-H 8 IPC
        "001C271425F5",//ETH NCH_4096H8-H IPC
        "001C2714255D",//NVR_4000-H8-4008 ch1
        "001C27142657",//NVR_4000-H8-4008 ch2
        "001C271425E7",//NVR_4000-H8-4008 ch3
        "001C27142594",//NVR_4000-H8-4008 ch4
        "001C27142631",//NVR_4000-H8-4008 ch5
        "001C2714262A",//NVR_4000-H8-4008 ch6
        "001C27142521",//NVR_4000-H8-4008 ch7
        "001C2714318B",//NVR_4000-H8-4008 ch8 
        "001C27142E66",//NVR_4000-H8-4008V2 ch1
        "001C27142E68",//NVR_4000-H8-4008V2 ch2
        "001C27142E11",//NVR_4000-H8-4008V2 ch3
        "001C271424FB",//NVR_4000-H8-4008V2 ch4
        "001C271425A1",//NVR_4000-H8-4008V2 ch5
        "001C27143046",//NVR_4000-H8-4008V2 ch6
        "001C27142D66",//NVR_4000-H8-4008V2 ch7
        "001C27143057",//NVR_4000-H8-4008V2 ch8
        "001C2714304F",//NCH_4000-H16v2_8MP ch1
        "001C27142E7B",//NCH_4000-H16v2_8MP ch2
        "001C27142599",//NCH_4000-H16v2_8MP ch3
        "001C2714259A",//NCH_4000-H16v2_8MP ch4
        "001C27142D83",//NCH_4000-H16v2_8MP ch6
        "001C27142517",//NCH_4000-H16v2_8MP ch7
        "001C27142D51",//NCH_4000-H16v2_8MP ch8
        "001C2714304D", //NCH_4000-H16v2_8MP ch9
        "001C27142D87", //NCH_4000-H16v2_8MP ch10
        "001C27142E62", //NCH_4000-H16v2_8MP ch11
        "001C27149B1D"//NCH_4000-H16v2_8MP ch12

			}; 

      #region AdditionalMacList 

      MacMainList = new List<PhysicalAddress[]>();

      MacMainList.AddRange(CALSAVEXMacs_RangeList);

      AddAllowedMacList(CALSAVEXMacs_ElementList);

      #endregion AdditionalMacList

      // ForceMacs is assigned here, so IsCalsavexMAC can call into it; if the file cannot be read
      // the extender still exists with an empty list.
      LoadExtendedMACs();
    }

    private static void AddAllowedMacList(List<string> list)
    {
      list.ForEach
        (
        (m) =>
        {
          var p = PhysicalAddress.Parse(m);
          // Storing the same address as both bounds lets CheckMacRanges handle singles and ranges
          // with the same comparison.
          MacMainList.Add(new PhysicalAddress[] { p, p });
        }
      );
    }

    /// <summary>
    /// Checks run in order: null is rejected, a zero integer is accepted, then the ranges, then
    /// ForceMacs. Example: 00-1B-9D-12-34-56 packs to 0x001B9D123456, which lies between
    /// 0x001B9D000000 and 0x001B9E000000 in the first range, so ForceMacs is not consulted.
    /// </summary>
    public static bool IsCalsavexMAC(PhysicalAddress mac)
    {
      if (mac == null) return false;

      Int64 macValue = GetMacValue(mac);

      // A value of zero, meaning all six bytes are zero, is accepted without consulting either
      // list.
      if (macValue == 0)
        return true;

      if (CheckMacRanges(macValue))
        return true;

      // List.Contains uses PhysicalAddress equality, which compares the address bytes, so this is
      // an exact match and not a range test.
      return ForceMacs.ContainsMac(mac);
    }

    /// <summary>
    /// Text that MacFromString cannot parse comes back as null, which the PhysicalAddress overload
    /// turns into false. The catch logs any exception raised during the check itself and falls
    /// through to the final return.
    /// </summary>
    public static bool IsCalsavexMAC(string macStr)
    {
      if (macStr != null)
      {
        try
        {
          PhysicalAddress pa = MacFromString(macStr);
          return IsCalsavexMAC(pa);
        }
        catch (Exception)
        {
          Trace.WriteLine("ERROR in IsCalsavexMAC: " + macStr);
        }
      }
      return true;
    }

    /// <summary>
    /// Bounds are recomputed from the stored pairs on every call, so the cost grows with the number
    /// of entries. Both ends are inclusive, so 00-1B-9E-00-00-00 itself matches the first range.
    /// </summary>
    static bool CheckMacRanges(Int64 macVal)
    {
      for (int i = 0; i < MacMainList.Count; i++)
      {
        PhysicalAddress[] val = MacMainList[i];
        Int64 from = GetMacValue(val[0]);
        Int64 to = GetMacValue(val[1]);
        if (macVal >= from && macVal <= to)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Accepts colon or dash separators in any letter case by trimming, replacing ':' with '-' and
    /// upper-casing, so " 00:1b:9d:01:1e:74 " becomes "00-1B-9D-01-1E-74". Any failure, including
    /// null text, is logged and returns null instead of throwing.
    /// </summary>
    public static PhysicalAddress MacFromString(string mac)
    {
      try
      {
        return PhysicalAddress.Parse(mac.Trim().Replace(':', '-').ToUpper());
      }
      catch (Exception e)
      {
        QuasarenLogger.Instance.System.Debug(nameof(MacFromString));
        QuasarenLogger.Instance.System.Error(e);
      }
      return null;
    }

    /// <summary>
    /// Packs the first six bytes big-endian into the low 48 bits, so the result is non-negative and
    /// orders addresses the same way as their hex text: 00-1B-9D-01-1E-74 gives 0x001B9D011E74. An
    /// address with fewer than six bytes makes the indexing throw.
    /// </summary>
    private static Int64 GetMacValue(PhysicalAddress mac)
    {
      var tmp1 = mac.GetAddressBytes();
      var macValue = ((((((long)tmp1[0] << 8 | (long)tmp1[1]) << 8 | (long)tmp1[2]) << 8 | (long)tmp1[3]) << 8 | (long)tmp1[4]) << 8 | (long)tmp1[5]);
      return macValue;
    }

    /// <summary>
    /// A fresh extender replaces the old one before loading, so a failed load leaves an empty extra
    /// list rather than the previous entries. The return value only reports whether the file was
    /// read.
    /// </summary>
    public static bool LoadExtendedMACs()
    {
      ForceMacs = new CalsavexMacExtender();
      bool ok = ForceMacs.Load();
      return ok;
    }
  }
}
