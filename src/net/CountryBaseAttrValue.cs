namespace net
{
	public partial class CountryBaseAttrValue
	{
		/// <summary>
		/// Attribute codes of the country base data, as CountrySys passes them to its listeners.
		/// </summary>
		public enum AttrValue
		{
			Silver = 0x2a,
		}
	}
}
