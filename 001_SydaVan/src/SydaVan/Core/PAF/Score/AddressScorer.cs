/*
 * AddressScorer holds the result of scoring an address: raw component scores, their weighted
 * views, field match counts, change states and percentage views measured against the weights in
 * its Settings. Each Perc property divides a stored score by the matching Settings weight and
 * returns 0 when that weight is 0. Several pairs of properties read the same field, so they always
 * report the same number.
 */
using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using SydaVan.Core.PAF.Indexes;
using System.Collections.Generic;

namespace SydaVan.Core.PAF.Score
{
    public class AddressScorer : IAddressScorer
    {

        // settings
        private int buildingScore = default;
        private int topScore = default;
        private int bottomScore = default;
        private int organisationScore = default;
        /// <summary>
        /// With the default Settings every weight is 0, so each Perc property returns 0 until
        /// settings holds non-zero weights.
        /// </summary>
        private Settings settings = default;

        /// <summary>
        /// topScores starts with room for 32 entries and grows, while topFields is a fixed array of
        /// 50 whose length never changes.
        /// </summary>
        private List<MatrixScore> topScores = new List<MatrixScore>(32);
        private FieldScore[] topFields = new FieldScore[50];

		#region score
		public int BuildingScore { get => buildingScore; }

        /// <summary>
        /// Building score as a percentage of BuildingScoreNumberWeight, truncated toward zero and
        /// not capped, so a score above the weight yields more than 100.
        /// </summary>
        public int BuildingNamePerc
        {
            get
            {
                if (settings.BuildingScoreNumberWeight == 0)
                    return 0;

                // buildingScore 7 with weight 30 gives 7/30 = 0.2333, times 100 = 23.33, cast to
                // 23.
                return (int)(((double)buildingScore / settings.BuildingScoreNumberWeight) * 100);
            }
        }
        public int TopScore { get => topScore; }
        public int BottomScore { get => bottomScore; }
        public int OrganisationScore { get => organisationScore; }

        /// <summary>
        /// Same calculation against OrganisationScoringWeight: organisationScore 12 with weight 16
        /// gives 75.
        /// </summary>
        public int OrganisationPerc
        {
            get
            {
                if (settings.OrganisationScoringWeight == 0)
                    return 0;

                return (int)(((double)organisationScore / settings.OrganisationScoringWeight) * 100);
            }
        }
        public int TFareScore { get => tfareScore; }
        public int LocalityScore { get => localityScore; }

        /// <summary>
        /// Same calculation against TownScoreWeight, using localityScore.
        /// </summary>
        public int LocalityPerc
        {
            get
            {
                if (settings.TownScoreWeight == 0)
                    return 0;

                return (int)(((double)localityScore / settings.TownScoreWeight) * 100);
            }
        }
        public int OutCodeScore { get => outCodeScore; }
        public int InCodeScore { get => inCodeScore; }
        public int PostCodeScore { get => postCodeScore; }

        public int TopFieldMatchCount { get => topFieldMatchCount; }
        public int BottomFieldMatchCount { get => bottomFieldMatchCount; }
        public int FieldMatchCount { get => fieldMatchCount; }

        public int TopFieldMissFromRM { get => topFieldMissFromRM; }
        #endregion

        /// <summary>
        /// Both return the scorer's own collections, so callers that change them change the
        /// scorer's state.
        /// </summary>
        public List<MatrixScore> TopScores => topScores;
        public FieldScore[] TopFields => topFields;

		#region changes
		public bool AliasUsed { get; set; }

        public ChangeState TownChanged { get => townChanged; }

        public ChangeState TFareChanged { get => tfareChanged; }

        public ChangeState POBoxChanged { get => poBoxChanged; }

        public ChangeState HouseChanged { get => houseChanged; }

        public ChangeState FlatChanged { get => flatChanged; }

        public ChangeState BuildingChanged { get => buildingChanged; }

        public ChangeState OrganisationChanged { get => organisationChanged; }

        public PostcodeChangeState PostcodeChanged { get => postcodeChanged; }

        public ChangeState AddressChanged { get => addressChanged; }


        #endregion

        #region booleans

        private bool isScored;
        private bool isPartial;
        #endregion

        #region score components
        private int totalScore; // total score
        public int TotalScore { get => totalScore; }

        private int topFieldMatchCount;
        private int topFieldMissFromRM;

        private int buildingScoreWeighted; // building number and name score
        public int BuildingScoreWeighted { get => buildingScoreWeighted; }

        // organisation score
        public int OrganisationScoreWeighted { get => organisationScore; }

        /// <summary>
        /// From here to PostCodeScoreWeighted, each Weighted property reads the same field as its
        /// plain counterpart above (TFareScore, LocalityScore, OutCodeScore, InCodeScore,
        /// PostCodeScore), and OrganisationScoreWeighted likewise reads organisationScore.
        /// </summary>
        private int tfareScore; // tfare score
        public int TFareScoreWeighted { get => tfareScore; }

        private int localityScore; // town score, includes dependent locality 
        public int LocalityScoreWeighted { get => localityScore; }

        private int outCodeScore; // outcode score
        public int OutCodeScoreWeighted { get => outCodeScore; }

        private int inCodeScore; // incode score 
        public int InCodeScoreWeighted { get => inCodeScore; }

        private int postCodeScore;
        public int PostCodeScoreWeighted { get => postCodeScore; }

        private int bottomFieldMatchCount;
        private int fieldMatchCount;
        private int topFieldCount;
        private int bottomFieldCount;
        private ChangeState townChanged;
        private ChangeState tfareChanged;
        private ChangeState poBoxChanged;
        private ChangeState houseChanged;
        private ChangeState flatChanged;
        private ChangeState buildingChanged;
        private bool changesApplied;
        private PostcodeChangeState postcodeChanged;
        private ChangeState organisationChanged;
        private ChangeState addressChanged;
        private FullAddress CurrentAddress { get; set; }
        private BurstBase CurrentBurst { get; set; }
        /// <summary>
        /// Returns buildingScoreWeighted, the same value as BuildingScoreWeighted, not totalScore.
        /// </summary>
        public int WeightedTotal { get => buildingScoreWeighted; }
        #endregion

        #region constructor string array
        private static readonly char[] spaceSeparator = new char[] { ' ' };

        #endregion




        /// <summary>
        /// Stages carry explicit values 0 to 2, so casting to int gives the fixed order Initial,
        /// Middle, Final.
        /// </summary>
        private enum ScoreStage
        {
            Initial = 0,
            Middle = 1,
            Final = 2
        }
    }
}
