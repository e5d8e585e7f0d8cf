
/*
 * Handles French addresses. Credentials come from the country name appearing as a word in the
 * address lines, and pattern building and rule matching go through the shared base methods.
 */
namespace SydaVan.Core.Burst.Address.Western_Europe_Culture
{
    public partial class France : Country
    {
        public override string Name { get { return "France"; } }

        public France()
        {
            m_country = Countrys.France;
        }

        /// <summary>
        /// The country's name in the last line (level 1), the line above it (level 2) or any line.
        /// </summary>
        public override bool HasCredentials(int Level, SydaVan.Core.Burst.Base.Paragraph Paragrapgh)
        {
            // Compares words to Name, "France", ignoring case after trimming punctuation. Level 1
            // checks the last populated line, level 2 the line above it, level 3 or more any line
            // up to the last, and level 0 or below nothing.
            return NameInLines(Level, Paragrapgh);
        }

        public override void FindDBMatches(Paragraph address)
        {
            FindDBMatches(address, null, false);
        }

        public override void FindDBMatches(Paragraph address, string forcedRule)
        {
            FindDBMatches(address, forcedRule, false);
        }

        public override void FindDBMatches(Paragraph address, string forcedRule, bool assumeClean)
        {
            MatchRules(address, forcedRule, assumeClean);
        }

        public override string GetTopPattern(Paragraph address)
        {
            return LinePattern(address, false, false);
        }

        public override string GetBottomPattern(Paragraph address)
        {
            return LinePattern(address, true, false);
        }
    }
}
