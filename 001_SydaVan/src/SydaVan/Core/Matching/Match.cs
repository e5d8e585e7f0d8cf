/*
 * Holds the state for matching text against MatchRules: two texts, a thread-pool waiter, a list of
 * match elements, and settable properties for the pattern, the rule set, the active rule set and
 * the rule that passed. MatchContext bundles one text with its country, its styling and a burst
 * address.
 */
using SydaVan.Core.Burst;
using SydaVan.Core.Burst.Address;
using SydaVan.Core.PAF.Indexes;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using static SydaVan.Core.Matching.Match;
namespace SydaVan.Core.Matching
    {
    public class Match
        {
        private string firstText;
        private string secondText;
        internal class MatchContext
            {
            /// <summary>
            /// Used to pass in a precomputed burst address or done automatically
            /// </summary>
            public Burst.Address.Burst burst;
            public string text;
            public Burst.Address.Country.Countrys country;
            public Styling styling;
        }

        private Threading.ThreadPoolWait poolWait;
        internal List<MatchElements> elements;

        #region Matching Classes

        public MatchRules.RuleLine Pattern { get; set; }

        public MatchRules.RuleSet RuleSet { get; set; }

        public MatchRules MatchRules { get; set; }

        /// <summary>
        /// RuleSet is a struct, so the value assigned here is a copy of the set's name, type and
        /// text, while the list of Rules inside it is shared with the source.
        /// </summary>
        public MatchRules.RuleSet ActiveRuleSet { get; set; }

        public MatchRules.Rule PassedRule { get; set; }
        #endregion
        }
    }
