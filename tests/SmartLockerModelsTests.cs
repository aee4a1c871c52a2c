/*
 * Checks how unique codes are built from the tag parts, both through Utils.GetUniqueCode and on
 * the Item and TagData models.
 */
using Elvalin.Kiosk.SmartLocker.Models.Common;
using Elvalin.Kiosk.SmartLocker.Models.Database;
using Elvalin.Kiosk.SmartLocker.Models.Requests;
using Xunit;

namespace Elvalin.Kiosk.Tests
{
    public class SmartLockerModelsTests
    {
        [Fact]
        public void UniqueCodeJoinsTheNonEmptyParts()
        {
            // The empty middle part is skipped, so no double separator appears.
            Assert.Equal("A1|U", Utils.GetUniqueCode("A1", "", "U"));
            // When every part is null or empty the code is an empty string.
            Assert.Equal("", Utils.GetUniqueCode(null, "", null));
            Assert.Equal("E1|T1|U1", new Item { Uid = "E1", Tid = "T1", User = "U1" }.GetUniqueCode());
            // TagData has no Tid set here, so its code has only the EPC and the user bank.
            Assert.Equal("E1|U1", new TagData { Epc = "E1", UserBank = "U1" }.GetUniqueCode());
        }
    }
}
