/*
 * Settings is a struct of lookup weights, scoring weights, disregard flags, behaviour switches and
 * limits, with three methods that turn them into text. ToString appends all 35 properties in
 * declaration order, ToLUPKey appends the lookup-related subset in its own order, and ToScoreKey
 * joins the scoring values and limits with commas. Because the keys are plain text, equal values
 * give equal keys, and changing the order or set of appends in a key method changes every key it
 * produces.
 */
using SydaVan.Core.Indexes.Sets;
using SydaVan.Core.PAF.Indexes.SQLLite;
using System.Collections.Generic;
using System.Text;

namespace SydaVan.Core.PAF
{
    /// <summary>
    /// As a struct, assigning a Settings copies its property values, and a default instance has
    /// every weight, limit and threshold at 0 and every flag false.
    /// </summary>
    public struct Settings : IPAFSettings
    {
        /// <summary>
        /// How buildings are matched; its values are named nowhere, so it prints as a number.
        /// </summary>
        public enum MatchBuildings
        {
        }


        /// <summary>
        /// LUP weights are bytes, so each lies in 0 to 255; ToLUPKey pairs each with its Disregard
        /// flag, so PostcodeDisregard false and PostcodeLUPWeight 40 add "False40".
        /// </summary>
        public byte PostcodeLUPWeight { get; set; }
        public byte TFareLUPWeight { get; set; }
        public byte TownLUPWeight { get; set; }
        public byte OrganisationLUPWeight { get; set; }
        public byte PhraseLUPWeight { get; set; }
        public byte BuildingNumberLUPWeight { get; set; }
        /// <summary>
        /// These scoring weights, with WeightScoreThreshold and TimeoutInMilliSeconds, go into
        /// ToScoreKey and not into ToLUPKey.
        /// </summary>
        public byte OrganisationScoringWeight { get; set; }
        public byte BuildingScoreNumberWeight { get; set; }
        public byte TFareScoreWeight { get; set; }
        public byte TownScoreWeight { get; set; }
        public byte OutcodeScoreWeight { get; set; }
        public byte IncodeScoreWeight { get; set; }
        public int WeightScoreThreshold { get; set; }
        public int TimeoutInMilliSeconds { get; set; }
        /// <summary>
        /// bool.ToString gives "True" or "False", and in ToLUPKey these words sit between the
        /// numeric weights, keeping adjacent numbers apart.
        /// </summary>
        public bool PostcodeDisregard { get; set; }
        public bool TFareDisregard { get; set; }
        public bool TownDisregard { get; set; }
        public bool OrganisationDisregard { get; set; }
        public bool PhraseDisregard { get; set; }
        public bool BuildingNumberDisregard { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "<Pending>")]
        private List<Triple<byte, bool, Weight>> weights;

        #region Settings
        /// <summary>
        /// All ten switches in this region, plus MatchBuildingMethod, are part of ToLUPKey; the
        /// four Max limits go into ToScoreKey instead.
        /// </summary>
        public bool AdjustPostcode { get; set; }
        public bool AdjustPartialMatches { get; set; }
        public bool RetryOutboundOnly { get; set; }
        public bool AddBackCounties { get; set; }
        public bool RetainHouseNames { get; set; }
        public bool AddCompanies { get; set; }
        public bool OverwriteCompanies { get; set; }
        public bool RemoveCompanies { get; set; }
        public bool MatchFlatsOnlyOnMR { get; set; }
        public bool MatchFlatsRegardless { get; set; }
        public int MaxPostcodes { get; set; }
        public int MaxTFares { get; set; }
        public int MaxTowns { get; set; }
        public int MaxPhrases { get; set; }
        /// <summary>
        /// Being first in ToLUPKey, this number opens the key: the default value 0 followed by
        /// BuildingNumberDisregard false gives "0False".
        /// </summary>
        public MatchBuildings MatchBuildingMethod { get; set; }
        #endregion

        /// <summary>
        /// Only sizes the initial StringBuilder buffers (192, 16 and 24 characters); a builder
        /// grows past that when the text is longer, so it sets no limit.
        /// </summary>
        private const int KeyCapacity = 8;

