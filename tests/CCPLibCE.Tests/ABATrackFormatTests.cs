using Nautilus.CCPLib;
using Xunit;

namespace CCPLibCE.Tests
{
	public class ABATrackFormatTests
	{
		[Fact]
		public void BankCardReadsBothTracks()
		{
			BankCard card = new BankCard();

			Assert.True(card.ExtractInfo("%B4111111111111111^DOE/JOHN^2812101123456?;4111111111111111=28121011234567?"));
			Assert.True(card.IATAData.Valid);
			Assert.Equal("4111111111111111", card.IATAData.PAN.ToString());
			Assert.Equal("JOHN", card.IATAData.FirstName);
			Assert.Equal("123456", card.IATAData.DiscretionaryData);
			Assert.True(card.ABAData.Valid);
			Assert.Equal("4111111111111111", card.ABAData.PAN.ToString());
			Assert.Equal("12", card.ABAData.ExpiryMonth);
			Assert.Equal("28", card.ABAData.ExpiryYear);
			Assert.Equal("101", card.ABAData.ServiceCode);
			Assert.Equal("1234567", card.ABAData.DiscretionaryData);
		}

		[Fact]
		public void ExtractInfoReadsCountryCodeAndMissingDate()
		{
			ABATrackFormat track = new ABATrackFormat();

			Assert.True(track.ExtractInfo("5901234567890128=840260110188"));
			Assert.Equal("840", track.CountryCode);
			Assert.Equal("01", track.ExpiryMonth);
			Assert.Equal("26", track.ExpiryYear);
			Assert.Equal("101", track.ServiceCode);
			Assert.Equal("88", track.DiscretionaryData);

			Assert.True(track.ExtractInfo("4111111111111111==101456"));
			Assert.False(track.IsDateValid);
			Assert.Equal("101", track.ServiceCode);
			Assert.Equal("456", track.DiscretionaryData);
		}
	}
}
