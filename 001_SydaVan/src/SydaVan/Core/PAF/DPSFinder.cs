/*
 * Holds the results a DPSFinder exposes: the DPS with its check digit and CBC, a MatchState saying
 * how the answer was reached, whether an organisation default DPS was used, and the BurstBase it
 * worked from. The public properties are get-only auto-properties kept apart from the private m_
 * fields with similar names. Those fields also record whether the postcode and the address matched
 * and whether a department was removed.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst.Address.UK_Culture;
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using SydaVan.Core.PAF.Indexes;
using SydaVan.Core.PAF.Indexes.SQLLite;
using SydaVan.Core;

namespace SydaVan.Core.PAF
{
    public class DPSFinder
    {
        /// <summary>
        /// Distinct from BurstBase.MatchState, hence the DPSFinder.MatchState qualification on the
        /// fields; values run 0 to 7 in order, so an unset m_matchStatus holds DirectMatch.
        /// </summary>
        public enum MatchState
        {
            DirectMatch,
            LooseUnique,
            MultiMatch,
            NoMatch,
            BadInputData,
            BestOfRestFullPC,
            BestOFRestOutcode,
            BestOfRestPCMismatch
        }

        public string DPS { get; }

        public string CheckDigit { get; }

        public string CBC { get; }

        public DPSFinder.MatchState MatchStatus { get; }

        public BurstBase PAFBurst { get; }

        public bool OrganisationDefaultDPS { get; }



        private Settings m_settings;
        private Styling m_style;
        private Burst.Address.Burst m_burst;
        private PAFEngine m_engine;
        private string m_DPS;
        private string m_CD;
        private string m_CBC;
        private string DPS_pointSuffix;
        private string m_dpsBN;
        private string m_dpsSBN;
        private string m_dpsTF;
        private string m_dpsOC;
        private bool m_postcodeMatched;
        private bool m_addressMatched;
        private bool m_OrganisationDefaultDPS;
        private string m_outcode;
        private bool m_depRemoved;
        private string m_lDep;
        private DPSFinder.MatchState m_matchStatus;
        private BurstBase m_PAFBurst;
        private bool PAF_AccurateSuffix;
    }
}