        #region methods
        /// <summary>
        /// Values are appended with no separator, so PostcodeLUPWeight 5 followed by TFareLUPWeight
        /// 10 begins the text "510".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder(KeyCapacity * 24);
            builder.Append(PostcodeLUPWeight.ToString());
            builder.Append(TFareLUPWeight.ToString());
            builder.Append(TownLUPWeight.ToString());
            builder.Append(OrganisationLUPWeight.ToString());
            builder.Append(PhraseLUPWeight.ToString());
            builder.Append(BuildingNumberLUPWeight.ToString());
            builder.Append(OrganisationScoringWeight.ToString());
            builder.Append(BuildingScoreNumberWeight.ToString());
            builder.Append(TFareScoreWeight.ToString());
            builder.Append(TownScoreWeight.ToString());
            builder.Append(OutcodeScoreWeight.ToString());
            builder.Append(IncodeScoreWeight.ToString());
            builder.Append(WeightScoreThreshold.ToString());
            builder.Append(TimeoutInMilliSeconds.ToString());
            builder.Append(PostcodeDisregard.ToString());
            builder.Append(TFareDisregard.ToString());
            builder.Append(TownDisregard.ToString());
            builder.Append(OrganisationDisregard.ToString());
            builder.Append(PhraseDisregard.ToString());
            builder.Append(BuildingNumberDisregard.ToString());
            builder.Append(AdjustPostcode.ToString());
            builder.Append(AdjustPartialMatches.ToString());
            builder.Append(RetryOutboundOnly.ToString());
            builder.Append(AddBackCounties.ToString());
            builder.Append(RetainHouseNames.ToString());
            builder.Append(AddCompanies.ToString());
            builder.Append(OverwriteCompanies.ToString());
            builder.Append(RemoveCompanies.ToString());
            builder.Append(MatchFlatsOnlyOnMR.ToString());
            builder.Append(MatchFlatsRegardless.ToString());
            builder.Append(MaxPostcodes.ToString());
            builder.Append(MaxTFares.ToString());
            builder.Append(MaxTowns.ToString());
            builder.Append(MaxPhrases.ToString());
            builder.Append(MatchBuildingMethod.ToString());
            return builder.ToString();
        }

        /// <summary>
        /// Builds the lookup key from the building method, then each Disregard flag with its LUP
        /// weight (building number, postcode, phrase, organisation, tfare, town), then the ten
        /// behaviour switches.
        /// </summary>
        public string ToLUPKey()
        {
            StringBuilder builder = new StringBuilder(KeyCapacity * 2);
            builder.Append(MatchBuildingMethod.ToString());
            builder.Append(BuildingNumberDisregard.ToString());
            builder.Append(BuildingNumberLUPWeight.ToString());
            builder.Append(PostcodeDisregard.ToString());
            builder.Append(PostcodeLUPWeight.ToString());
            builder.Append(PhraseDisregard.ToString());
            builder.Append(PhraseLUPWeight.ToString());
            builder.Append(OrganisationDisregard.ToString());
            builder.Append(OrganisationLUPWeight.ToString());
            builder.Append(TFareDisregard.ToString());
            builder.Append(TFareLUPWeight.ToString());
            builder.Append(TownDisregard.ToString());
            builder.Append(TownLUPWeight.ToString());
            builder.Append(RemoveCompanies.ToString());
            builder.Append(OverwriteCompanies.ToString());
            builder.Append(AddCompanies.ToString());
            builder.Append(MatchFlatsOnlyOnMR.ToString());
            builder.Append(MatchFlatsRegardless.ToString());
            builder.Append(RetainHouseNames.ToString());
            builder.Append(AddBackCounties.ToString());
            builder.Append(RetryOutboundOnly.ToString());
            builder.Append(AdjustPartialMatches.ToString());
            builder.Append(AdjustPostcode.ToString());
            return builder.ToString();
        }

        /// <summary>
        /// Joins twelve values with commas and no trailing comma; the limits come as phrases,
        /// postcodes, tfares, towns, unlike their declaration. Scoring weights 10 to 60, threshold
        /// 70, timeout 5000 and limits 3, 4, 5, 6 give "10,20,30,40,50,60,70,5000,3,4,5,6".
        /// </summary>
        public string ToScoreKey()
        {
            StringBuilder builder = new StringBuilder(KeyCapacity * 3);
            builder.Append(this.OrganisationScoringWeight.ToString()).Append(',');
            builder.Append(this.BuildingScoreNumberWeight.ToString()).Append(',');
            builder.Append(this.TFareScoreWeight.ToString()).Append(',');
            builder.Append(this.TownScoreWeight.ToString()).Append(',');
            builder.Append(this.OutcodeScoreWeight.ToString()).Append(',');
            builder.Append(this.IncodeScoreWeight.ToString()).Append(',');
            builder.Append(this.WeightScoreThreshold.ToString()).Append(',');
            builder.Append(this.TimeoutInMilliSeconds.ToString()).Append(',');
            builder.Append(this.MaxPhrases.ToString()).Append(',');
            builder.Append(this.MaxPostcodes.ToString()).Append(',');
            builder.Append(this.MaxTFares.ToString()).Append(',');
            builder.Append(this.MaxTowns.ToString());
            return builder.ToString();
        }
        #endregion
    }
}
