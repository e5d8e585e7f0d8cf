namespace SydaVan.Core.Burst.Address.Default_Culture
{
	/// <summary>
	/// Default culture country. It only supplies the name "Country".
	/// </summary>
	public class Country : SydaVan.Core.Burst.Address.Country
	{
		public override string Name
		{
			get
			{
				return "Country";
			}
		}
	}
}
