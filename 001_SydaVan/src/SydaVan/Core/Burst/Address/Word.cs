/*
 * An address-level word that adds a pattern character and a rule-assigned type to the base word.
 * It also narrows its neighbour links and owner sentence to the address types.
 */
using System.Collections.Generic;
using SydaVan.Core.Burst.Resources;
using SydaVan.Core.Burst.Address;

namespace SydaVan.Core.Burst.Address
{
    public class Word : SydaVan.Core.Burst.Base.Word
    {
        public enum WordTypes
        {
            Country = 'C',
            CountryTrace = '}',
        }
        internal char ruleAllocatedType = '\0';
        internal char patternType = '\0';
        public char RuleAllocatedType { get { return ruleAllocatedType; } }
        public char PatternType { get { return patternType; } }
        public SydaVan.Core.Burst.Resources.HazardItem Hazard { get { return HazardItem; } }

        public int m_RuleAllocatedActiveMatchSet;
        internal List<Word> relatedWords;

        /// <summary>
        /// Read from the owner sentence's current resource count minus one, so the value follows
        /// that count at the time of reading.
        /// </summary>
        internal int WordIndex { get { return ownerSentence.iTotalResources-1; } }
        internal List<Word> SiblingWords { get { return ownerSentence.resourceUnknownWords; } }

        /// <summary>
        /// Returns null when the neighbour is a base word that is not an address Word, because of
        /// the as cast.
        /// </summary>
        public new Word Previous { get { return base.Previous as Word; } set { base.Previous = value; } }
        public new Word Next { get { return base.Next as Word; } set { base.Next = value; } }
        public new Sentence Sentence { get { return ownerSentence as Sentence; } }

        internal CountryItem CountryRecord { get { return ownerSentence.dictResources == null ? null : ownerSentence.dictResources[iRule]; } }
    }
}
