/*
 * Loads and caches the UK address resources held in a UK_Resource.dct file in the folder of the
 * running assembly. Each property finds that folder from Assembly.GetExecutingAssembly().Location,
 * builds a path (with a key suffix for dictionaries) and passes it to ResourceDictionary.GetType,
 * keeping the result in a static field that later reads reuse. The five metadata properties turn
 * any load failure into a message string, while the dictionary properties let exceptions reach the
 * caller. The rule-part lists come from a UKLevel1 instance, and the postcode sets are derived
 * from the ZIP and BFPO format dictionaries, so PostCodeNumeric pulls in PostCodeAlpha and
 * BFPONumeric when it first runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using SydaVan.Core.Burst.Resources;
using SydaVan.Core.Common.String;

namespace SydaVan.Core.Burst.Address.UK_Culture.UK
{
	/// <summary>
	/// Static class with no instances: every field below is process-wide and is filled lazily on
	/// the first read of its property.
	/// </summary>
	public static class Resources
	{
		/// <summary>
		/// Cached resource-file path for Desc; the empty string means not yet computed, so the path
		/// is built on the first read and reused afterwards.
		/// </summary>
		private static string m_descPath = "";

		/// <summary>
		/// BuildDate keeps its own copy of the path; it ends up equal to m_descPath, but it is
		/// filled only when BuildDate is first read.
		/// </summary>
		private static string m_buildDatePath = "";

		/// <summary>
		/// Notice, ExtraInfo and VersionNumber each cache the same path in their own field, set on
		/// their own first read and independent of the fields above.
		/// </summary>
		private static string m_noticePath = "";

		private static string m_extraInfoPath = "";

		private static string m_versionNumberPath = "";

		/// <summary>
		/// Each ResourceDictionary field starts null and is set once by its property. Null is the
		/// only "not loaded" signal, so a load that throws leaves it null and the next read tries
		/// again.
		/// </summary>
		private static ResourceDictionary m_ukArea = null;

		private static ResourceDictionary m_ukBlock = null;

		private static ResourceDictionary m_ukBuilding = null;

		private static ResourceDictionary m_ukCompany = null;

		private static ResourceDictionary m_ukCompanyKnown = null;

		private static ResourceDictionary m_ukCompass = null;

		private static ResourceDictionary m_ukCounty = null;

		private static ResourceDictionary m_ukDepartment = null;

		private static ResourceDictionary m_ukDirectional = null;

		private static ResourceDictionary m_ukEstate = null;

		private static ResourceDictionary m_ukFlat = null;

		private static ResourceDictionary m_ukRoom = null;

		private static ResourceDictionary m_ukFloor = null;

		private static ResourceDictionary m_ukHouseNumber = null;

		private static ResourceDictionary m_ukIndustrial = null;

		private static ResourceDictionary m_ukAnd = null;

		private static ResourceDictionary m_ukInstitutional = null;

		private static ResourceDictionary m_ukJobTitle = null;

		/// <summary>
		/// Holds the dictionary loaded under the key C_UKJoinLines; it is separate from
		/// m_ukJoinLines, which is a ResourceList taken from UKLevel1.
		/// </summary>
		private static ResourceDictionary m_ukJoinLinesDictionary = null;

		private static ResourceDictionary m_ukLettings = null;

		private static ResourceDictionary m_ukPOBox = null;

		private static ResourceDictionary m_ukProvince = null;

		private static ResourceDictionary m_ukShireEndings = null;

		/// <summary>
		/// Dictionary loaded under C_UKSplitLines, separate from the m_ukSplitLines list that comes
		/// from UKLevel1.
		/// </summary>
		private static ResourceDictionary m_ukSplitLinesDictionary = null;

		private static ResourceDictionary m_ukTFareJoin = null;

		private static ResourceDictionary m_ukTFareKnown = null;

		private static ResourceDictionary m_ukTFareLeft = null;

		private static ResourceDictionary m_ukTFareRight = null;

		private static ResourceDictionary m_ukTokenClash = null;

		private static ResourceDictionary m_ukTownEndingJoin = null;

		/// <summary>
		/// Its property loads the key C_UKCompanyEndingTokenJoin, which does not match the field
		/// name.
		/// </summary>
		private static ResourceDictionary m_ukCompanyEndingJoin = null;

		/// <summary>
		/// Its property loads the key C_UKTraceElaboration rather than a key named after the field.
		/// </summary>
		private static ResourceDictionary m_ukTraceElement = null;

		private static ResourceDictionary m_ukZIPException = null;

		private static ResourceDictionary m_ukZIPFormats = null;

		private static ResourceDictionary m_ukBFPOFormats = null;

		private static ResourceDictionary m_ukZIPTokens = null;

		private static ResourceDictionary m_ukTown = null;

		private static ResourceDictionary m_ukCareOf = null;

		private static ResourceDictionary m_ukLevel1 = null;

		private static ResourceDictionary m_ukRule = null;

		private static ResourceDictionary m_ukNumericFormats = null;

		private static ResourceDictionary m_ukNumericFormatsAddressEnd = null;

		private static ResourceDictionary m_ukC4 = null;

		private static ResourceDictionary m_ukTownFinder = null;

		private static ResourceDictionary m_ukOrgAlias = null;

		private static ResourceDictionary m_ukBuildingAlias = null;

		/// <summary>
		/// These three ResourceList fields are not read from the .dct path. They are copied on
		/// first use from list properties of a freshly built UKLevel1.
		/// </summary>
		private static ResourceList m_ukRuleParts = null;

		private static ResourceList m_ukJoinLines = null;

		private static ResourceList m_ukSplitLines = null;

		/// <summary>
		/// Four sets, one for each four-character key in the ZIP formats dictionary, in the order
		/// those keys appear; built by PostCodeAlpha.
		/// </summary>
		private static Set[] m_postCodeAlpha = null;

		/// <summary>
		/// The first postcode-alpha set with the BFPO set and the level 1 area keys removed; built
		/// by PostCodeNumeric.
		/// </summary>
		private static Set m_postCodeNumeric = null;

		/// <summary>
		/// The set of the first BFPO formats entry, stored only when that entry's key is exactly
		/// "BFPO".
		/// </summary>
		private static Set m_bfpoNumeric = null;

		/// <summary>
		/// Word types treated as numeric by a membership test. NumberWithEmbeddedHypen,
		/// NumberWithEmbeddedSlash and HasNumbers are not members, so tokens of those types do not
		/// count as numeric here.
		/// </summary>
		public static HashSet<UKCountry.UKWordTypes> NumericTypes = new HashSet<UKCountry.UKWordTypes>
		{
			UKCountry.UKWordTypes.Number,
			UKCountry.UKWordTypes.LeadingNumber,
			UKCountry.UKWordTypes.TrailingNumber,
			UKCountry.UKWordTypes.N9NScottishTenement,
			UKCountry.UKWordTypes.NumberWithTrailingAlpha
		};

		/// <summary>
		/// Returns the Description of the object ResourceDictionary.GetType gives for the bare file
		/// path. GetType is called again on every read, because only the path is cached here.
		/// </summary>
		public static string Desc
		{
			get
			{
				string result;
				// The field starts as "", so the first read takes this branch and later reads skip
				// it.
				if (Resources.m_descPath.IsEmpty())
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					// FileInfo only splits the path here. Its Directory is the folder passed in,
					// so folder F gives F\UK_Resource.dct. No .ico file has to exist, because
					// reading Directory does not touch the disk.
					Resources.m_descPath = new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator() + "\\UK_Resource.dct";
				}
				try
				{
					// No key suffix is appended, so GetType gets the bare file path, unlike the
					// dictionary properties, which append a colon and a key name.
					result = ResourceDictionary.GetType(Resources.m_descPath).Description;
				}
				catch (Exception ex)
				{
					// Any exception, not only a missing file, becomes this two-line text with the
					// path, so callers always get a string and never see the exception.
					result = "<missing resource file>\nPath='" + Resources.m_descPath + "'";
				}
				return result;
			}
		}

		/// <summary>
		/// Same pattern as Desc, returning the BuildDate member of the object GetType returns.
		/// </summary>
		public static string BuildDate
		{
			get
			{
				string result;
				if (Resources.m_buildDatePath.IsEmpty())
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_buildDatePath = new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator() + "\\UK_Resource.dct";
				}
				try
				{
					// GetType runs on every read; a failure here is turned into the
					// missing-resource text below.
					result = ResourceDictionary.GetType(Resources.m_buildDatePath).BuildDate;
				}
				catch (Exception ex)
				{
					result = "<missing resource file>\nPath='" + Resources.m_buildDatePath + "'";
				}
				return result;
			}
		}

		/// <summary>
		/// Same pattern as Desc, returning the Notice member; a failed load gives the
		/// missing-resource text with the path.
		/// </summary>
		public static string Notice
		{
			get
			{
				string result;
				if (Resources.m_noticePath.IsEmpty())
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_noticePath = new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator() + "\\UK_Resource.dct";
				}
				try
				{
					result = ResourceDictionary.GetType(Resources.m_noticePath).Notice;
				}
				catch (Exception ex)
				{
					result = "<missing resource file>\nPath='" + Resources.m_noticePath + "'";
				}
				return result;
			}
		}

		/// <summary>
		/// Same pattern as Desc, returning the ExtraInfo member, with the same fallback text on any
		/// exception.
		/// </summary>
		public static string ExtraInfo
		{
			get
			{
				string result;
				if (Resources.m_extraInfoPath.IsEmpty())
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_extraInfoPath = new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator() + "\\UK_Resource.dct";
				}
				try
				{
					result = ResourceDictionary.GetType(Resources.m_extraInfoPath).ExtraInfo;
				}
				catch (Exception ex)
				{
					result = "<missing resource file>\nPath='" + Resources.m_extraInfoPath + "'";
				}
				return result;
			}
		}

		/// <summary>
		/// Same pattern as Desc, returning the VersionNumber member as a string, or the
		/// missing-resource text if loading fails.
		/// </summary>
		public static string VersionNumber
		{
			get
			{
				string result;
				if (Resources.m_versionNumberPath.IsEmpty())
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_versionNumberPath = new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator() + "\\UK_Resource.dct";
				}
				try
				{
					result = ResourceDictionary.GetType(Resources.m_versionNumberPath).VersionNumber;
				}
				catch (Exception ex)
				{
					result = "<missing resource file>\nPath='" + Resources.m_versionNumberPath + "'";
				}
				return result;
			}
		}

		/// <summary>
		/// Loads the dictionary under key C_UKArea on first read. The full string passed to GetType
		/// has the form folder\UK_Resource.dct:C_UKArea, and exceptions from GetType propagate to
		/// the caller.
		/// </summary>
		public static ResourceDictionary UKAreaDictionary
		{
			get
			{
				if (Resources.m_ukArea == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					// The path is rebuilt here instead of being taken from m_descPath, so
					// dictionary loading does not depend on any metadata property having been
					// read.
					Resources.m_ukArea = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKArea"
					}));
				}
				return Resources.m_ukArea;
			}
		}

		/// <summary>
		/// Key C_UKBlock; loaded once, after which every read returns the same instance.
		/// </summary>
		public static ResourceDictionary UKBlockDictionary
		{
			get
			{
				if (Resources.m_ukBlock == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukBlock = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKBlock"
					}));
				}
				return Resources.m_ukBlock;
			}
		}

		/// <summary>
		/// Key C_UKBuilding, loaded on first read and cached in m_ukBuilding.
		/// </summary>
		public static ResourceDictionary UKBuildingDictionary
		{
			get
			{
				if (Resources.m_ukBuilding == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukBuilding = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKBuilding"
					}));
				}
				return Resources.m_ukBuilding;
			}
		}

		/// <summary>
		/// Key C_UKCompany; a separate dictionary from the C_UKCompanyKnown one below.
		/// </summary>
		public static ResourceDictionary UKCompanyDictionary
		{
			get
			{
				if (Resources.m_ukCompany == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukCompany = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKCompany"
					}));
				}
				return Resources.m_ukCompany;
			}
		}

		/// <summary>
		/// Key C_UKCompanyKnown, loaded and cached independently of the company dictionary above.
		/// </summary>
		public static ResourceDictionary UKCompanyKnownDictionary
		{
			get
			{
				if (Resources.m_ukCompanyKnown == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukCompanyKnown = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKCompanyKnown"
					}));
				}
				return Resources.m_ukCompanyKnown;
			}
		}

		/// <summary>
		/// Key C_UKCompass, loaded on first read.
		/// </summary>
		public static ResourceDictionary UKCompassDictionary
		{
			get
			{
				if (Resources.m_ukCompass == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukCompass = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKCompass"
					}));
				}
				return Resources.m_ukCompass;
			}
		}

		/// <summary>
		/// Key C_UKCounty, cached in m_ukCounty after the first successful load.
		/// </summary>
		public static ResourceDictionary UKCountyDictionary
		{
			get
			{
				if (Resources.m_ukCounty == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukCounty = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKCounty"
					}));
				}
				return Resources.m_ukCounty;
			}
		}

		/// <summary>
		/// Key C_UKDepartment, loaded lazily like the others.
		/// </summary>
		public static ResourceDictionary UKDepartmentDictionary
		{
			get
			{
				if (Resources.m_ukDepartment == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukDepartment = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKDepartment"
					}));
				}
				return Resources.m_ukDepartment;
			}
		}

		/// <summary>
		/// Key C_UKDirectional; after the first read this returns the cached dictionary without
		/// touching the file path.
		/// </summary>
		public static ResourceDictionary UKDirectionalDictionary
		{
			get
			{
				if (Resources.m_ukDirectional == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukDirectional = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKDirectional"
					}));
				}
				return Resources.m_ukDirectional;
			}
		}

		/// <summary>
		/// Key C_UKEstate, separate from the C_UKIndustrial dictionary.
		/// </summary>
		public static ResourceDictionary UKEstateDictionary
		{
			get
			{
				if (Resources.m_ukEstate == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukEstate = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKEstate"
					}));
				}
				return Resources.m_ukEstate;
			}
		}

		/// <summary>
		/// Key C_UKFlat, loaded on first read.
		/// </summary>
		public static ResourceDictionary UKFlatDictionary
		{
			get
			{
				if (Resources.m_ukFlat == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukFlat = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKFlat"
					}));
				}
				return Resources.m_ukFlat;
			}
		}

		/// <summary>
		/// Key C_UKRoom, loaded on first read and cached in m_ukRoom.
		/// </summary>
		public static ResourceDictionary UKRoomDictionary
		{
			get
			{
				if (Resources.m_ukRoom == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukRoom = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKRoom"
					}));
				}
				return Resources.m_ukRoom;
			}
		}

		/// <summary>
		/// Key C_UKFloor; the path is recomputed only when the field is still null.
		/// </summary>
		public static ResourceDictionary UKFloorDictionary
		{
			get
			{
				if (Resources.m_ukFloor == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukFloor = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKFloor"
					}));
				}
				return Resources.m_ukFloor;
			}
		}

		/// <summary>
		/// Key C_UKHouseNumber, cached after the first load.
		/// </summary>
		public static ResourceDictionary UKHouseNumberDictionary
		{
			get
			{
				if (Resources.m_ukHouseNumber == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukHouseNumber = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKHouseNumber"
					}));
				}
				return Resources.m_ukHouseNumber;
			}
		}

		/// <summary>
		/// Key C_UKIndustrial, loaded lazily into m_ukIndustrial.
		/// </summary>
		public static ResourceDictionary UKIndustrialDictionary
		{
			get
			{
				if (Resources.m_ukIndustrial == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukIndustrial = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKIndustrial"
					}));
				}
				return Resources.m_ukIndustrial;
			}
		}

		/// <summary>
		/// Key C_UKAnd, loaded on first read.
		/// </summary>
		public static ResourceDictionary UKAndDictionary
		{
			get
			{
				if (Resources.m_ukAnd == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukAnd = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKAnd"
					}));
				}
				return Resources.m_ukAnd;
			}
		}

		/// <summary>
		/// Key C_UKInstitutional, loaded lazily and then reused.
		/// </summary>
		public static ResourceDictionary UKInstitutionalDictionary
		{
			get
			{
				if (Resources.m_ukInstitutional == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukInstitutional = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKInstitutional"
					}));
				}
				return Resources.m_ukInstitutional;
			}
		}

		/// <summary>
		/// Key C_UKJobTitle, cached after the first load.
		/// </summary>
		public static ResourceDictionary UKJobTitleDictionary
		{
			get
			{
				if (Resources.m_ukJobTitle == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukJobTitle = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKJobTitle"
					}));
				}
				return Resources.m_ukJobTitle;
			}
		}

		/// <summary>
		/// Key C_UKJoinLines; this is the dictionary form, while UKJoinLines further down returns a
		/// ResourceList from UKLevel1 instead.
		/// </summary>
		public static ResourceDictionary UKJoinLinesDictionary
		{
			get
			{
				if (Resources.m_ukJoinLinesDictionary == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukJoinLinesDictionary = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKJoinLines"
					}));
				}
				return Resources.m_ukJoinLinesDictionary;
			}
		}

		/// <summary>
		/// Key C_UKLettings, loaded on first read.
		/// </summary>
		public static ResourceDictionary UKLettingsDictionary
		{
			get
			{
				if (Resources.m_ukLettings == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukLettings = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKLettings"
					}));
				}
				return Resources.m_ukLettings;
			}
		}

		/// <summary>
		/// Key C_UKPOBox, cached in m_ukPOBox.
		/// </summary>
		public static ResourceDictionary UKPOBoxDictionary
		{
			get
			{
				if (Resources.m_ukPOBox == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukPOBox = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKPOBox"
					}));
				}
				return Resources.m_ukPOBox;
			}
		}

		/// <summary>
		/// Key C_UKProvince, loaded lazily.
		/// </summary>
		public static ResourceDictionary UKProvinceDictionary
		{
			get
			{
				if (Resources.m_ukProvince == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukProvince = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKProvince"
					}));
				}
				return Resources.m_ukProvince;
			}
		}

		/// <summary>
		/// Key C_UKShireEndings, loaded on first read.
		/// </summary>
		public static ResourceDictionary UKShireEndingsDictionary
		{
			get
			{
				if (Resources.m_ukShireEndings == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukShireEndings = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKShireEndings"
					}));
				}
				return Resources.m_ukShireEndings;
			}
		}

		/// <summary>
		/// Key C_UKSplitLines; the ResourceList of the same topic is UKSplitLines, built from
		/// UKLevel1 rather than from this key.
		/// </summary>
		public static ResourceDictionary UKSplitLinesDictionary
		{
			get
			{
				if (Resources.m_ukSplitLinesDictionary == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukSplitLinesDictionary = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKSplitLines"
					}));
				}
				return Resources.m_ukSplitLinesDictionary;
			}
		}

		/// <summary>
		/// Key C_UKTFareJoin, first of four TFare dictionaries, each loaded and cached on its own.
		/// </summary>
		public static ResourceDictionary UKTFareJoinDictionary
		{
			get
			{
				if (Resources.m_ukTFareJoin == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukTFareJoin = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKTFareJoin"
					}));
				}
				return Resources.m_ukTFareJoin;
			}
		}

		/// <summary>
		/// Key C_UKTFareKnown, cached independently of the other TFare dictionaries.
		/// </summary>
		public static ResourceDictionary UKTFareKnownDictionary
		{
			get
			{
				if (Resources.m_ukTFareKnown == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukTFareKnown = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKTFareKnown"
					}));
				}
				return Resources.m_ukTFareKnown;
			}
		}

		/// <summary>
		/// Key C_UKTFareLeft, loaded lazily.
		/// </summary>
		public static ResourceDictionary UKTFareLeftDictionary
		{
			get
			{
				if (Resources.m_ukTFareLeft == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukTFareLeft = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKTFareLeft"
					}));
				}
				return Resources.m_ukTFareLeft;
			}
		}

		/// <summary>
		/// Key C_UKTFareRight, loaded lazily.
		/// </summary>
		public static ResourceDictionary UKTFareRightDictionary
		{
			get
			{
				if (Resources.m_ukTFareRight == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukTFareRight = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKTFareRight"
					}));
				}
				return Resources.m_ukTFareRight;
			}
		}

		/// <summary>
		/// Key C_UKTokenClash, loaded on first read.
		/// </summary>
		public static ResourceDictionary UKTokenClashDictionary
		{
			get
			{
				if (Resources.m_ukTokenClash == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukTokenClash = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKTokenClash"
					}));
				}
				return Resources.m_ukTokenClash;
			}
		}

		/// <summary>
		/// Key C_UKTownEndingJoin, loaded on first read.
		/// </summary>
		public static ResourceDictionary UKTownEndingJoinDictionary
		{
			get
			{
				if (Resources.m_ukTownEndingJoin == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukTownEndingJoin = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKTownEndingJoin"
					}));
				}
				return Resources.m_ukTownEndingJoin;
			}
		}

		/// <summary>
		/// The key here is C_UKCompanyEndingTokenJoin, longer than the property name suggests.
		/// </summary>
		public static ResourceDictionary UKCompanyEndingJoinDictionary
		{
			get
			{
				if (Resources.m_ukCompanyEndingJoin == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukCompanyEndingJoin = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKCompanyEndingTokenJoin"
					}));
				}
				return Resources.m_ukCompanyEndingJoin;
			}
		}

		/// <summary>
		/// The key here is C_UKTraceElaboration, not a name built from the property.
		/// </summary>
		public static ResourceDictionary UKTraceElementDictionary
		{
			get
			{
				if (Resources.m_ukTraceElement == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukTraceElement = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKTraceElaboration"
					}));
				}
				return Resources.m_ukTraceElement;
			}
		}

		/// <summary>
		/// The key is the plural C_UKZIPExceptions.
		/// </summary>
		public static ResourceDictionary UKZIPExceptionDictionary
		{
			get
			{
				if (Resources.m_ukZIPException == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukZIPException = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKZIPExceptions"
					}));
				}
				return Resources.m_ukZIPException;
			}
		}

		/// <summary>
		/// Key C_UKZIPFormats. Its ZipFormatsDictionary list is what PostCodeAlpha scans for
		/// four-character keys.
		/// </summary>
		public static ResourceDictionary UKZIPFormatsDictionary
		{
			get
			{
				if (Resources.m_ukZIPFormats == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukZIPFormats = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKZIPFormats"
					}));
				}
				return Resources.m_ukZIPFormats;
			}
		}

		/// <summary>
		/// Key C_UKBFPOFormats. BFPONumeric requires the first entry of its ZipFormatsDictionary to
		/// be keyed "BFPO".
		/// </summary>
		public static ResourceDictionary UKBFPOFormatsDictionary
		{
			get
			{
				if (Resources.m_ukBFPOFormats == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukBFPOFormats = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKBFPOFormats"
					}));
				}
				return Resources.m_ukBFPOFormats;
			}
		}

		/// <summary>
		/// Key C_UKZIPTokens, loaded on first read.
		/// </summary>
		public static ResourceDictionary UKZIPTokensDictionary
		{
			get
			{
				if (Resources.m_ukZIPTokens == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukZIPTokens = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKZIPTokens"
					}));
				}
				return Resources.m_ukZIPTokens;
			}
		}

		/// <summary>
		/// Key C_UKTown, cached in m_ukTown.
		/// </summary>
		public static ResourceDictionary UKTownDictionary
		{
			get
			{
				if (Resources.m_ukTown == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukTown = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKTown"
					}));
				}
				return Resources.m_ukTown;
			}
		}

		/// <summary>
		/// Key C_UKCareOf, loaded lazily.
		/// </summary>
		public static ResourceDictionary UKCareOfDictionary
		{
			get
			{
				if (Resources.m_ukCareOf == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukCareOf = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKCareOf"
					}));
				}
				return Resources.m_ukCareOf;
			}
		}

		/// <summary>
		/// Key C_UKLevel1Data. This ResourceDictionary property shares its name with the UKLevel1
		/// class used by the list properties below.
		/// </summary>
		public static ResourceDictionary UKLevel1
		{
			get
			{
				if (Resources.m_ukLevel1 == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukLevel1 = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKLevel1Data"
					}));
				}
				return Resources.m_ukLevel1;
			}
		}

		/// <summary>
		/// Key C_UKRule, loaded on first read.
		/// </summary>
		public static ResourceDictionary UKRule
		{
			get
			{
				if (Resources.m_ukRule == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukRule = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKRule"
					}));
				}
				return Resources.m_ukRule;
			}
		}

		/// <summary>
		/// Key C_UKNumericFormats; a separate dictionary from the address-end variant below.
		/// </summary>
		public static ResourceDictionary UKNumericFormats
		{
			get
			{
				if (Resources.m_ukNumericFormats == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukNumericFormats = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKNumericFormats"
					}));
				}
				return Resources.m_ukNumericFormats;
			}
		}

		/// <summary>
		/// Key C_UKNumericFormatsAddressEnd, loaded and cached on its own.
		/// </summary>
		public static ResourceDictionary UKNumericFormatsAddressEnd
		{
			get
			{
				if (Resources.m_ukNumericFormatsAddressEnd == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukNumericFormatsAddressEnd = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKNumericFormatsAddressEnd"
					}));
				}
				return Resources.m_ukNumericFormatsAddressEnd;
			}
		}

		/// <summary>
		/// Key C_UK_C4, note the extra underscore; loaded lazily.
		/// </summary>
		public static ResourceDictionary UKC4
		{
			get
			{
				if (Resources.m_ukC4 == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukC4 = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UK_C4"
					}));
				}
				return Resources.m_ukC4;
			}
		}

		/// <summary>
		/// Key C_TownFinder, the one key here without the UK prefix.
		/// </summary>
		public static ResourceDictionary UKTownFinder
		{
			get
			{
				if (Resources.m_ukTownFinder == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukTownFinder = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_TownFinder"
					}));
				}
				return Resources.m_ukTownFinder;
			}
		}

		/// <summary>
		/// Key C_UKOrgAlias, loaded on first read.
		/// </summary>
		public static ResourceDictionary UKOrgAliasDictionary
		{
			get
			{
				if (Resources.m_ukOrgAlias == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukOrgAlias = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKOrgAlias"
					}));
				}
				return Resources.m_ukOrgAlias;
			}
		}

		/// <summary>
		/// Key C_UKBuildingAlias, loaded on first read.
		/// </summary>
		public static ResourceDictionary UKBuildingAliasDictionary
		{
			get
			{
				if (Resources.m_ukBuildingAlias == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					string arg = Path.GetDirectoryName(executingAssembly.Location).RemoveTrailingFolderSeparator();
					Resources.m_ukBuildingAlias = ResourceDictionary.GetType(string.Concat(new string[]
					{
						new FileInfo(string.Format("{0}\\__UK_Resource.ico", arg)).Directory.FullName.RemoveTrailingFolderSeparator(),
						"\\UK_Resource.dct:C_UKBuildingAlias"
					}));
				}
				return Resources.m_ukBuildingAlias;
			}
		}

		/// <summary>
		/// Taken from UKLevel1_TestPartList of a new UKLevel1 rather than from the .dct path; the
		/// UKLevel1 instance is dropped once the list is taken.
		/// </summary>
		public static ResourceList UKRuleParts
		{
			get
			{
				if (Resources.m_ukRuleParts == null)
				{
					// Here UKLevel1 names the class, not the ResourceDictionary property of the
					// same name, because a type is expected after new.
					UKLevel1 ukLevel = new UKLevel1();
					Resources.m_ukRuleParts = ukLevel.UKLevel1_TestPartList;
				}
				return Resources.m_ukRuleParts;
			}
		}

		/// <summary>
		/// Taken from UKLevel1_JoinLinePartList of a new UKLevel1 and cached; unrelated to the
		/// C_UKJoinLines dictionary.
		/// </summary>
		public static ResourceList UKJoinLines
		{
			get
			{
				if (Resources.m_ukJoinLines == null)
				{
					UKLevel1 ukLevel = new UKLevel1();
					Resources.m_ukJoinLines = ukLevel.UKLevel1_JoinLinePartList;
				}
				return Resources.m_ukJoinLines;
			}
		}

		/// <summary>
		/// Taken from UKLevel1_SplitLinePartList of a new UKLevel1 and cached after the first read.
		/// </summary>
		public static ResourceList UKSplitLines
		{
			get
			{
				if (Resources.m_ukSplitLines == null)
				{
					UKLevel1 ukLevel = new UKLevel1();
					Resources.m_ukSplitLines = ukLevel.UKLevel1_SplitLinePartList;
				}
				return Resources.m_ukSplitLines;
			}
		}

		/// <summary>
		/// Example: if the formats list holds keys of lengths 4, 2, 4, 4, 4 in that order, slots 0
		/// to 3 get the sets of the first, third, fourth and fifth entries.
		/// </summary>
		public static Set[] PostCodeAlpha
		{
			get
			{
				if (Resources.m_postCodeAlpha == null)
				{
					// Reading UKZIPFormatsDictionary here loads that dictionary if it is not yet
					// loaded.
					List<Pair<String_SK, Set>> zipFormatsDictionary = Resources.UKZIPFormatsDictionary.ZipFormatsDictionary;
					// Fixed at four slots: the dictionary must hold at most four four-character
					// keys, and fewer leave the trailing slots null.
					Resources.m_postCodeAlpha = new Set[4];
					int num = 0;
					foreach (Pair<String_SK, Set> current in zipFormatsDictionary)
					{
						// Only the key's length is tested, not its content, so any four-character
						// key fills the next slot.
						if (current.Key.Value.Length == 4)
						{
							Resources.m_postCodeAlpha[num] = current.Value;
							num++;
						}
					}
				}
				return Resources.m_postCodeAlpha;
			}
		}

		/// <summary>
		/// Computed once from slot 0 of PostCodeAlpha, then cached.
		/// </summary>
		public static Set PostCodeNumeric
		{
			get
			{
				if (Resources.m_postCodeNumeric == null)
				{
					// Reading PostCodeAlpha and BFPONumeric here loads them if needed, so no
					// earlier call is required. Slot 0 must be non-null, which needs at least one
					// four-character format key.
					Set postCodeAlpha = Resources.PostCodeAlpha[0].Minus(Resources.BFPONumeric);
					// UKCountry.UKLevel1 builds a new UKLevel1 on each access, so the area keys
					// come from a fresh instance.
					Resources.m_postCodeNumeric = postCodeAlpha.Minus(UKCountry.UKLevel1.Level1_Element_UKArea_Keys);
				}
				return Resources.m_postCodeNumeric;
			}
		}

		/// <summary>
		/// Cached set of the first BFPO format entry; the order of entries in that dictionary
		/// matters.
		/// </summary>
		public static Set BFPONumeric
		{
			get
			{
				if (Resources.m_bfpoNumeric == null)
				{
					Pair<String_SK, Set> pair = Resources.UKBFPOFormatsDictionary.ZipFormatsDictionary[0];
					// Only entry 0 is checked, and its key must equal "BFPO" exactly, case
					// included.
					if (pair.Key.Value != "BFPO")
					{
						// The field stays null after this throw, so every later read repeats the
						// check.
						throw new Is1StBFPOFormat();
					}
					Resources.m_bfpoNumeric = pair.Value;
				}
				return Resources.m_bfpoNumeric;
			}
		}
	}
}
