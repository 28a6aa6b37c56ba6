using Google.Protobuf;
using GrpcServer;
using Xunit;

namespace Quasaren.Tests.Grpc
{
    /// <summary>
    /// The licensing-info response of the licensing gRPC service (TestLicensingInfoGenericResponseGrpc):
    /// written to the wire and parsed back, and shown through its descriptor.
    /// </summary>
    public class LicensingResponseTests
    {
        [Fact]
        public void AResponseWrittenToTheWireIsParsedBackWhole()
        {
            var response = new TestLicensingInfoGenericResponseGrpc
            {
                IsRegistered = true,
                InstallerData = new InstallerDataGrpc(),
                ObjectUserData = new ObjectUserDataGrpc()
            };
            response.Licenses.Add("VSS-16");
            response.Licenses.Add("");

            TestLicensingInfoGenericResponseGrpc read = TestLicensingInfoGenericResponseGrpc.Parser.ParseFrom(response.ToByteArray());

            Assert.Equal(response, read);
            Assert.Equal(new[] { "VSS-16", "" }, read.Licenses);
            Assert.NotNull(read.InstallerData);
            Assert.Equal("{ \"isRegistered\": true, \"installerData\": { }, \"objectUserData\": { }, \"licenses\": [ \"VSS-16\", \"\" ] }", read.ToString());
        }
    }
}
