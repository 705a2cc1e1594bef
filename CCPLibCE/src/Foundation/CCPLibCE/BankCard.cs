namespace Nautilus.CCPLib
{
	/// <summary>
	/// BankCard model class derived from MagCard
	/// </summary>
	public class BankCard : MagCard
	{
		private IATATrackFormat _IATA;
		private ABATrackFormat _ABA;

		public BankCard() : base()
		{
			_ABA = new ABATrackFormat();
			_IATA = new IATATrackFormat();				  	
		}

		/// <summary>
		/// Extract information from the track data read
		/// </summary>
		/// <param name="text">The track read as string</param>
		/// <returns>True or False indicating validity of the track read as per IATABank format</returns>
		public override bool ExtractInfo(string text)
		{
			if (!base.ExtractInfo(text))
			{
				return false;
			}

			if(Track1IsPresent)
			{
				_IATA.ExtractInfo(Track1);
			}

			if(Track2IsPresent)
			{
				_ABA.ExtractInfo(Track2);
			}
			
			return true;
		}
		//Public properties
		/// <summary>
		/// IATA Data
		/// </summary>
		public IATATrackFormat IATAData
		{
			get
			{ 
				return _IATA;
			}
		}
		/// <summary>
		/// ABA Data
		/// </summary>
		public ABATrackFormat ABAData
		{
			get
			{
				return _ABA;
			}
		}
	}
}
