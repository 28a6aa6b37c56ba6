/*
 * An RTSP header whose body is a count line followed by one configuration command per line. Parse
 * reads the count, turns each following line into a config through CfgCreator.CreateConfig, and
 * succeeds only if the number collected matches the count. The two string methods write the header
 * back in the same shape, one using each config's GetAllValues and the other its ToString.
 * FindConfig lets callers pick a parsed config by its exact type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Quasaren.Net.TorreTo.Rtsp;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    public class HdrCmdCount : GenericHeader
    {
        List<IZenvolinConfig> commands = new List<IZenvolinConfig>();

        public HdrCmdCount()
        {
        }

        public int Count
        {
            get
            {
                return this.Commands.Count;
            }
        }

        public List<IZenvolinConfig> Commands
        {
            get
            {
                // The list is created on first use if absent, so Commands never returns null.
                if (commands == null)
                {
                    commands = new List<IZenvolinConfig>();
                }
                return commands;
            }
        }

        /// <summary>
        /// Matches the runtime type exactly, so a subclass of t is not found; returns the first
        /// match, or null if there is none.
        /// </summary>
        public IZenvolinConfig FindConfig(Type t)
        {
            foreach (IZenvolinConfig tmp in commands)
            {
                if (tmp.GetType() == t)
                    return tmp;
            }
            return null;
        }

        /// <summary>
        /// Lines that CfgCreator cannot turn into a config are skipped and not counted, so they
        /// make the count check fail. Configs already in the list before the call also count toward
        /// the total. When the result is false, the configs parsed so far stay in Commands.
        /// </summary>
        public override bool Parse(string line)
        {
            int index = 0;
            int count = 0;

            string tmpLine = ParserHelper.NextStringByToken(line, ref index, ParserHelper.LineFeed);
            tmpLine = ParserHelper.StripStringFromTerminationCharacters(tmpLine);

            if (string.IsNullOrEmpty(tmpLine))
            {
                return false;
            }
            else if (!int.TryParse(tmpLine, out count))
            {
                return false;
            }
            else
            {
                while (index < line.Length)
                {
                    string cmdLine = ParserHelper.NextStringByToken(line, ref index, ParserHelper.LineFeed);
                    IZenvolinConfig cfg = CfgCreator.CreateConfig(cmdLine);
                    if (cfg != null)
                    {
                        this.Commands.Add(cfg);
                    }
                }

                // For a count of 2 followed by three recognized lines, three configs are added and
                // the method returns false.
                if (count == this.Commands.Count)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Uses the same layout as ToString, but each config contributes GetAllValues instead of
        /// its ToString. An empty header yields an empty string rather than a count of zero.
        /// </summary>
        public string ToStringWithValues()
        {
            if (this.Count == 0)
            {
                return "";
            }

            StringBuilder result = new StringBuilder();
            result.Append(string.Format("CmdCount: {0}{1}", this.Count, ParserHelper.CarriageReturnLineFeed));
            foreach (IZenvolinConfig config in this.Commands)
            {
                result.Append(string.Format("{0}{1}", config.GetAllValues(), ParserHelper.CarriageReturnLineFeed));
            }
            return result.ToString();
        }

        public override String ToString()
        {
            if (this.Count == 0)
            {
                return "";
            }

            StringBuilder result = new StringBuilder();
            result.Append(string.Format("CmdCount: {0}{1}", this.Count, ParserHelper.CarriageReturnLineFeed));
            foreach (IZenvolinConfig config in this.Commands)
            {
                result.Append(string.Format("{0}{1}", config.ToString(), ParserHelper.CarriageReturnLineFeed));
            }
            return result.ToString();
        }
    }
}
