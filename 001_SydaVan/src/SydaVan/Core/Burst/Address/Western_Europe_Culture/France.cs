using Lannetec;

namespace SydaVan.Core.Burst.Address.Western_Europe_Culture
{
    public partial class France : Country
    {
        /// <summary>
        /// Display name of this country handler.
        /// </summary>
        public override string Name { get { return "France"; } }
    }
}
