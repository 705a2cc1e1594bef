using System;
using System.Text.RegularExpressions;

namespace Nautilus.CCPLib
{
	/// <summary>
	/// Extracts Primary account number as well as the discretionary data from magnetic stripe track1 as per IATA format
	/// </summary>
	public class IATATrackFormat
	{
		private PrimaryAccountNumber _PAN;
		private string _CC;            //Country Code 
		private string _FirstName;     //First Name
		private string _Surname;       //Surname
		private string _expMonth;      //Expiry Month
		private string _expYear;       //Expiry Year
		private string _SC;            //Service Code
		private string _DD;            //Discretionary Data
		private bool _ValidDate;       //Validity with respect to month field
		private bool _Valid;           //Validity of data extracted

		public IATATrackFormat()
		{
			_PAN = new PrimaryAccountNumber();
			_CC = "";
			_FirstName = "";
			_Surname = "";
			_expMonth = "";
			_expYear = "";
			_SC = "";
			_DD = "";
			_ValidDate = false;  
			_Valid = false;
		}

		/// <summary>
		/// Check validity and extract data from the track read
		/// </summary>
		/// <param name="text">The track data read as string</param>
		/// <returns>True or False indicating validity of the track read as per IATA format</returns>
		public bool ExtractInfo(string text)
		{
			_CC = "";
			_FirstName = "";
			_Surname = "";
			_expMonth = "";
			_expYear = "";
			_SC = "";
			_DD = "";
			_ValidDate = false;  
			_Valid = false;

			Match m = Regex.Match(text, @"^B(?<PAN>\d{7,19})\^(?<CC>\d{3})?(?<SURNAME>.+?)/(?<NAME>.*?)\^(\^|(?<EY>\d\d)(?<EM>\d\d))(\^|(?<SC>\d{3}))(?<DD>\d*)?");

			if(m.Length == 0)
			{
				return _Valid = false;
			}

			_PAN.ExtractData(m.Groups["PAN"].ToString());
			_Surname = m.Groups["SURNAME"].ToString();
			_FirstName = m.Groups["NAME"].ToString().TrimEnd();  //Trim all trailing spaces
			_CC = m.Groups["CC"].ToString();
			_expYear = m.Groups["EY"].ToString();
			_expMonth = m.Groups["EM"].ToString();

			int month;
			int.TryParse(_expMonth, out month);
			_ValidDate =  (month >= 1 && month <= 12);

			if(!_ValidDate)
			{
				_expYear = string.Empty;
				_expMonth = string.Empty;
			}
			_SC = m.Groups["SC"].ToString();
			_DD = m.Groups["DD"].ToString();

			return _Valid = true;
		}
		//Public Properties for Track Data

		/// <summary>
		/// First name
		/// </summary>
		public string FirstName
		{
			get
			{
				return _FirstName;
			}
		}
		/// <summary>
		/// Surname
		/// </summary>
		public string Surname
		{
			get
			{
				return _Surname;
			}
		}
		/// <summary>
		/// Primary account number object
		/// </summary>
		public PrimaryAccountNumber PAN 
		{
			get
			{
				return _PAN;
			}
		}
		/// <summary>
		/// Country code
		/// </summary>
		public string CountryCode 
		{
			get
			{
				return _CC;
			}
		}
		/// <summary>
		/// Year of expiry
		/// </summary>
		public string ExpiryYear
		{
			get
			{
				return _expYear;
			}
		}

		/// <summary>
		/// Month of expiry
		/// </summary>
		public string ExpiryMonth
		{
			get
			{
				return _expMonth;
			}
		}
		/// <summary>
		/// Service code
		/// </summary>
		public string ServiceCode
		{
			get
			{
				return _SC;
			}
		}
		/// <summary>
		/// Discretionary Data
		/// </summary>
		public string DiscretionaryData
		{
			get
			{
				return _DD;
			}
		}
		/// <summary>
		/// Flag indicating whether the date format is valid or not
		/// </summary>
		public bool IsDateValid
		{
			get
			{
				return _ValidDate;
			}
		}
		/// <summary>
		/// Flag indicating validity of the track read
		/// </summary>
		public bool Valid
		{
			get
			{
				return _Valid;
			}
		}
	}
}
