using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SydaVan.Core.Burst.Address
{
    /// <summary>
    /// Base for each country's layout handling: concrete types supply the name, credential checks,
    /// pattern extraction and database matching.
    /// </summary>
    public abstract class Country
    {
        /// <summary>
        /// The numeric values are fixed explicitly, so stored or compared integers stay stable if
        /// members are reordered.
        /// </summary>
        public enum Countrys : int
        {
            Unknown = -1,
            UK = 1,
            France = 2,
            Canada = 3,
        }
        public enum TopRuleStatuses : int
        {

            /// <summary>
            /// The string contents of the field specified are a concatenatiom of the Lingua Franca tokens
            /// contained in the <see cref="SydaVan.Core.Burst.Resources.ResourceDictionaries.Country.Pattern">Top_Pattern_full</see> 
            /// and the tocken exisatance identitiers found in the pattern rule dispersed between the current <see cref="CountryObjectResource">Country Object's</see> 
            /// own credentials recourse collection items top pattern fields. This current top rule pattern has been found not
            /// to be strcitly unicque to the active set of candidate words organised in the <see cref="Sentence.WString_Shingles_Matches">tokenised active candidate
            /// rule buckets</see> specified. Patterns type <see cref="Pattern.TopPatterns.Found">Found</see> cannot be further progressed because
            /// the ability to find an unique match in the address before one of the candidate word buckets have been exhausted cannot be guessed.
            ///<para>Attribute that classifies rules as not having defined a slice in the address containing elements that exclusively pick out unique address components to extract.</para>
            /// </summary>
            Found,


            /// <summary>
            /// The string contents of the field specified are a concatenatiom of the Lingua Franca tokens
            /// contained in the <see cref="SydaVan.Core.Burst.Resources.ResourceDictionaries.Country.Pattern">Top_Pattern_full</see> 
            /// and the tocken exisatance identitiers found in the pattern rule dispersed between the current <see cref="CountryObjectResource">Country Object's</see> 
            /// own credentials recourse collection items top pattern fields. This current top rule pattern has been partially found but as
            /// yet are not fully constructed. Patterns type <see cref="Pattern.TopPatterns.Partial">Partial</see> must further 
            /// progress, in so doing they may be marked with stronger attribute states such as <see cref="NotFound">NotFound</see>, 
            /// <see cref="Quick" >Quick</see>, <see cref="Forced">Forced</see>, E_STYLE_PARAGRAPH_ADDRESS_RULE, until eventually a unique match can be found or guessed. The partial pattern rule specified 
            /// is the most stong partial pattern rule found in so fat since the beginning of the current address progression 
            /// cycle completely. The exitence of this pattern type indicates that the further progression of the <see cref="Sentence.Status">
            /// Address Header Paragraph's Top Sentence</see> is required. Other alternate top 
            /// address grammars in the Country's <see cref="SydaVan.Core.Burst.Resources.CountryItem.Top_Pattern">Top_Patterns</see> collection may need 
            /// probbing out until the stronger match can be found in the the top attribute specified.
            /// </summary>
            Partial,

            /// <summary>
            /// The content of the <see cref="Address.Country.m_topPattern">member variable</see> are a concatenatiom of the Lingua Franca tokens
            /// contained in the <see cref="SydaVan.Core.Burst.Resources.ResourceDictionaries.Country.Pattern">Top_Pattern_full</see> 
            /// and the tocken exisatance identitiers found in the pattern rule dispersed between the current <see cref="CountryObjectResource">Country Object's</see> 
            /// and Word array's index positions. This top pattern has been soundly disproven that a possible match could ever be found
            /// int the address. Candidate words with the currently declined rules <see cref="Word.TopRuleStatus">
            /// Top Rule attribute</see> are no good to us uintesting in the address any further. Do not use this
            /// attribute for other rules because they have been rejected by other pattern branches as 
            /// completely opposite attrribute declerations may be accepted by othet pattern rules. Together the 
            /// attributes <see cref="SydaVan.Core.Burst.Address.Pattern.TopPatterns.Found">Found</see> and 
            /// this attribute <see cref="SydaVan.Core.Burst.Address.Pattern.TopPatterns.NotFound">NotFound</see>
            /// assigned to the <see cref="Word.TopRuleStatus">words</see> that share it show contrary approaches in the
            /// search for unique matches in the candidate word collections of the given 
            /// <see cref="Sentence.WString_Shingles_Matches">WString rule buckets</see>.
            /// </summary>
            NotFound,

            /// <summary>
            /// The string contents of the field specified are a concatenatiom of the Lingua Franca tokens
            /// contained in the <see cref="SydaVan.Core.Burst.Resources.ResourceDictionaries.Country.Pattern">Top_Pattern_full</see> 
            /// and the tocken exisatance identitiers found in the pattern rule dispersed between the current <see cref="CountryObjectResource">Country Object's</see> 
            /// own credentials recourse collection items top pattern fields. This current pattern has been quickly tested for matches in in the
            /// address found, but nothing was found nor expected from there tests. Patterns type <see cref="Pattern.TopPatterns.Quick">Quick</see> 
            /// must never be seen to have ben declined globally, instead they may be declared as that delining candidate words' current
            /// growth profile on a cycle by cycle basises or until a unique match can be found, P of this attribute
            /// need only indicate that the quick test initiated by the behaviour controlling side of the  
            /// that controls acceptsnce of the current token made for the <see cref="Sentence.Status">address header paragraph's Top sentence</see> had indicated and rejection of a match wanting pattern
            /// for the currently active Word with assign <see cref="Status">TopRuleStatuses</see> to this conditional curent word bucket 
            /// specified.
            /// </summary>
            Quick,

            /// <summary>
            /// The content of the <see cref="Address.Country.m_topPattern">member variable</see> are a concatenatiom of the Lingua Franca tokens
            /// contained in the <see cref="SydaVan.Core.Burst.Resources.ResourceDictionaries.Country.Pattern">Top_Pattern_full</see> 
            /// and the tocken exisatance identitiers found in the pattern rule dispersed between the current <see cref="CountryObjectResource">Country Object's</see> 
            /// and Word array's index positions. This top pattern has been forced upon the address using Force Attirbute restrictions. 
            /// Remember that this has the potential
            /// to throw out other factors in the sceneario.
            /// </summary>
            Forced,

            /// <summary>
            /// Ends the top statuses; Found through Forced carry the descriptions above.
            /// </summary>
            PAF
        };
        /// <summary>
        /// The bottom Pattern_string attribute field enumerated discribes how the rule was found concerning factual relevance in the evaluated address.
        /// </summary>
        /// <remarks>This attribute is set by the initial evaluation method of the Pattern_string rule at the diffrent bottom rule stages, quick, partial, forced, en-causo.
        /// Found indicates a solid search has determined than an ewquality match exists, and can be unambiguously defined.
        /// Partial indicates that test are being carried out on an opportunity as quick test may be run on a bottom test identying more work needs initiating
        /// </remarks>
        /// 

        public enum BottomRuleStatuses : int
        {
            /// <summary>
            /// Found through PAF take the integer values 0 to 4 in declaration order, so inserting
            /// a member shifts every later value.
            /// </summary>
            Found,
            Guessed,
            Quick,
            Forced,
            PAF
        }

        /// <summary>
        /// Unknown until a derived type sets the country.
        /// </summary>
        protected internal Countrys m_country = Countrys.Unknown;
        protected internal string m_topPattern, m_bottomPattern;
        protected internal string m_rolePattern;
        protected internal string m_preRolePattern;
        protected internal string m_topRule, m_bottomRule;
        protected internal string m_roleRule;
        protected internal StringBuilder m_completeRuleWithLineBreaks;
        /// <summary>
        /// Both start lines use -1 to mean no line has been assigned yet.
        /// </summary>
        protected internal int m_addressBottomStartLine = -1;
        protected internal int m_addressTopBlockStartLine = -1;
        protected internal TopRuleStatuses m_topRuleStatus;
        protected internal BottomRuleStatuses m_bottomRuleStatus;

        /// <summary>
        /// Stays null until something assigns it, so read FormattedAddress with a null check.
        /// </summary>
        protected internal List<string> m_formattedAddress;

        protected Paragraph m_baseAddress;

        public string TopPattern { get { return m_topPattern; } }
        public string BottomPattern { get { return m_bottomPattern; } }
        /// <summary>
        /// Top and bottom patterns joined top first; a null part adds nothing, so a missing bottom
        /// returns the top alone.
        /// </summary>
        public string Pattern { get { return TopPattern + BottomPattern; } }
        public string TopRule { get { return m_topRule; } }
        public string BottomRule { get { return m_bottomRule; } }
        public string RolePattern { get { return m_rolePattern; } }
        public string PreRolePattern { get { return m_preRolePattern; } }
        public string RoleRule { get { return m_roleRule; } }
        /// <summary>
        /// Appends the role pattern to the joined top and bottom patterns.
        /// </summary>
        public string CompleteRule { get { return Pattern + m_rolePattern; } }
        public int AddressBottomStartLine { get { return m_addressBottomStartLine; } }
        public TopRuleStatuses TopRuleStatus { get { return m_topRuleStatus; } }
        public BottomRuleStatuses BottomRuleStatus { get { return m_bottomRuleStatus; } }
        public List<string> FormattedAddress { get { return m_formattedAddress; } }
        public Paragraph BaseAddress { get { return m_baseAddress; } }
        public Countrys CountryType { get { return m_country; } }
        /// <summary>
        /// Level selects the credential tier being tested, matching the Level1, Level2 and Level3
        /// tiers in Paragraph.
        /// </summary>
        public abstract bool HasCredentials(int Level, SydaVan.Core.Burst.Base.Paragraph Paragrapgh);
        public abstract string Name { get; }

        public abstract void FindDBMatches(Paragraph address);
        /// <summary>
        /// Overloads let a caller force a specific rule and mark the input as needing no cleanup.
        /// </summary>
        public abstract void FindDBMatches(Paragraph address, string forcedRule);
        public abstract void FindDBMatches(Paragraph address, string forcedRule, bool assumeClean);
        public abstract string GetTopPattern(Paragraph address);
        public abstract string GetBottomPattern(Paragraph address);

        /// <summary>
        /// Falls back to Undefined when no base address has been attached.
        /// </summary>
        public Paragraph.CountrySelectionTier CountrySelectionReason { get { return m_baseAddress == null ? Paragraph.CountrySelectionTier.Undefined : m_baseAddress.CountrySelectionReason; } }

        public virtual Styling Style { get; set; }

        /// <summary>
        /// The pattern character of a word: '#' for a number, '?' for a word not recognised. The
        /// word is cleaned first (surrounding punctuation dropped) unless assumeClean is set.
        /// </summary>
        protected internal virtual char WordPattern(string word)
        {
            return word.Length > 0 && word.All(char.IsDigit) ? '#' : '?';
        }

        static string Clean(string word, bool assumeClean)
        {
            return assumeClean ? word : word.Trim(',', '.', ';', ':', '"', '\'', '(', ')');
        }

        /// <summary>
        /// One pattern character per word, lines joined by '/'. The bottom is the last populated
        /// line, the top the populated lines above it.
        /// </summary>
        protected string LinePattern(Base.Paragraph address, bool bottom, bool assumeClean)
        {
            List<string> lines = new List<string>();
            int last = address.LastPopulatedLinePosition;
            for (int i = bottom ? last : 0; i < (bottom ? last + 1 : last) && i < address.Sentences.Count; i++)
                if (address[i] != null && address[i].isPopulatedSentence)
                    lines.Add(new string(address[i].Select(w => WordPattern(Clean(w.Value, assumeClean))).ToArray()));
            return string.Join("/", lines);
        }

        /// <summary>
        /// The rule of the country's rule table for a pattern, or null when it has none.
        /// </summary>
        protected internal virtual string FindRule(string pattern)
        {
            return null;
        }

        /// <summary>
        /// Builds the top and bottom patterns of the address and finds their rules, or takes the
        /// forced rule for both.
        /// </summary>
        protected void MatchRules(Paragraph address, string forcedRule, bool assumeClean)
        {
            m_baseAddress = address;
            m_addressBottomStartLine = address.LastPopulatedLinePosition;
            m_topPattern = LinePattern(address, false, assumeClean);
            m_bottomPattern = LinePattern(address, true, assumeClean);
            m_formattedAddress = address.Where(s => s.isPopulatedSentence).Select(s => s.GetValue).ToList();
            if (forcedRule != null)
            {
                m_topRule = m_bottomRule = forcedRule;
                m_topRuleStatus = TopRuleStatuses.Forced;
                m_bottomRuleStatus = BottomRuleStatuses.Forced;
                return;
            }
            m_topRule = FindRule(m_topPattern);
            m_bottomRule = FindRule(m_bottomPattern);
            m_topRuleStatus = m_topRule == null ? TopRuleStatuses.NotFound : TopRuleStatuses.Found;
            m_bottomRuleStatus = m_bottomRule == null ? BottomRuleStatuses.Guessed : BottomRuleStatuses.Found;
        }

        /// <summary>
        /// The country's name as a word of the last populated line (level 1), the line above it
        /// (level 2) or any line (level 3).
        /// </summary>
        protected bool NameInLines(int level, Base.Paragraph address)
        {
            int last = address.LastPopulatedLinePosition;
            for (int i = 0; i <= last && i < address.Sentences.Count; i++)
                if ((level >= 3 || i == last - level + 1) && address[i] != null
                    && address[i].Any(w => string.Equals(Clean(w.Value, false), Name, StringComparison.OrdinalIgnoreCase)))
                    return true;
            return false;
        }
    }
}
