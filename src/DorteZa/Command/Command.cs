using System;

namespace DorteZa.Command
{
    /// <summary>
    /// One message of the QUASAREN server protocol: its type (question or answer), the parameter it
    /// is about, and the value. QuasarenDeviceSession writes it to the socket with the session's
    /// serializer (BSON first); object values keep their type name, so the reader gets the same
    /// class back. A reply takes the Id of the command it answers.
    /// </summary>
    [Serializable]
    public class Command
    {
        private CommandType commandType = CommandType.Null;
        private CommandParameters parameter = CommandParameters.Null;
        private object parameterValue = null;

        public Command()
        {
        }

        public Command(CommandType ct, CommandParameters cp)
        {
            commandType = ct;
            parameter = cp;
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

        public static Command CreateQuestion(CommandParameters Parameters, object PValue = null)
        {
            return new Command(CommandType.Question, Parameters) { ParameterValue = PValue };
        }

        public static Command CreateAnswer(CommandParameters Parameters, object PValue = null)
        {
            return new Command(CommandType.Answer, Parameters) { ParameterValue = PValue };
        }

        public override string ToString()
        {
            return $"{CommandType} {Parameter} {ParameterValue?.GetType().Name}";
        }
    }
}
