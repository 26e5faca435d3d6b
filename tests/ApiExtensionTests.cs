using DropOff_EDI_Connect;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Models;
using Xunit;

namespace DropOff.Tests
{
    public class ApiExtensionTests
    {
        [Fact]
        public void GetConsignmentOfAConsignmentNeverCreatedAnswersNotFound()
        {
            using (new TempWorkingDirectory())
            using (new BackendStandIn())
            using (var config = new clsConfigHelper())
            {
                MasterData.sApiServerless = config.ReadApiServerless();

                var result = "BKK0000000101".GetConsignment(false);

                Assert.Equal("403", result.status.statusCode);
                Assert.Null(result.shipmentDropOff);
            }
        }
    }
}
