using Nautilus.CCPLib;
using Xunit;

namespace CCPLibCE.Tests
{
	public class PrimaryAccountNumberTests
	{
		[Fact]
		public void ExtractDataSplitsTheNumberAndChecksLuhn()
		{
			PrimaryAccountNumber pan = new PrimaryAccountNumber();

			Assert.True(pan.ExtractData("5901234567890128"));
			Assert.Equal("5901234567890128", pan.ToString());
			Assert.Equal("59", pan.MajorIndustryIdentifier);
			Assert.Equal("0123", pan.IssuerIdentifier);
			Assert.Equal("590123", pan.IssuerIdentifierNumber);
			Assert.Equal("456789012", pan.IndividualAccountIdentifier);
			Assert.Equal("", pan.CountryCode);

			Assert.True(pan.ExtractData("9840123456789010"));
			Assert.Equal("9", pan.MajorIndustryIdentifier);
			Assert.Equal("840", pan.CountryCode);

			Assert.False(pan.ExtractData("4111111111111112"));
			Assert.False(pan.Valid);
			Assert.Equal("", pan.ToString());
		}
	}
}
