/*
 * Holds two static pattern strings and two enums. MatchType grades results from Absolute 0 to Fail
 * 7. MatchElements names the address parts from Organisation 0 through POBox 14.
 */
namespace SydaVan.Core.Matching
{
    public static class Fuzzy
    {
        static string primaryPattern;
        static string secondaryPattern;

        public enum MatchType
        {
            Absolute = 0,
            NearAbsolute,
            Blemished,
            Clear,
            Dangerous,
            Hazardous,
            Error,
            Fail,
        }
    }

    /// <summary>
    /// Members count up from 0, so inserting one renumbers every later member.
    /// </summary>
    public enum MatchElements
    {
        Organisation = 0,
        Flat,
        Block,
        House,
        BuildingName,
        BuildingNameDescriptor,
        Throughfare,
        ThroughfareDescriptor,
        QualTfare,
        QualTfareDesc,
        DependantLocality,
        PostTown,
        Outcode,
        Incode,
        POBox,
    }
}
