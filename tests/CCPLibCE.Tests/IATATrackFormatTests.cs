using Nautilus.CCPLib;
using Xunit;

namespace CCPLibCE.Tests
{
	public class IATATrackFormatTests
	{
		[Fact]
		public void ExtractInfoReadsTrack1()
		{
			IATATrackFormat track = new IATATrackFormat();

			Assert.True(track.ExtractInfo("B5901234567890128^840DOE/JANE^2601101999"));
			Assert.Equal("JANE", track.FirstName);
			Assert.Equal("DOE", track.Surname);
			Assert.Equal("840", track.CountryCode);
			Assert.True(track.IsDateValid);
			Assert.Equal("01", track.ExpiryMonth);
			Assert.Equal("26", track.ExpiryYear);
			Assert.Equal("101", track.ServiceCode);
			Assert.Equal("999", track.DiscretionaryData);
		}

		[Fact]
		public void ExtractInfoHandlesBadOrMissingDatesAndFormat()
		{
			IATATrackFormat track = new IATATrackFormat();

			Assert.True(track.ExtractInfo("B5901234567890128^840DOE/JANE^2613101999"));
			Assert.False(track.IsDateValid);
			Assert.Equal("", track.ExpiryMonth);
			Assert.Equal("", track.ExpiryYear);

			Assert.True(track.ExtractInfo("B4111111111111111^DOE/JOHN^^101123"));
			Assert.True(track.Valid);
			Assert.False(track.IsDateValid);
			Assert.Equal("101", track.ServiceCode);

			Assert.False(track.ExtractInfo("A4111111111111111^DOE/JOHN^2812101123"));
			Assert.False(track.Valid);
		}
	}
}
