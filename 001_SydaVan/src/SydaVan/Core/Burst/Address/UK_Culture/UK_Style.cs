using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst.Address.Pattern;
using SydaVan.Core.Burst.Exceptions;
using SydaVan.Core.Burst.Resources;
using SydaVan.Core.Burst.Address.GlobalHelperClasses;
using Lannetec;
using SydaVan.Core.Burst.Base;

namespace SydaVan.Core.Burst.Address.UK_Culture
{
    public partial class UK_Style : Country
    {
        /// <summary>
        /// This name is "UK_Culture", not "UK" as in the Countrys enum, so the two cannot be
        /// compared directly.
        /// </summary>
        public override string Name { get { return "UK_Culture"; } }
    }
}
