/*
 * Fallback country that claims no credentials and routes every rule-matching and line-pattern call
 * to the base Address.Country helpers.
 */
namespace SydaVan.Core.Burst.Address.Default_Culture
{
	public class Country : SydaVan.Core.Burst.Address.Country
	{
		public override string Name
		{
			get
			{
				return "Country";
			}
		}

		/// <summary>
		/// The default country is the one taken when no other has credentials; it has none of its
		/// own.
		/// </summary>
		public override bool HasCredentials(int Level, SydaVan.Core.Burst.Base.Paragraph Paragrapgh)
		{
			return false;
		}

		public override void FindDBMatches(SydaVan.Core.Burst.Address.Paragraph address)
		{
		    // The shorter overloads fill in null for forcedRule and false for assumeClean, so all
		    // three forms end in the three-argument one.
		    FindDBMatches(address, null, false);
		}

		public override void FindDBMatches(SydaVan.Core.Burst.Address.Paragraph address, string forcedRule)
		{
		    FindDBMatches(address, forcedRule, false);
		}

		public override void FindDBMatches(SydaVan.Core.Burst.Address.Paragraph address, string forcedRule, bool assumeClean)
		{
		    // MatchRules from the base class does all the work; this class adds no
		    // country-specific step before or after it.
		    MatchRules(address, forcedRule, assumeClean);
		}

		public override string GetTopPattern(SydaVan.Core.Burst.Address.Paragraph address)
		{
		    // The two patterns differ only in the first LinePattern flag: false asks for the top
		    // pattern.
		    return LinePattern(address, false, false);
		}

		public override string GetBottomPattern(SydaVan.Core.Burst.Address.Paragraph address)
		{
		    // Passing true as the first flag selects the bottom pattern; the second flag stays
		    // false in both.
		    return LinePattern(address, true, false);
		}
	}
}
