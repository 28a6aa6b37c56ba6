using Quasaren.Common.Base;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command;
using Seldelor.Utilities.Serializers;
using Xunit;

namespace Quasaren.Tests.SeldelorUtilities
{
    public class SerializerTests
    {
        private static Command DatesAnswer() =>
            new Command(CommandType.Null, CommandParameters.Null, new List<DateTimeAndCount> { new DateTimeAndCount(new DateTime(2024, 5, 6, 7, 8, 9)) }) { Id = 42 };

        // The playback client reads "cmd.ParameterValue as List<DateTimeAndCount>": the object-typed
        // value has to come back as that class, not as a bare JSON/BSON object.
        [Theory]
        [InlineData(SerializationMethod.Json)]
        [InlineData(SerializationMethod.Bson)]
        public void CommandValueComesBackWithItsType(SerializationMethod method)
        {
            var serializer = new Serializer(method);
            var ms = new MemoryStream(serializer.SerializeToArray(DatesAnswer()));

            var cmd = serializer.Deserialize<Command>(ms, false);

            var dates = Assert.IsType<List<DateTimeAndCount>>(cmd.ParameterValue);
            Assert.Equal(new DateTime(2024, 5, 6), dates[0].Stamp);
            Assert.Equal(42, cmd.Id);
        }

        // The device session reads command after command from one stream: each read must stop at
        // the end of its own command.
        [Fact]
        public void BsonCommandsAreReadOneAfterAnotherFromOneStream()
        {
            var serializer = new Serializer(SerializationMethod.BSON);
            var ms = new MemoryStream();
            serializer.Serialize(ms, new Command { Id = 1 });
            serializer.Serialize(ms, new Command { Id = 2 });
            ms.Position = 0;

            Assert.Equal(1, serializer.Deserialize<Command>(ms, false).Id);
            Assert.Equal(2, serializer.Deserialize<Command>(ms, false).Id);
        }

        // Schedules are imported with the untyped Deserialize of the binary format.
        [Fact]
        public void BinaryReadsBackWithoutTheType()
        {
            using (var serializer = new Serializer(SerializationMethod.Binary))
            {
                var ms = new MemoryStream();
                serializer.Serialize(ms, DatesAnswer());
                ms.Position = 0;

                var cmd = serializer.Deserialize(ms) as Command;

                Assert.Equal(42, cmd.Id);
                Assert.IsType<List<DateTimeAndCount>>(cmd.ParameterValue);
            }
        }

        // Device answers may name an encoding other than the one the text came in.
        [Fact]
        public void XmlStringIsRead()
        {
            var serializer = new Serializer(SerializationMethod.Xml);
            string xml = "<?xml version=\"1.0\" encoding=\"GB2312\"?><DateTimeAndCount><Stamp>2024-01-02T00:00:00</Stamp><Count>7</Count></DateTimeAndCount>";

            var read = serializer.DeserializeFromString<DateTimeAndCount>(xml);

            Assert.Equal(new DateTime(2024, 1, 2), read.Stamp);
            Assert.Equal(7, read.Count);
        }

        [Fact]
        public void AsapCommandRoundTrip()
        {
            var serializer = new Serializer(SerializationMethod.ASAP);
            var ms = new MemoryStream(serializer.SerializeToArray(new Command(CommandType.Null, CommandParameters.Null, "name") { Id = 5 }));

            var cmd = serializer.Deserialize<Command>(ms, true);

            Assert.Equal(5, cmd.Id);
            Assert.Equal("name", cmd.ParameterValue);
            Assert.False(ms.CanRead);
        }
    }
}
