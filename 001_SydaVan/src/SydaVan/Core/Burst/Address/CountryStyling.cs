namespace SydaVan.Core.Burst.Address
{
    /// <summary>
    /// Picks the Country class that styles addresses of a country.
    /// </summary>
    public static class CountryStyling
    {
        /// <summary>
        /// A new instance for a Countrys name ("UK", "France", ...); the default culture's for a
        /// country with no class of its own.
        /// </summary>
        public static Country NewCountryInstance(string countryName)
        {
            switch (countryName)
            {
                case "UK": return new UK_Culture.UK.UKCountry();
                case "France": return new Western_Europe_Culture.France();
            }
            return new Default_Culture.Country();
        }
    }
}
