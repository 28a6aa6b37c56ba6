/*
 * Holds one protocol message: a command type, a parameter code, an untyped value and a numeric Id.
 * PlaybackSession serializes instances into outgoing frames and deserializes incoming frames into
 * them before handing them to the handler.
 */
using System;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command
{
    [Serializable]
    public class Command
    {
        private CommandType commandType = CommandType.Null;
        private CommandParameters parameter = CommandParameters.Null;
        private object parameterValue = null;
        
        public Command()
        {
        }

        public Command(CommandType ct, CommandParameters cp, object obj)
        {
            commandType = ct;
            parameter = cp;
            parameterValue = obj;
        }

        public CommandType CommandType
        {
            get { return commandType; }
            set { commandType = value; }
        }

        public CommandParameters Parameter
        {
            get { return parameter; }
            set { parameter = value; }
        }

        public object ParameterValue
        {
            get { return parameterValue; }
            set { parameterValue = value; }
        }

        public long Id { get; set; }

        /// <summary>
        /// Sets only Parameter and ParameterValue; CommandType keeps its default, Null.
        /// </summary>
        public static Command CreateAnswer(CommandParameters Parameters, object PValue = null)
        {
            var command = new Command
            {
                Parameter = Parameters,
                ParameterValue = PValue
            };
            return command;
        }

        public override string ToString()
        {
            // Shows the value's runtime type name rather than the value itself; a null value
            // leaves that part empty.
            return $"{CommandType} {Parameter} {ParameterValue?.GetType().Name}";
        }
    }
}
