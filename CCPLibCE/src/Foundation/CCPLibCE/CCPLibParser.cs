namespace CCPLib
{
	public class CCPLibParser
	{
		private CCPLibParser(string text)
		{
		}
	}
}
