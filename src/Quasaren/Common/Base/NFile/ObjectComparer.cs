/*
 * Decides whether two objects, or two lists item by item, differ by serializing them with
 * BinaryFormatter and comparing the resulting bytes. Both methods return true for different and
 * false for the same. Any exception during the comparison, such as a type that cannot be
 * serialized, is treated as a difference. Equality therefore means an identical serialized form,
 * not reference identity or an Equals override.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Quasaren.Common.Base.NFile
{
    public static class ObjectComparer
    {
        public static bool CurrentListIsDifferentThenOrginal<T>(T OrginalList, T CurrentList)
            where T : System.Collections.IList
        {
            using (MemoryStream exportStream = new MemoryStream())
            {
                using (MemoryStream orginalStream = new MemoryStream())
                {
                    try
                    {
                        // A count mismatch returns true at once, and two empty lists return false.
                        // A null list throws on Count inside the try, so it also yields true.
                        if (CurrentList.Count == OrginalList.Count)
                        {
                            //porovnanie serializovanych objektov

                            byte[] exportArr = null;
                            byte[] orginalArr = null;

                            BinaryFormatter exportFormatter = new BinaryFormatter();

                            for (int i = 0; i < OrginalList.Count; i++)
                            {
                                // The streams are never reset, so each ToArray holds every item
                                // serialized so far, and each pass checks the earlier items again.
                                // The first difference in length or in any byte returns true.
                                exportFormatter.Serialize(exportStream, CurrentList[i]);
                                exportFormatter.Serialize(orginalStream, OrginalList[i]);
                                exportArr = exportStream.ToArray();
                                orginalArr = orginalStream.ToArray();

                                if (exportArr.Length == orginalArr.Length)
                                {
                                    for (int j = 0; j < exportArr.Length; j++)
                                        if (exportArr[j] != orginalArr[j])
                                            return true;
                                }
                                else
                                    return true;
                            }
                        }
                        else
                            return true;
                    }
                    catch
                    {
                        return true;
                    }

                    return false;
                }
            }
        }

        public static bool CurrentObjectIsDifferentThenOrginal<T>(T Orginal, T Current)
        {
            using (MemoryStream StreamCurrent = new MemoryStream())
            {
                using (MemoryStream StreamOrginal = new MemoryStream())
                {
                    try
                    {
                        byte[] CurrentArr = null;
                        byte[] OrginalArr = null;

                        BinaryFormatter FormatterCurrent = new BinaryFormatter();

                        // One formatter writes Current and Orginal into separate streams. The
                        // arrays are then compared first by length and then byte by byte.
                        FormatterCurrent.Serialize(StreamCurrent, Current);
                        FormatterCurrent.Serialize(StreamOrginal, Orginal);
                        CurrentArr = StreamCurrent.ToArray();
                        OrginalArr = StreamOrginal.ToArray();

                        if (CurrentArr.Length == OrginalArr.Length)
                        {
                            for (int j = 0; j < CurrentArr.Length; j++)
                                if (CurrentArr[j] != OrginalArr[j])
                                    return true;
                        }
                        else
                            return true;
                    }
                    catch
                    {
                        return true;
                    }

                    return false;
                }
            }
        }
    }
}
