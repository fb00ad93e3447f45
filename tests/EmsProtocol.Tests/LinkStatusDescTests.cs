/*
 * Checks that Description gives each of the five link states its display text.
 */
using Dashboard;
using Xunit;

namespace EmsProtocol.Tests
{
    public class LinkStatusDescTests
    {
        [Theory]
        [InlineData(eEcuLinkStatus.Disconnected, "Disconnected")]
        [InlineData(eEcuLinkStatus.Connecting, "Connecting")]
        [InlineData(eEcuLinkStatus.Searching, "Searching")]
        [InlineData(eEcuLinkStatus.Loading, "Loading")]
        [InlineData(eEcuLinkStatus.Connected, "Connected")]
        public void DescriptionIsTheResourceText(eEcuLinkStatus status, string text)
        {
            // Description is called as an extension method on the enum value.
            Assert.Equal(text, status.Description());
        }
    }
}
