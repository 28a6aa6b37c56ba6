/*
 * Builds and reads one text line of a device config command: a GET or SET word followed by entries
 * that a subclass's MakeRequest lays out from format strings and a flags value of type T. Get
 * requests use name-only formats; set requests and printouts use name=value formats. Building a
 * request also records its command type and flags, so ToString later rebuilds the same kind of
 * line. Parse only reads the command word and config name.
 */
using System;
using System.Text;

using Quasaren.Net.TorreTo.Rtsp;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    public enum CommandType
    {
        Get = 0,
        Set
    }

    public interface IZenvolinConfig
    {
        CommandType CmdType { get; set; }
        string ConfigName { get; }
        string RequestGet();
        string RequestSet();
        string GetAllValues();
        bool Parse(string text);
    }

    public abstract class ZenvolinConfig<T> : CfgCreator, IZenvolinConfig where T : struct
    {
        private CommandType cmdType = CommandType.Get;
        private string configName;
        private T flags;

        public T Flags
        {
            get { return flags; }
            protected set { flags = value; }            
        }

        public CommandType CmdType
        {
            get { return cmdType; }
            set { cmdType = value; }
        }

        public string ConfigName
        {
            get { return configName; }
        }

        /// <summary>
        /// Receives one format for string entries and one for integer entries ({0} the name, {1}
        /// the value) plus the flags to include; callers put the GET or SET word in front of the
        /// result.
        /// </summary>
        abstract protected StringBuilder MakeRequest(string strSetString, string strSetInt, T flags);

        public virtual string RequestGet()
        {
            return MakeGetRequest(Flags);
        }

        public virtual string RequestSet()
        {
            return MakeSetRequest(Flags);
        }

        public virtual T GetFlagsAll()
        {
            if (typeof(T).IsEnum)
            {
                // The unboxing cast needs an enum whose underlying type is int; Int32.MaxValue has
                // every bit but the sign bit set, turning on all flags below bit 31.
                return (T)((object)Int32.MaxValue); 
            }
            else
            { 
                return default(T);
            }
        }

        public virtual T GetZeroFlag()
        {
            if (typeof(T).IsEnum)
            {
                return (T)((object)0);
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// A get for all values passes the zero flag, while a set for all passes every flag; what
        /// zero selects is up to MakeRequest.
        /// </summary>
        public string MakeGetRequestAll()
        {
            return MakeGetRequest(GetZeroFlag());
        }

        public string MakeSetRequestAll()
        {            
            return MakeSetRequest(GetFlagsAll());
        }

        public virtual string MakeGetRequest(T flags)
        {
            // Side effect: CmdType and Flags now describe this request, which is what ToString
            // rebuilds from.
            CmdType = CommandType.Get;        
            Flags = flags;

            string strSetString = ", {0}.s";
            string strSetInt = ", {0}.i";

            StringBuilder sb = MakeRequest(strSetString, strSetInt, flags);
            sb.Insert(0, "GET ");                        

            return sb.ToString();            
        }

        public virtual string MakeSetRequest(T flags)
        {
            CmdType = CommandType.Set;            
            Flags = flags;

            string strSetString = ", {0}.s=\"{1}\"";
            string strSetInt = ", {0}.i={1}";

            StringBuilder sb = MakeRequest(strSetString, strSetInt, flags);
            sb.Insert(0, "SET ");            

            return sb.ToString();            
        }

        public string PrintValues(T flags)
        {
            // Flags is swapped only for the MakeRequest call and then restored, and CmdType is
            // left alone, so printing never changes what ToString returns; the prefix follows the
            // current CmdType even though the entries carry values.
            T oldFlags = Flags;
            Flags = flags;

            string strSetString = ", {0}.s=\"{1}\"";
            string strSetInt = ", {0}.i={1}";            

            StringBuilder sb = MakeRequest(strSetString, strSetInt, flags);
            Flags = oldFlags;

            if (CmdType == CommandType.Set)
                sb.Insert(0, "SET ");
            else
                sb.Insert(0, "GET ");

            return sb.ToString();
        }

        public string PrintAllValues()
        {
            return PrintValues(GetFlagsAll());            
        }

        public virtual bool Parse(string text)
        {
            int pos = 0;

            // Case-sensitive: "SET AUDIO_IN ..." gives Set and configName AUDIO_IN, while "set
            // ..." returns false; cmdType is already updated when a missing name then makes it
            // fail.
            string str = ParserHelper.NextStringByToken(text, ref pos, " ");
            if (str == "GET")
                cmdType = CommandType.Get;
            else if (str == "SET")
                cmdType = CommandType.Set;
            else
                return false;

            configName = ParserHelper.NextStringByToken(text, ref pos, " ");
            if (string.IsNullOrEmpty(configName))
                return false;

            return true;
        }

        /// <summary>
        /// Name=value entries for the stored flags, with no GET or SET word and no change to
        /// CmdType.
        /// </summary>
        public string GetAllValues()
        {
            Flags = flags;            

            string strSetString = ", {0}.s=\"{1}\"";
            string strSetInt = ", {0}.i={1}";
            
            StringBuilder sb = MakeRequest(strSetString, strSetInt, flags);

            return sb.ToString();
        }



        public override string ToString()
        {
            switch (CmdType)
            {
                case CommandType.Get:
                    return RequestGet();                    
                case CommandType.Set:
                    return RequestSet();                                
                default:                    
                    // Reached only for a CommandType value outside Get and Set.
                    return "";
            }
        }       
    }
}
