/*
 * Declares the name parser's protobuf resource set and the Burst result that holds parsed name
 * data per person. Burst keeps parallel lists indexed by person, and Person selects the current
 * one. Every per-person property reads or writes the entry at m_Person, so Person must lie within
 * each list's range or the list indexer throws. Hazards, the FAO and CO flags and the style are
 * shared by all people rather than kept per person.
 */
using System;
using System.Collections.Generic;
using SydaVan.Core.Burst.Base;
using SydaVan.Core.Burst.Resources;
using ProtoBuf;

namespace SydaVan.Core.Burst.Name
{
   [ProtoContract]
   public class NameResourceLoader : ResourceLoader
   {
      /// <summary>
      /// Protobuf identifies fields on the wire by these numbers, so changing one stops previously
      /// serialized resources from loading into that property.
      /// </summary>
      [ProtoMember(1)]
      public ResourceVersion Version { get; set; }
      [ProtoMember(2)]
      public Resource StylingDictionary { get; set; }
      [ProtoMember(3)]
      public Resource SocStatDictionary { get; set; }
      [ProtoMember(4)]
      public Resource ForenameDictionary { get; set; }
      [ProtoMember(5)]
      public Resource AffixDictionary { get; set; }
      [ProtoMember(6)]
      public Resource MissSpellDictionary { get; set; }
      [ProtoMember(7)]
      public Resource NoiseDictionary { get; set; }
      [ProtoMember(8)]
      public Resource AndDictionary { get; set; }
      [ProtoMember(9)]
      public Resource PrepsDictionary { get; set; }
      [ProtoMember(10)]
      public Resource ContentiousDictionary { get; set; }
      [ProtoMember(11)]
      public Resource TitleDictionary { get; set; }
      [ProtoMember(12)]
      public Resource TitleInfDictionary { get; set; }
      [ProtoMember(13)]
      public Resource TeritoryDictionary { get; set; }
      [ProtoMember(14)]
      public Resource SurnamesDictionary { get; set; }
      [ProtoMember(15)]
      public Resource NameBaseDictionary { get; set; }
      [ProtoMember(16)]
      public Resource SalutRules { get; set; }
   }
   
   public class Burst
   {
      public bool FAO;
      public bool CO;
      private const string andString = " & ";

      #region Declarations

      /// <summary>
      /// The values are character codes, so casting a status to char gives its letter: 'M', 'F' or
      /// 'U'.
      /// </summary>
      public enum GenderStatus { Male = 'M', Female = 'F', Unknown = 'U' };

      /// <summary>
      /// As with gender, each value casts to a single letter: 'N', 'Y' or 'U'.
      /// </summary>
      public enum MaritalStatus { NotMarried = 'N', Married = 'Y', Unknown = 'U' };

      internal delegate string PersonFormatter(Styling style, int person, string emptyStringReplacement);

      /// <summary>
      /// The outer lists have one entry per person, and each inner list holds that person's
      /// elements in order.
      /// </summary>
      List<List<Element>> m_Titles;
      List<List<Element>> m_Forenames;
      List<List<Element>> m_Initials;
      List<List<Element>> m_Surnames;
      List<List<Element>> m_Affixes;

      /// <summary>
      /// These lists hold one element per person, read and replaced through the indexed properties.
      /// </summary>
      List<Element> m_AndOthers;
      List<Element> m_And;
      List<Element> m_Generation;
      List<Element> m_TerritoryPrep;
      List<Element> m_Territory;

      /// <summary>
      /// One hazard list for the whole input, not one per person.
      /// </summary>
      List<Word> m_Hazards;

      int m_People;
      int m_Person;
      List<GenderStatus> m_Genders;
      List<bool> m_GenderConflict;
      internal List<SocStatItem> socialStatusItems;
      List<MaritalStatus> m_Maritals;
      List<TitleInformationItem> m_TitleInformationCollection;

      internal Sentence sentence;
      private Styling m_Style;

      internal struct PersonStyleState
      {
         public string styledText;
         private Styling style;
         private SydaVan.Core.Burst.Base.Styling.CasingType casingType;
         private Styling.ForenameStylingType forenameStylingType;
         private Styling.SalutationAndTalkStyleType salutationAndTalkStyle;
         private bool isSet;
         private int person;
      }

      private PersonStyleState m_EmptyStringReplacementS;

      private PersonStyleState m_EmptyStringReplacementF;
      private PersonStyleState m_EmptyStringReplacementM;
      private PersonStyleState m_EmptyStringReplacementFaO;
      private PersonStyleState m_EmptyStringReplacementAT;
      private PersonStyleState m_EmptyStringReplacementATS;
      private PersonStyleState m_EmptyStringReplacementATAS;
      #endregion

      #region Public Properties

      /// <summary>
      /// Returns the live inner list for the current person, so changes to it alter the stored
      /// parse.
      /// </summary>
      public List<Element> Titles { get { return m_Titles[m_Person]; } }

      public List<Element> Forenames { get { return m_Forenames[m_Person]; } }
      public List<Element> Initials { get { return m_Initials[m_Person]; } }
      public List<Element> Surnames { get { return m_Surnames[m_Person]; } }
      public List<Element> Affixes { get { return m_Affixes[m_Person]; } }

      /// <summary>
      /// The setter replaces an existing entry in place; it cannot add one, so the list must
      /// already reach index Person.
      /// </summary>
      public Element TerritoryPrep { get { return m_TerritoryPrep[m_Person]; } set { m_TerritoryPrep[m_Person] = value; } }
      public Element Territory { get { return m_Territory[m_Person]; } set { m_Territory[m_Person] = value; } }
      public Element Generation { get { return m_Generation[m_Person]; } set { m_Generation[m_Person] = value; } }
      public Sentence Sentence { get { return sentence; } }

      public int People { get { return m_People; } }

      public int Person { get { return m_Person; } set { m_Person = value; } }

      public Styling Style { get { return m_Style; } set { m_Style = value; } }

      /// <summary>
      /// Reads the current person's social status item, which must be present and not null.
      /// </summary>
      public string SocialStatus { get { return socialStatusItems[m_Person].SocStatus; } }

      /// <summary>
      /// True when any hazard was found anywhere in the input, whichever person is selected.
      /// </summary>
      public bool HazardsPresent { get { return m_Hazards.Count > 0; } }
      public List<Word> Hazards { get { return m_Hazards; } }
      public GenderStatus Gender { get { return m_Genders[m_Person]; } }
      public bool GenderConflict { get { return m_GenderConflict[m_Person]; } }


      public MaritalStatus Marital { get { return m_Maritals[m_Person]; } }


      #endregion

      #region Constructors
      #endregion

      #region Conversion

      #region From String
      #endregion

      #region To String
      #endregion

      #endregion

      #region Properties
      /// <summary>
      /// Reads the current person's entry, on the same indexing rule as the public per-person
      /// properties.
      /// </summary>
      internal TitleInformationItem TitleInformation { get { return m_TitleInformationCollection[m_Person]; } }

      #endregion
   }
}
