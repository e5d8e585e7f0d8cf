/*
 * Defines the UK address model: enums that name the parts of an address and the identifier
 * sub-parts, word-type codes that classify tokens, and two tables that tie premise and
 * thoroughfare elements to their identifiers with a maximum count. Each UKCountry instance exposes
 * its address parts as read-only string properties over private fields, along with element lists
 * and the rule text. GetPremiseElemetRule packs which of building name, sub-building and building
 * number are present into a 3-bit code. The UKLevel1 property hands out the level 1 rule data that
 * Resources also reads.
 */
using SydaVan.Core.Burst;
using SydaVan.Core.Burst.Address.UK_Culture;
using SydaVan.Core.Burst.Resources;
using System.Collections.Generic;

namespace SydaVan.Core.Burst.Address.UK_Culture.UK
{
	/// <summary>
	/// Every private string field below starts null, and each getter returns its field as it is, so
	/// an unset part reads as null rather than empty.
	/// </summary>
	public class UKCountry : UK_Style, IUKAddressRefomattable
	{
		/// <summary>
		/// One row of the pair tables: an element, the sub-element that identifies it, and MaxQty,
		/// the count given for that pairing.
		/// </summary>
		public struct ElementPair
		{
			public UKCountry.UKElement Main;

			public UKCountry.UKSubElement Sub;

			public int MaxQty;
		}

		/// <summary>
		/// Numbered from 0 after Undefined = -1, so members can index arrays. MaxValue is 38, the
		/// number of members from JobTitle to Unknown.
		/// </summary>
		public enum UKElement
		{
			Undefined = -1,
			JobTitle,
			Department,
			Company,
			POBox,
			Block,
			Flat,
			Floor,
			Room,
			House,
			HouseRange,
			QualifyingHouse,
			Building,
			TFare,
			QualTFare,
			Estate,
			IndEstate,
			DDLocality,
			DDLocalityNoise,
			DLocality,
			DLocalityNoise,
			Town,
			TownNoise,
			Area,
			AreaNoise,
			County,
			CountyNoise,
			ZIP,
			ZIP_Part1,
			ZIP_Part2,
			ZIPNoise,
			Province,
			ProvinceNoise,
			Country,
			CountryNoise,
			Extras,
			BottomExtras,
			Drop,
			Unknown,
			MaxValue
		}

		/// <summary>
		/// Same scheme as UKElement: Undefined = -1, identifiers 0 to 9, and MaxValue = 10 as their
		/// count.
		/// </summary>
		public enum UKSubElement
		{
			Undefined = -1,
			POBoxIdentifier,
			BlockIdentifier,
			FlatIdentifier,
			RoomIdentifier,
			FloorIdentifier,
			HouseIdentifier,
			BuildingIdentifier,
			TFareIdentifier,
			QualTFareIdentifier,
			IndEstateIdentifier,
			MaxValue
		}

