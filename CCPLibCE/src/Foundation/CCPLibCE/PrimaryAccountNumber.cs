using System;
using System.Text.RegularExpressions;

namespace Nautilus.CCPLib
{
	/// <summary>
	/// Extracts and checks validity according Luhn algorithm of the Primary account number
	/// </summary>
	public class PrimaryAccountNumber
	{
		private string _value;
		private string _iin;
		private string _iai;
		private string _ii;
		private string _cc;
		private string _mii;
		private bool   _bValid;   //Flag indicating the validity of the PAN, reset when parsing fails

		/// <summary>
		/// Constructor
		/// </summary>
		public PrimaryAccountNumber()
		{
			_value = "";
			_iin = "";
			_iai = "";
			_ii = "";
			_cc = "";
			_mii = "";
			_bValid = false;
		}
		/// <summary>
		/// Extract data from string captured from magnetic stripe track1 or track2
		/// </summary>
		/// <param name="text">Valid only if PAN valid</param>
		/// <returns></returns>
		public bool ExtractData(string text)
		{
			return _bValid = Parsing(text);
		}
		/// <summary>
		/// Get the PAN as string
		/// </summary>
		/// <returns>PAN as string</returns>
		public override string ToString()
		{
			return _value;
		}

		//Public Properties
		/// <summary>
		/// Issuer Identifier Number
		/// </summary>
		public string IssuerIdentifierNumber
		{
			get
			{
				return _iin;
			}
		}
		/// <summary>
		/// Individual Account Identifier
		/// </summary>
		public string IndividualAccountIdentifier
		{
			get
			{
				return _iai;
			}
		}
		/// <summary>
		/// Issuer Identifier
		/// </summary>
		public string IssuerIdentifier
		{
			get
			{
				return _ii;
			}
		}
		/// <summary>
		/// Country Code
		/// </summary>
		public string CountryCode
		{
			get
			{
				return _cc;
			}
		}
		/// <summary>
		/// Major Industry Identifier
		/// </summary>
		public string MajorIndustryIdentifier
		{
			get
			{
				return _mii;
			}
		}
		/// <summary>
		/// Flag Indicating whether the PAN is valid or not
		/// </summary>
		public bool Valid
		{
			get
			{
				return _bValid;
			}
		}

		//Private material
		private bool Parsing(string text)
		{
			//Reset internal variables
			_value = "";
			_iin = "";
			_iai = "";
			_ii = "";
			_cc = "";
			_mii = "";

			if(text == string.Empty)
			{
				return false;
			}

			//Parse Input
			Match m = Regex.Match(text, @"^\s*(?<MII>(00|59|89))(?<II>[\d]{4})(?<IAI>[\d]{0,12})(?<cd>\d)\s*$");
			if(m.Length == 0)
			{
				m = Regex.Match(text, @"^\s*(?<MII>[\d])(?<II>[\d]{5})(?<IAI>[\d]{0,12})(?<cd>\d)\s*$");
				if(m.Length == 0)
				{
					return false;
				}
			}

			_ii = m.Groups["II"].ToString();
			_iai = m.Groups["IAI"].ToString();
			_mii = m.Groups["MII"].ToString();
			_iin = _mii+_ii;
			_value = _iin+_iai+m.Groups["cd"];

			if (_mii == "9")
			{
				_cc = _ii.Substring(0, 3);
			}

			//Luhn 10-mod Check

			char[] temp = _value.ToCharArray();
			Array.Reverse(temp);
			int length = temp.Length;
			int sum = 0;
			for(int i=1;i<length;i++)
			{
				int value = int.Parse(temp[i].ToString());
				sum += ((i%2) != 0) ? ((value<<1)%10) + ((value<<1)/10) : value;
			}
			sum = (10-(sum%10))%10;
			if(sum != int.Parse(temp[0].ToString()))
			{
				_value = "";
				return false;
			}

			return true;
		}
	}
}
