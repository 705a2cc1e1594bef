using System;
using System.Text.RegularExpressions;

namespace Nautilus.CCPLib
{
	//This class encapsulates generic Magnetic Stripe card. 
	//The MagCard class parses and extracts the individual tracks on the card.
	//Derived classes can parse and interpret the card data.
	public class MagCard
	{
		private string _track1;
		private string _track2;
		private string _track3;
		private string _text;

		public MagCard()
		{
			_track1 = "";
			_track2 = "";
			_track3 = "";
			_text = "";
		}

		//Check validity and extract card information
		//The text could be the track1 or track2+track3 data or a complete dump of the trak dump
		public virtual bool ExtractInfo(string text)
		{
			_track1 = "";
			_track2 = "";
			_track3 = "";
			_text = "";

			int first = text.IndexOf('%') < 0 ? 1 : 0;  //Without the track 1 start sentinel the first track read is track 2
			text = Regex.Replace(text, @"^.*?%", @";", RegexOptions.Singleline);  //Replace leading ascii characters (not % sign)
			text = Regex.Replace(text, @"[\f\n\r\t\v]", @"", RegexOptions.Singleline);  //Remove all ascii control characters

			if (text == string.Empty || text[0] != ';')
			{
				return false;
			}

			MatchCollection m = Regex.Matches(text, @";(?<track>[^\?]*)\?", RegexOptions.Singleline);

			if (first == 0 && m.Count > 0)
			{
				_track1 = m[0].Groups["track"].ToString();
			}

			if (m.Count > 1 - first)
			{
				_track2 = m[1 - first].Groups["track"].ToString();
			}

			if (m.Count > 2 - first)
			{
				_track3 = m[2 - first].Groups["track"].ToString();
			}

			if (_track1.Length != 0)
			{
				_text = _text+"%"+_track1+"?";
			}

			if (_track2.Length != 0)
			{
				_text = _text+";"+_track2+"?";
			}

			if (_track3.Length != 0)
			{
				_text = _text+";"+_track3+"?";
			}

			return !(_text.Length == 0);
		}

		public override string ToString()
		{
			return _text;
		}

		//Public Properties
		public string Track1
		{
			get
			{
				return _track1;
			}
		}
		public string Track2
		{
			get
			{
				return _track2;
			}
		}
		public string Track3
		{
			get
			{
				return _track3;
			}
		}
		public bool Track1IsPresent
		{
			get
			{
				return _track1 != string.Empty;
			}
		}
		public bool Track2IsPresent
		{
			get
			{
				return _track2 != string.Empty;
			}
		}
		public bool Track3IsPresent
		{
			get
			{
				return _track3 != string.Empty;
			}
		}
	}
}