		/// <summary>
		/// Mixes explicit and implicit values, and an implicit member is one more than the member
		/// before it, so inserting a member shifts its unnumbered successors. Example: a member
		/// added after CompanyIdentifier would take 98 and push BuildingIdentifier to 99, while one
		/// added after TownPossible would take 110 and leave FloorIdentifier at 111. Every value is
		/// distinct.
		/// </summary>
		public enum UKWordTypes
		{
			CompanyIdentifier = 97,
			BuildingIdentifier,   // 98
			DirectionalWord = 100,
			JobTitle,			  // 101
			FlatIdentifier,       // 102
			/// <summary>
			/// RoomIdentifier breaks the run with 49, which is why DepartmentIdentifier has to
			/// restate 103 to continue the sequence.
			/// </summary>
			RoomIdentifier = 49,
			DepartmentIdentifier = 103,
			HouseIdentifier,      // 104
			IndustrialEstateIdentifier,	// 105
			ThoroughfareIdentifireJoined, // 106
			BlockIdentifier,	// 107
			ThroughfareIdentifierLeft, // 108
			TownPossible,		// 109
			FloorIdentifier = 111,
			POBoxIdentifier,	// 112
			QualififyingThroughfareIdentifier,	// 113
			ThroughfareIdentifierRight,	// 114
			StateCountyPossible,	// 115
			ThroughfareIdentifier,	// 116
			TextToBeDroppedBottom,	// 117
			Province,			// 118
			GeoArea,			// 119
			TextToKeepBottom,	// 120
			ResidentialEstateIdentifier,	// 121
			ZipPart,			// 122
			/// <summary>
			/// From here on every member has an explicit value, so moving these lines does not
			/// change any value.
			/// </summary>
			LineBreak = 47,
			CompassPoint = 42,
			Number = 35,
			NumberWithTrailingAlpha = 37,
			NumberWithEmbeddedHypen = 126,
			NumberWithEmbeddedSlash = 33,
			N9NScottishTenement = 94,
			LeadingNumber = 43,
			TrailingNumber = 45,
			HasNumbers = 38,
			SingleAlpha = 64,
			TwoAlpha = 36,
			DontKnow = 63,
			DuplicateLine = 34,
			CareOfInAddress = 58,
			SplitShireToken = 41,
			OfThe = 123,
			CompanyRecognised = 65,
			BuildingDerived = 66,
			CountryRecognised = 67,
			DirectionalWordConfirmed = 68,
			FlatDerived = 70,
			RoomDerived = 50,
			DepartmentDerived = 71,
			HouseNumberDerived = 72,
			IndustrialEstateDerived = 73,
			JoinedThoroughfareConfirmed = 74,
			BlockDerived = 75,
			TownConfirmed = 77,
			QualifyingThroughfareHouseDerived = 78,
			FloorDerived = 79,
			POBoxDerived = 80,
			QualifyingThroughfareDerived = 81,
			StateCountyConfirmed = 83,
			ThroughfareDerived = 84,
			UnwantedText = 85,
			ProvinceConfirmed = 86,
			GeoAreaConfirmed = 87,
			ExtraKeptText = 88,
			ResidentialEstateDerived = 89,
			ZipRecognised = 90,
			/// <summary>
			/// And, Undefined and CompanyEnding lie far above every other value; Undefined here is
			/// 9632, unlike the -1 of the two element enums.
			/// </summary>
			And = 8901,
			OrgAlias = 163,
			BFPO = 172,
			Undefined = 9632,
			CompanyEnding = 8364,
		}



