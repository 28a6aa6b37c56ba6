/*
 * Describes one inclusive IP address range, kept as begin and end strings that are parsed again on
 * every check. IsAddresExistInRange parses both bounds and unwraps IPv4-mapped IPv6 addresses. It
 * rejects mixed address families, then compares IPv4 as 32-bit numbers and IPv6 byte by byte. A
 * bound that fails to parse makes the range match nothing.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Quasaren.Net.Firewall.Configure;

[Serializable]
public class IpRange
{
    private bool enabled;
    private string description = "";

    public string Description
    {
        get => description;
        set => description = value;
    }

    
    public bool Enabled
    {
        get => enabled;
        set => enabled = value;
    }

    string beginAddress;
        
    public string BeginAddress
    {
        get => beginAddress;
        set => beginAddress = value;
    }

    /// <summary>
    /// A failed parse yields the shared IPAddress.None instance, which IsAddresExistInRange detects
    /// by reference.
    /// </summary>
    public IPAddress GetBeginAddress()
    {
        try
        {
            return IPAddress.Parse(beginAddress);
        }
        catch
        { }
        return IPAddress.None;
    }

    string endAddress;
    public string EndAddress
    {
        get => endAddress; 
        set => endAddress = value;
    }

    public IPAddress GetEndAddress()
    {
        try
        {
            return IPAddress.Parse(endAddress);
        }
        catch
        { }
        return IPAddress.None;
    }

    static UInt32 IPAddressToLong(IPAddress testAddres)
    {
        byte[] IPAddByte = testAddres.GetAddressBytes();
        return ((((UInt32)IPAddByte[0]) << 24)) +
               ((((UInt32)IPAddByte[1]) << 16)) +
               ((((UInt32)IPAddByte[2]) << 8)) +
               (IPAddByte[3]);
    }

    private static IPAddress ToComparable(IPAddress address) =>
        address.IsIPv4MappedToIPv6 ? address.MapToIPv4() : address;

    /// <summary>
    /// Lexicographic order of network-order bytes equals numeric order; both arrays come from the
    /// same family, so their lengths match.
    /// </summary>
    private static int CompareBytes(byte[] a, byte[] b)
    {
        for (int i = 0; i < a.Length; i++)
        {
            if (a[i] != b[i])
            {
                return a[i].CompareTo(b[i]);
            }
        }
        return 0;
    }

    public bool IsAddresExistInRange(IPAddress testAddres)
    {
        IPAddress beginIpAdd = GetBeginAddress();

        if (beginIpAdd == IPAddress.None)
        {
            return false;
        }

        IPAddress endIpAdd = GetEndAddress();

        if (endIpAdd == IPAddress.None)
        {
            return false;
        }

        testAddres = ToComparable(testAddres);
        beginIpAdd = ToComparable(beginIpAdd);
        endIpAdd = ToComparable(endIpAdd);

        // An IPv6 client never matches an IPv4 range, and the reverse.
        if (testAddres.AddressFamily != beginIpAdd.AddressFamily ||
            testAddres.AddressFamily != endIpAdd.AddressFamily)
        {
            return false;
        }

        if (testAddres.AddressFamily == AddressFamily.InterNetworkV6)
        {
            byte[] testBytes = testAddres.GetAddressBytes();
            return CompareBytes(beginIpAdd.GetAddressBytes(), testBytes) <= 0 &&
                   CompareBytes(testBytes, endIpAdd.GetAddressBytes()) <= 0;
        }

        UInt32 addres = IPAddressToLong(testAddres);
        UInt32 begin = IPAddressToLong(beginIpAdd);
        UInt32 end = IPAddressToLong(endIpAdd);

        // Both bounds are inclusive; when begin exceeds end, no address matches.
        if (begin > addres)
        {
            return false;
        }

        if (end < addres)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Description is ignored; two ranges are equal when their bounds and enabled flags match.
    /// </summary>
    public override bool Equals(object obj)
    {
        var o = (IpRange)obj;
            
        bool b = true;

        if(beginAddress != o.beginAddress)
        {
            b = false;
        }

        if (enabled != o.enabled)
        {
            b = false;
        }

        if(endAddress != o.endAddress)
        {
            b = false;
        }
        return b;
    }
}
