using System.Collections.Generic;
using SydaVan.Core.Burst.Resources;
using Lannetec;
using SydaVan.Core.Burst.Process;
using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst.Exceptions;
using SydaVan.Core.Burst.Exceptions.Sentence;
using SydaVan.Core.Burst.Resources.ResourceDictionaries;

namespace SydaVan.Core.Burst.Address
{
    public class Word : SydaVan.Core.Burst.Base.Word
    {
        /// <summary>
        /// Values are the marker characters used in pattern strings: 'C' for a country word and '}'
        /// for a country trace.
        /// </summary>
        public enum WordTypes
        {
            Country = 'C',
            CountryTrace = '}',
        }
        /// <summary>
        /// A '\0' value marks that no rule type or pattern type has been allocated yet.
        /// </summary>
        internal char ruleAllocatedType = '\0';
        internal char patternType = '\0';
        public char RuleAllocatedType { get { return ruleAllocatedType; } }
        public char PatternType { get { return patternType; } }
        public SydaVan.Core.Burst.Resources.HazardItem Hazard { get { return HazardItem; } }

        public int m_RuleAllocatedActiveMatchSet;
        internal List<Word> relatedWords;

        /// <summary>
        /// Derived from the sentence's running resource total, so it equals this word's index only
        /// while it is the newest resource added.
        /// </summary>
        internal int WordIndex { get { return m_Sentence.iTotalResources-1; } }
        internal List<Word> SiblingWords { get { return m_Sentence.resourceUnknownWords; } }

        public Word Previous { get { return m_Prev; } set { m_Prev = value; } }
        public Word Next { get { return m_Next; } set { m_Next = value; } }
        public Sentence Sentence { get { return ((Sentence)m_Sentence); } }

        /// <summary>
        /// Returns null when the sentence has no resource dictionary instead of throwing.
        /// </summary>
        internal CountryItem CountryRecord { get { return m_Sentence.dictResources == null ? null : m_Sentence.dictResources[iRule]; } }
    }
}