		/// <summary>
		/// Twelve pairs in element order. House appears twice, with MaxQty 1 and 4, and Estate and
		/// IndEstate share IndEstateIdentifier. As an instance field with an initializer, it gives
		/// every UKCountry its own array.
		/// </summary>
		protected internal UKCountry.ElementPair[] MainElementPairs = new UKCountry.ElementPair[]
		{
			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.POBox,
				Sub = UKCountry.UKSubElement.POBoxIdentifier,
				MaxQty = 1
			}, 
			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.Block,
				Sub = UKCountry.UKSubElement.BlockIdentifier,
				MaxQty = 1
			}, 
			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.Flat,
				Sub = UKCountry.UKSubElement.FlatIdentifier,
				MaxQty = 1
			}, 
			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.Room,
				Sub = UKCountry.UKSubElement.RoomIdentifier,
				MaxQty = 1
			}, 
			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.Floor,
				Sub = UKCountry.UKSubElement.FloorIdentifier,
				MaxQty = 1
			}, 
			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.House,
				Sub = UKCountry.UKSubElement.HouseIdentifier,
				MaxQty = 1
			}, 
			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.House,
				Sub = UKCountry.UKSubElement.HouseIdentifier,
				MaxQty = 4
			}, 
			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.Building,
				Sub = UKCountry.UKSubElement.BuildingIdentifier,
				MaxQty = 2
			},

			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.TFare,
				Sub = UKCountry.UKSubElement.TFareIdentifier,
				MaxQty = 2
			}, 
			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.QualTFare,
				Sub = UKCountry.UKSubElement.QualTFareIdentifier,
				MaxQty = 1
			}, 
			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.Estate,
				Sub = UKCountry.UKSubElement.IndEstateIdentifier,
				MaxQty = 2
			}, 
			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.IndEstate,
				Sub = UKCountry.UKSubElement.IndEstateIdentifier,
				MaxQty = 1
			}
		};

		/// <summary>
		/// Holds the same twelve pairs and counts as MainElementPairs, ordered mostly by
		/// sub-element; the two tables agree pair for pair, so editing only one puts them out of
		/// step.
		/// </summary>
		protected internal UKCountry.ElementPair[] SubElementPairs = new UKCountry.ElementPair[]
		{
			new UKCountry.ElementPair
			{
				Sub = UKCountry.UKSubElement.POBoxIdentifier,
				Main = UKCountry.UKElement.POBox,
				MaxQty = 1
			}, 
			new UKCountry.ElementPair
			{
				Sub = UKCountry.UKSubElement.FloorIdentifier,
				Main = UKCountry.UKElement.Floor,
				MaxQty = 1
			}, 
			new UKCountry.ElementPair
			{
				Sub = UKCountry.UKSubElement.RoomIdentifier,
				Main = UKCountry.UKElement.Room,
				MaxQty = 1
			}, 
			new UKCountry.ElementPair
			{
				Sub = UKCountry.UKSubElement.FlatIdentifier,
				Main = UKCountry.UKElement.Flat,
				MaxQty = 1
			}, 
			new UKCountry.ElementPair
			{
				Sub = UKCountry.UKSubElement.BlockIdentifier,
				Main = UKCountry.UKElement.Block,
				MaxQty = 1
			}, 
			new UKCountry.ElementPair
			{
				Sub = UKCountry.UKSubElement.BuildingIdentifier,
				Main = UKCountry.UKElement.Building,
				MaxQty = 2
			}, 
			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.House,
				Sub = UKCountry.UKSubElement.HouseIdentifier,
				MaxQty = 1
			}, 
			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.House,
				Sub = UKCountry.UKSubElement.HouseIdentifier,
				MaxQty = 4
			}, 
			new UKCountry.ElementPair
			{
				Main = UKCountry.UKElement.TFare,
				Sub = UKCountry.UKSubElement.TFareIdentifier,
				MaxQty = 2
			}, 
			new UKCountry.ElementPair
			{
				Sub = UKCountry.UKSubElement.QualTFareIdentifier,
				Main = UKCountry.UKElement.QualTFare,
				MaxQty = 1
			}, 
			new UKCountry.ElementPair
			{
				Sub = UKCountry.UKSubElement.IndEstateIdentifier,
				Main = UKCountry.UKElement.Estate,
				MaxQty = 2
			}, 
			new UKCountry.ElementPair
			{
				Sub = UKCountry.UKSubElement.IndEstateIdentifier,
				Main = UKCountry.UKElement.IndEstate,
				MaxQty = 1
			}
		};

		protected bool m_ruleProcessed;

		/// <summary>
		/// Returned as-is by AddressElements; callers get the array itself, so changes they make to
		/// it reach this instance.
		/// </summary>
		protected List<Element>[] m_addressElements;

		/// <summary>
		/// Returned as-is by CompleteAddress; the list is shared with callers, not copied.
		/// </summary>
		protected List<Element> m_completeAddress;

		protected Element m_lastPCodeElement;

		protected string m_lastCodeResult;

		protected Styling m_lastPCodeStyle;

		/// <summary>
		/// Public and created empty for each instance, so it is not null unless someone assigns to
		/// the field.
		/// </summary>
		public List<Element> Hazards = new List<Element>();

		private Styling m_style;

		private bool m_concatIndicator;

		private string m_jobTitle;

		private string m_department;

		private string m_company;

		private string m_poBox;

		private string m_block;

		private string m_blockDerived;

		private string m_blockIdentifier;

		private string m_flat;

		private string m_flatDerived;

		private string m_flatIdentifier;

		private string m_floor;

		private string m_buildingNumber;

		private string m_houseRange;

		private string m_qualifyingHouse;

		private string m_building;

		private string m_buildingDerived;

		private string m_buildingIdentifier;

		private string m_throughfareWhole;

		private string m_throughfare;

		private string m_throughfareDescriptor;

		private string m_dependantThroughfareWhole;

		private string m_dependantThroughfare;

		private string m_dependantThroughfareDescriptor;

		private string m_estateWhole;

		private string m_estateDerived;

		private string m_estateIdentifier;

		private string m_indEstateWhole;

		private string m_indEstateDerived;

		private string m_indEstateIdentifier;

		private string m_doubleDependantLocality;

		private string m_ddLocalityNoise;

		private string m_dependantLocality;

		private string m_dLocalityNoise;

		private string m_postTown;

		private string m_townNoise;

		private string m_area;

		private string m_areaNoise;

		private string m_county;

		private string m_countyNoise;

		/// <summary>
		/// The outward and inward parts of the postcode are held separately and exposed as Outcode
		/// and Incode.
		/// </summary>
		private string m_outcode;

		private string m_incode;

		private string m_zipNoise;

		private string m_province;

		private string m_provinceNoise;

		private string m_countryName;

		private string m_countryNoise;

		private string m_extras;

		private string m_bottomExtras;

		private string m_drop;

		private string m_unknown;

		private string m_completeRule;

		public List<Element>[] AddressElements
		{
			get
			{
				return this.m_addressElements;
			}
		}

		public List<Element> CompleteAddress
		{
			get
			{
				return this.m_completeAddress;
			}
		}

		public override Styling Style
		{
			get
			{
				return this.m_style;
			}
			set
			{
				this.m_style = value;
			}
		}

		public override string Name
		{
			get
			{
				return "UKCountry";
			}
		}

		/// <summary>
		/// Read-only here; the flag is kept in m_concatIndicator, which starts false.
		/// </summary>
		public bool ConcatIndicator
		{
			get
			{
				return this.m_concatIndicator;
			}
		}

		public string JobTitle
		{
			get
			{
				return this.m_jobTitle;
			}
		}

		public string Department
		{
			get
			{
				return this.m_department;
			}
		}

		public string Company
		{
			get
			{
				return this.m_company;
			}
		}

		public string POBox
		{
			get
			{
				return this.m_poBox;
			}
		}

		public string Block
		{
			get
			{
				return this.m_block;
			}
		}

		public string BlockDerived
		{
			get
			{
				return this.m_blockDerived;
			}
		}

		public string BlockIdentifier
		{
			get
			{
				return this.m_blockIdentifier;
			}
		}

		public string Flat
		{
			get
			{
				return this.m_flat;
			}
		}

		public string FlatDerived
		{
			get
			{
				return this.m_flatDerived;
			}
		}

		public string FlatIdentifier
		{
			get
			{
				return this.m_flatIdentifier;
			}
		}

		public string Floor
		{
			get
			{
				return this.m_floor;
			}
		}

		public string BuildingNumber
		{
			get
			{
				return this.m_buildingNumber;
			}
		}

		public string HouseRange
		{
			get
			{
				return this.m_houseRange;
			}
		}

		public string QualifyingHouse
		{
			get
			{
				return this.m_qualifyingHouse;
			}
		}

		public string Building
		{
			get
			{
				return this.m_building;
			}
		}

		public string BuildingDerived
		{
			get
			{
				return this.m_buildingDerived;
			}
		}

		public string BuildingIdentifier
		{
			get
			{
				return this.m_buildingIdentifier;
			}
		}

		public string ThroughfareWhole
		{
			get
			{
				return this.m_throughfareWhole;
			}
		}

		public string Throughfare
		{
			get
			{
				return this.m_throughfare;
			}
		}

		public string ThroughfareDescriptor
		{
			get
			{
				return this.m_throughfareDescriptor;
			}
		}

		public string DependantThroughfareWhole
		{
			get
			{
				return this.m_dependantThroughfareWhole;
			}
		}

		public string DependantThroughfare
		{
			get
			{
				return this.m_dependantThroughfare;
			}
		}

		public string DependantThroughfareDescriptor
		{
			get
			{
				return this.m_dependantThroughfareDescriptor;
			}
		}

		public string EstateWhole
		{
			get
			{
				return this.m_estateWhole;
			}
		}

		public string EstateDerived
		{
			get
			{
				return this.m_estateDerived;
			}
		}

		public string EstateIdentifier
		{
			get
			{
				return this.m_estateIdentifier;
			}
		}

		public string IndEstateWhole
		{
			get
			{
				return this.m_indEstateWhole;
			}
		}

		public string IndEstateDerived
		{
			get
			{
				return this.m_indEstateDerived;
			}
		}

		public string IndEstateIdentifier
		{
			get
			{
				return this.m_indEstateIdentifier;
			}
		}

		public string DoubleDependantLocality
		{
			get
			{
				return this.m_doubleDependantLocality;
			}
		}

		public string DDLocalityNoise
		{
			get
			{
				return this.m_ddLocalityNoise;
			}
		}

		public string DependantLocality
		{
			get
			{
				return this.m_dependantLocality;
			}
		}

		public string DLocalityNoise
		{
			get
			{
				return this.m_dLocalityNoise;
			}
		}

		public string PostTown
		{
			get
			{
				return this.m_postTown;
			}
		}

		public string TownNoise
		{
			get
			{
				return this.m_townNoise;
			}
		}

		public string Area
		{
			get
			{
				return this.m_area;
			}
		}

		public string AreaNoise
		{
			get
			{
				return this.m_areaNoise;
			}
		}

		public string County
		{
			get
			{
				return this.m_county;
			}
		}

		public string CountyNoise
		{
			get
			{
				return this.m_countyNoise;
			}
		}

		public string Outcode
		{
			get
			{
				return this.m_outcode;
			}
		}

		public string Incode
		{
			get
			{
				return this.m_incode;
			}
		}

		public string ZIPNoise
		{
			get
			{
				return this.m_zipNoise;
			}
		}

		public string Province
		{
			get
			{
				return this.m_province;
			}
		}

		public string ProvinceNoise
		{
			get
			{
				return this.m_provinceNoise;
			}
		}

		public string Country
		{
			get
			{
				return this.m_countryName;
			}
		}

		public string CountryNoise
		{
			get
			{
				return this.m_countryNoise;
			}
		}

		public string Extras
		{
			get
			{
				return this.m_extras;
			}
		}

		public string BottomExtras
		{
			get
			{
				return this.m_bottomExtras;
			}
		}

		public string Drop
		{
			get
			{
				return this.m_drop;
			}
		}

		public string Unknown
		{
			get
			{
				return this.m_unknown;
			}
		}

		public string CompleteRule
		{
			get
			{
				return this.m_completeRule;
			}
		}

		/// <summary>
		/// Groups elements under a primary element.
		/// </summary>
		/// <summary>
		/// The level 1 rule data of the UK resources.
		/// </summary>
		public static UKLevel1 UKLevel1
		{
			get
			{
				// Builds a new UKLevel1 on every read, so each access pays for construction and
				// returns a different object.
				return new UKLevel1();
			}
		}

		/// <summary>
		/// The premise rule of this address's building name, flat (its sub-building) and building
		/// number.
		/// </summary>
		public int GetPremiseElemetRule()
		{
			// Passes Building as the building name, Flat as the sub-building and BuildingNumber as
			// the number, so an address with only a flat gives 4.
			return this.GetPremiseElemetRule(this.Building, this.Flat, this.BuildingNumber);
		}

		/// <summary>
		/// The premise rule: 1 for a building number, plus 2 for a building name, plus 4 for a
		/// sub-building name; 0 when none is present.
		/// </summary>
		public int GetPremiseElemetRule(string BN, string SBN, string BNum)
		{
			// Example: BN "Rose Court", SBN empty and BNum "12" give 1 | 2 = 3, and all three
			// present give 7. Whitespace-only strings count as present, because only null and
			// empty are tested.
			return (string.IsNullOrEmpty(BNum) ? 0 : 1) | (string.IsNullOrEmpty(BN) ? 0 : 2) | (string.IsNullOrEmpty(SBN) ? 0 : 4);
		}

		public int GetPremiseElemetRule(AddressChunk BN, AddressChunk SBN, AddressChunk BNum)
		{
			// A null chunk becomes a null string through ?., so it counts as absent just like a
			// null or empty value.
			return this.GetPremiseElemetRule(BN?.Value, SBN?.Value, BNum?.Value);
		}

		/// <summary>
		/// Both fields start null, so Group must be created before any elements are added to it.
		/// </summary>
		internal class ElementGroup
		{
			public Element Primary;

			public List<Element> Group;
		}

		/// <summary>
		/// Bundles a dictionary with its DictionaryType and a one-character code. Being a struct,
		/// it is copied on assignment, so editing a copy leaves the original unchanged.
		/// </summary>
		internal struct DictionaryLookup
		{
			public ResourceDictionary Dictionary;

			public DictionaryType Kind;

			public char Code;
		}
	}
}
