/*
 * Checks ServiceItemVm.IconCode for three kinds of entry, each with UsedBy false and true, giving
 * codes 0 to 5. The configured entry is the odd case: unused gives 5 and used gives 4, the reverse
 * of the other two kinds.
 */
using System;
using System.Text;
using Welletec.Polynom.Common.Hashes;
using Welletec.Polynom.Login.ViewModels;
using Welletec.Polynom.Tools.Config;
using Xunit;

namespace Welletec.Polynom.Login.Tests
{
    public class ServiceItemVmTests
    {
        [Theory]
        [InlineData("local", false, 0)]
        [InlineData("local", true, 1)]
        [InlineData("manual", false, 2)]
        [InlineData("manual", true, 3)]
        [InlineData("configured", true, 4)]
        [InlineData("configured", false, 5)]
        public void IconCodeFollowsTheKindOfEntryAndItsUse(string kind, bool usedBy, int iconCode)
        {
            ServiceItemVm item;
            if (kind == "manual")
            {
                // The two-string constructor builds a hand-entered item from a host and a port,
                // with no ServiceConnection.
                item = new ServiceItemVm("manual-server", "18470");
            }
            else
            {
                // The loopback address makes the local case, and any other host name makes the
                // configured one.
                string address = kind == "local" ? "127.0.0.1" : "polynom-server";
                item = new ServiceItemVm(new ServiceConnection
                {
                    Id = FastMd5.CalculateToGuid(Encoding.ASCII.GetBytes(address)),
                    Address = address,
                    Port = "18470"
                });
            }

            item.UsedBy = usedBy;

            Assert.Equal(iconCode, item.IconCode);
        }
    }
}
