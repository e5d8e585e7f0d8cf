/*
 * A plain holder for database options: three file locations, two whole-database switches, and a
 * load switch and a limit for each of five sets (organisations and buildings, PO boxes, postcodes,
 * tfares, towns).
 */
using SydaVan.Core.Burst;
using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using SydaVan.Core.PAF.Indexes;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;


namespace SydaVan.Core.PAF
{
    public class DBSettings
    {
        public string DBPath { get; set; }
        public string BurstBINLocation { get; set; }
        public string MatchDBLocation { get; set; }
        public bool CompactDB { get; set; }
        public bool PreLoadDB { get; set; }
        public bool OrgsAndBuildingsSetLoad { get; set; }
        public bool POBoxSetLoad { get; set; }
        public bool PostcodesSetLoad { get; set; }
        public bool TfaresSetLoad { get; set; }
        public bool TownsSetLoad { get; set; }
        /// <summary>
        /// An unset limit reads as 0 and an unset load switch as false.
        /// </summary>
        public int OrgsAndBuildingsLimit { get; set; }
        public int POBoxLimit { get; set; }
        public int PostcodesLimit { get; set; }
        public int TfaresLimit { get; set; }
        public int TownsLimit { get; set; }
    }
}
