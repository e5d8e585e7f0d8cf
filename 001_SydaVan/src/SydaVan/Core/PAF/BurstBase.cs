/*
 * Holds the state of one address being matched: the input split into parts (organisation,
 * department, building number and name, sub-building, locality, town, county and postcode), the
 * field lists grouped by address part, and the lists of kept and rejected candidate addresses. It
 * declares no methods. The m_ fields are protected or protected internal, so derived classes and
 * code in the same assembly fill and read them. The public get-only properties are separate
 * auto-properties with storage of their own.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using SydaVan.Core.Indexes;
using SydaVan.Core.Indexes.Sets;
using SydaVan.Core.PAF.Indexes;
using SydaVan.Core.PAF.Indexes.SQLLite;
using SydaVan.Core.PAF.Score;

namespace SydaVan.Core.PAF
{
	public class BurstBase : IAddressScorable
	{
		/// <summary>
		/// Pairs a structured set with a flag for whether it has been loaded; Loaded starts false,
		/// the default for a bool field.
		/// </summary>
		internal class SetHolder
		{
			internal IStructuredSet StructuredSet;

			internal bool Loaded;
		}

		/// <summary>
		/// In decimal these are 255, 251, 20, 12 and 16.
		/// </summary>
		internal enum MatchWeight
		{
			FullScore = 0xFF,
			NearFullScore = 0xFB,
			ShortScore = 0x14,
			MediumScore = 0xC,
			LongScore = 0x10
		}

		public enum MatchState
		{
			Full,
			Partial,
			Unmatched,
			UnmatchedWithDPS
		}

		/// <summary>
		/// Undefined is first and so has value 0, which is what an unset m_incomingPostcodeState
		/// holds.
		/// </summary>
		public enum IncomingPostcodeState
		{
			Undefined,
			Full,
			OutboundOnly,
			None
		}

		/// <summary>
		/// Each member is a separate bit, so parts combine with | and are tested with &amp;;
		/// Building | Street, for example, is 0x14.
		/// </summary>
		private enum FieldFlags
		{
			Organisation = 0x1,
			Department = 0x2,
			Building = 0x4,
			SubBuilding = 0x8,
			Street = 0x10,
			Town2 = 0x20,
			County = 0x40,
			Postcode = 0x80
		}

		protected bool m_debug;

		protected const int m_Perc = 50;

		/// <summary>
		/// Field lists grouped by address part; TopFields, BnumFields and the other public lists
		/// are separate get-only properties, not these fields.
		/// </summary>
		protected List<IField> m_topFields;

		protected List<IField> m_orgFields;

		protected List<IField> m_bnumFields;

		protected List<IField> m_subBuildingFields;

		protected List<IField> m_tfareFields;

		protected List<IField> m_townFields;

		protected List<IField> m_countyFields;

		private int m_matchScore;

		protected List<FullAddress> m_results;

		protected List<FullAddress> m_rejected;

		protected OrderedSet m_rejectedIDs;

		protected int m_maxResults;

		protected UKCountry m_burstAddress;

		protected SydaVan.Core.Matching.MatchableAddress m_matchableAddress;

		protected PAFEngine m_engine;

		protected internal bool m_lite;

		protected internal bool m_dropOrg;

		protected internal bool m_timedOut;

		protected Settings m_settings;

		protected internal SydaVan.Core.Matching.Match m_matchEngine;

		protected internal BuildingInfo m_BuildingInput;

		protected internal string m_organisation;

		protected internal string m_departmentName;

		protected internal string m_buildingNumber;

		protected internal string m_buildingRange;

		/// <summary>
		/// Building and sub-building names are each held three ways: whole, name alone and
		/// identifier.
		/// </summary>
		protected internal string m_buildingNameWhole;

		protected internal string m_buildingNameIdentifier;

		protected internal string m_buildingName;

		protected internal string m_subBuildingName;

		protected internal string m_subBuildingIdentifier;

		protected internal string m_subBuildingNameWhole;

		protected internal string m_Floor;

		protected internal string m_FloorIdentifier;

		protected internal string m_Block;

		protected internal string m_BlockIdentifier;

		/// <summary>
		/// m_tFare, m_deptTFare and m_indEstate each have Desc and Full companions holding the same
		/// part in other forms.
		/// </summary>
		protected internal string m_tFare;

		protected internal string m_tFareDesc;

		protected internal string m_tFareFull;

		protected internal string m_originalTFareDesc;

		protected internal string m_originalTown;

		protected internal string m_deptTFare;

		protected internal string m_deptTFareDesc;

		protected internal string m_deptTFareFull;

		protected internal string m_indEstate;

		protected internal string m_indEstateDesc;

		protected internal string m_indEstateFull;

		protected internal string m_dDLocality;

		protected internal string m_dLocality;

		protected internal string m_town;

		/// <summary>
		/// The postcode is held whole in m_postCode and as its outcode and incode halves.
		/// </summary>
		protected internal string m_outcode;

		protected internal string m_incode;

		protected internal string m_postCode;

		protected internal string m_extras;

		protected internal string m_county;

		protected internal string m_poBox;

		protected bool m_preferWelsh;

		private bool m_overseas;

		private bool m_countryDeduced;

		private string m_deducedCountry;

		private IncomingPostcodeState m_incomingPostcodeState;

		protected Styling m_style;

		private SydaVan.Core.Matching.MatchElements[] m_matchElements;

		/// <summary>
		/// Get-only auto-properties like this one have hidden storage of their own and can be
		/// assigned only in this class's constructor, so writing m_settings does not change
		/// Settings.
		/// </summary>
		public Settings Settings
		{
			get;
		}

		public bool TimedOut
		{
			get;
		}

		public MatchState MatchStatus
		{
			get;
		}

		public IncomingPostcodeState IncomingPostcodeStatus
		{
			get;
		}

		public bool Overseas
		{
			get;
		}

		public string DeducedCountry
		{
			get;
		}

		public UKCountry BurstAddress
		{
			get;
		}

		internal SydaVan.Core.Matching.Match MatchResult
		{
			get;
		}

		public List<FullAddress> Results
		{
			get;
		}

		public List<FullAddress> Rejected
		{
			get;
		}

		public string OrganisationName
		{
			get;
		}

		public string DepartmentName
		{
			get;
		}

		public string BuildingNumber
		{
			get;
		}

		/// <summary>
		/// Unlike its neighbours this property has a setter, so any caller can write it;
		/// PAF_DeliveryPointSuffix below is the same.
		/// </summary>
		public string BuildingNumberRaw { get; set; }

		public string BuildingNameWhole
		{
			get;
		}

		public string BuildingName
		{
			get;
		}

		public string BuildingIdent
		{
			get;
		}

		public string SubBuildingIdentifier
		{
			get;
		}

		/// <summary>
		/// Despite its m_ prefix this is a get-only property, not a field.
		/// </summary>
		protected internal bool m_subBuildingInfoPresent
		{
			get;
		}

		public string TFare
		{
			get;
		}

		public string TFareDescriptor
		{
			get;
		}

		public string TFareFull
		{
			get;
		}

		public string IndEstate
		{
			get;
		}

		public string IndEstateDescriptor
		{
			get;
		}

		public string IndEstateFull
		{
			get;
		}

		public string DeptTFare
		{
			get;
		}

		public string DeptTFareDesc
		{
			get;
		}

		public string DDLocality
		{
			get;
		}

		public string DLocality
		{
			get;
		}

		public string Town
		{
			get;
		}

		public string POBox
		{
			get;
		}

		public string PostCode
		{
			get;
		}

		public string Outcode
		{
			get;
		}

		public string Incode
		{
			get;
		}

		public string PAF_DeliveryPointSuffix { get; set; }

		public List<IField> TopFields
		{
			get;
		}

		public List<IField> BnameOrgFields
		{
			get;
		}

		public List<IField> BnumFields
		{
			get;
		}

		public List<IField> TfareFields
		{
			get;
		}

		public List<IField> SubBuildingFields
		{
			get;
		}

		public List<IField> TownFields
		{
			get;
		}

		public List<IField> CountyFields
		{
			get;
		}

		public IField PostCodeField
		{
			get;
		}
	}
}
