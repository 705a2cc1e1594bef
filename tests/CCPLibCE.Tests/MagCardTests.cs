using Nautilus.CCPLib;
using Xunit;

namespace CCPLibCE.Tests
{
	public class MagCardTests
	{
		[Fact]
		public void ExtractInfoSplitsTheDumpIntoTracks()
		{
			MagCard card = new MagCard();

			Assert.True(card.ExtractInfo("---BEGIN---%B4111111111111111^DOE/JOHN^2812101?\r\n;4111111111111111=2812101?\n;011234567890?\n----END----"));
			Assert.Equal("B4111111111111111^DOE/JOHN^2812101", card.Track1);
			Assert.Equal("4111111111111111=2812101", card.Track2);
			Assert.Equal("011234567890", card.Track3);
			Assert.True(card.Track1IsPresent && card.Track2IsPresent && card.Track3IsPresent);
			Assert.Equal("%B4111111111111111^DOE/JOHN^2812101?;4111111111111111=2812101?;011234567890?", card.ToString());

			Assert.True(card.ExtractInfo(";4111111111111111=2812101?\n;011234567890?"));
			Assert.False(card.Track1IsPresent);
			Assert.Equal("4111111111111111=2812101", card.Track2);
			Assert.Equal("011234567890", card.Track3);

			Assert.False(card.ExtractInfo("no sentinel here"));
		}
	}
}
