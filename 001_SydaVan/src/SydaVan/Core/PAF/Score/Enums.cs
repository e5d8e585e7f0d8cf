/*
 * Defines the types used to score a matched address: change states, field categories and types,
 * per-field scores, and the interfaces through which an address exposes its grouped fields and a
 * scorer reports its results. An IAddressScorable hands out lists of IField, each tagged with a
 * FieldType and a FieldCategory. An IAddressScorer publishes the resulting scores, percentages and
 * ChangeState values. FieldScore and MatrixScore each pair one Field from each side with a score
 * and a percentage.
 */
namespace SydaVan.Core.PAF.Score
{
    using System;

    /// <summary>
    /// Values are explicit and out of declaration order, so any stored or compared number follows
    /// these assignments; each value from 0 to 8 is used once, and default(ChangeState) is
    /// Undefined.
    /// </summary>
    public enum ChangeState
    {
        Added = 4,
        Formatting = 8,
        Major = 3,
        Minor = 2,
        NotPresent = 5,
        Removed = 7,
        Trivial = 6,
        Undefined = 0,
        UnChanged = 1
    }

    /// <summary>
    /// Implicitly numbered 0 to 4 in declaration order, with Building first.
    /// </summary>
    public enum FieldCategory
    {
        Building,
        Top,
        Town,
        County,
        Postcode
    }

    public struct FieldScore
    {
        /// <summary>
        /// Nullable, so a missing score can be told apart from a score of 0.
        /// </summary>
        public Nullable<int> Score;
        public short Percent;
        public Field RMField;
        public Field INField;
        public MatrixScore MatrixScore;
    }

    /// <summary>
    /// Values run implicitly from 0 for Organisation to 23 for BottomExtras, so inserting a member
    /// shifts every later number; Postcode, for example, is 22 now.
    /// </summary>
    public enum FieldType
    {
        Organisation,
        Department,
        SubBuildingName,
        SubBuildingIdent,
        BuildingName,
        BuildingIdent,
        BuildingNumber,
        BuildingRange,
        Floor,
        FloorIdent,
        Block,
        BlockIdent,
        DepTFare,
        DepTFareIdent,
        TFare,
        TfareIdent,
        POBox,
        Extras,
        DDLocality,
        DLocality,
        Town,
        County,
        Postcode,
        BottomExtras
    }

    public interface IAddressScorable
    {
        System.Collections.Generic.List<IField> TopFields { get; }
        System.Collections.Generic.List<IField> TownFields { get; }
        System.Collections.Generic.List<IField> CountyFields { get; }
        System.Collections.Generic.List<IField> BnameOrgFields { get; }
        System.Collections.Generic.List<IField> TfareFields { get; }
        System.Collections.Generic.List<IField> SubBuildingFields { get; }
        System.Collections.Generic.List<IField> BnumFields { get; }
        /// <summary>
        /// The postcode is a single IField, while every other group is a list.
        /// </summary>
        IField PostCodeField { get; }
    }

    public interface IAddressScorer
    {
        int BottomScore { get; }
        int BuildingScore { get; }
        int BuildingNamePerc { get; }
        int BuildingScoreWeighted { get; }
        int LocalityScore { get; }
        int LocalityPerc { get; }
        int LocalityScoreWeighted { get; }
        int OrganisationScore { get; }
        int OrganisationPerc { get; }
        int OrganisationScoreWeighted { get; }
        int PostCodeScore { get; }
        int PostCodeScoreWeighted { get; }
        int TFareScore { get; }
        int TFareScoreWeighted { get; }
        int TopScore { get; }
        int TotalScore { get; }
        int TopFieldMatchCount { get; }
        int WeightedTotal { get; }
        int FieldMatchCount { get; }
        int TopFieldMissFromRM { get; }
        ChangeState TownChanged { get; }
        ChangeState TFareChanged { get; }
        ChangeState AddressChanged { get; }
        ChangeState POBoxChanged { get; }
        ChangeState HouseChanged { get; }
        ChangeState FlatChanged { get; }
        ChangeState BuildingChanged { get; }
        PostcodeChangeState PostcodeChanged { get; }
        ChangeState OrganisationChanged { get; }
    }

    public interface IField
    {
        System.Collections.Generic.List<IField> Linked { get; set; }
        FieldType Type { get; set; }
        FieldCategory Category { get; set; }
        string Value { get; }
        bool Matched { get; set; }
        bool Alias { get; set; }
        bool Joined { get; set; }
        int JoinedCount { get; set; }
        void Link(IField iF);
        void Link(System.Collections.Generic.IEnumerable<IField> en);
        void SetAllMatched(bool b = true);
        string ToString();
    }

    public struct MatrixScore
    {
        public int Score;
        public Field RMField;
        public Field IncomingField;
        public short Percentage;
    }

    /// <summary>
    /// Undefined is 0, which makes it the value of any new or uninitialised PostcodeChangeState.
    /// </summary>
    public enum PostcodeChangeState
    {
        Added = 1,
        Modifed = 2,
        Perfect = 3,
        Undefined = 0
    }
}
