/*
 * Defines the rule model for matching. A RuleSet carries a type, a name, rule text, a header and a
 * list of Rules. Each Rule has a Solo or Normal type, a RuleLine holding a byte array and an
 * explanation. MatchRules keeps separate name-keyed dictionaries for match, mismatch and negative
 * sets plus a path, and MatchRulesTree declares the same three dictionaries. ResolveRuleTag maps a
 * fixed set of integer tags to negative codes.
 */
using System.Collections.Generic;
using System.IO;
using System;

namespace SydaVan.Core.Matching
    {
    #region MatchRules

    public class MatchRules
        {
        #region MatchRules stucture classes

        #region enumerated types

        /// <summary>
        /// Members have fixed numbers rather than 0-based ones, so stored or parsed values must use
        /// exactly these numbers, and casting any other int gives a value with no named member.
        /// </summary>
        public enum RuleSetType
            {
            Match = 77,
            MatchNegative = 78,
            Mismatch = 88
            }

        public enum RuleType
            {
            Solo = 115,
            Normal = 42
            }


        #endregion

        #region Rule classes
        public struct RuleSet
            {
            #region Properties

            public RuleSetType Type { get; set; }
            public string Name { get; set; }
            public string RuleString { get; set; }
            public string Header { get; set; }
            #endregion

            public List<Rule> Rules { get; set; }
            }

        public class Rule
            {
            public RuleType Type { get; set; }

            public RuleLine RuleLine { get; set; }

            public string Explanation { get; set; }
        }

        public struct RuleLine
            {
            public byte[] TheRule { get; set; }
        }
        #endregion

        #region Stucture
        /// <summary>
        /// Keyed by set name, and Dictionary.Add rejects a repeated key, so each name appears at
        /// most once in each dictionary.
        /// </summary>
        private Dictionary<string, RuleSet> matchSets;
        private Dictionary<string, RuleSet> mismatchSets;
        private Dictionary<string, RuleSet> negativeSets;
        private string path;

        public string Path { get; }
        #endregion
        #endregion

        /// <summary>
        /// Five tags are recognised: 112, 114, 116, 117 and 124 map to -44, -29, -30, -31 and -26.
        /// Any other value, including 0 and negatives, falls through the switch to -1. No listed
        /// tag maps to -1, so -1 only ever means the tag was not recognised.
        /// </summary>
        internal static int ResolveRuleTag(int tag)
            {
            switch (tag)
                {
                case 112:
                    return -44;
                case 114:
                    return -29;
                case 116:
                    return -30;
                case 117:
                    return -31;
                case 124:
                    return -26;
                }
            return -1;
            }
        }

    #endregion
    /// <summary>
    /// Uses the same three name-keyed dictionaries and path as MatchRules, reusing its nested
    /// RuleSet type rather than declaring its own.
    /// </summary>
    public class MatchRulesTree
        {
        private Dictionary<string, MatchRules.RuleSet> matchSets;
        private Dictionary<string, MatchRules.RuleSet> mismatchSets;
        private Dictionary<string, MatchRules.RuleSet> negativeSets;
        private string path;
        public string Path { get; }
        }
    }
