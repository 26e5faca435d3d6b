using DropOff_EDI_Connect;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Models;
using NLog;
using NLog.Config;
using NLog.Targets;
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

        [Fact]
        public void GetConsignmentWhileTheServerIsDownGivesNoResultAndLogsTheFailedCall()
        {
            var failures = new MemoryTarget { Layout = "${message}" };
            // Collects only Error entries from ApiExtension's logger, so the assertion sees the
            // failed call and nothing else.
            var rule = new LoggingRule(typeof(ApiExtension).FullName, LogLevel.Error, failures);
            LogManager.Configuration.LoggingRules.Add(rule);
            LogManager.ReconfigExistingLoggers();
            try
            {
                using (new TempWorkingDirectory())
                using (var config = new clsConfigHelper())
                {
                    using (new BackendStandIn())
                        MasterData.sApiServerless = config.ReadApiServerless();

                    Assert.Null("BKK0000000101".GetConsignment(false));
                    Assert.Contains(failures.Logs, l => l.StartsWith("Error urlApi: " + MasterData.sApiServerless.urlApi + "/DropOff/GetConsignment/BKK0000000101"));
                }
            }
            finally
            {
                // Removed even when an assertion fails, so the memory target stops catching errors
                // from later tests.
                LogManager.Configuration.LoggingRules.Remove(rule);
                LogManager.ReconfigExistingLoggers();
            }
        }
    }
}
