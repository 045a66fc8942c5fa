/*
 * Checks that each of the three resource string tables returns its expected English text for one
 * key.
 */
using Welletec.Polynom.Login.Resources;
using Xunit;

namespace Welletec.Polynom.Login.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void EachStringTableGivesItsText()
        {
            Assert.Equal("Storage name is not specified.", ErrorStrings.Login_StorageNameIsEmpty);
            Assert.Equal("No setting", InfoStrings.Login_DefaultDisplayName);
            Assert.Equal("<Back", UiStrings.Login_Back);
        }
    }
}
