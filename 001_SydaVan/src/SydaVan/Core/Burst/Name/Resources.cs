/*
 * Holds the name parser's dictionaries and character sets as static fields exposed through
 * read-only properties. It also gives name-specific subclasses of the base Sentence and Word. The
 * name Word adds classification codes and typed dictionary items. Its Next, Previous and Sentence
 * hide the base members and cast with as, so a neighbour or owner of the base type reads as null.
 * The name Sentence enumerates from FirstWord along Next and stops at the first word that is not a
 * name Word.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SydaVan.Core.Burst.Base;
using SydaVan.Core.Burst.Resources;

namespace SydaVan.Core.Burst.Name
{
   /// <summary>
   /// Each property returns its static field as stored; the fields are null until something assigns
   /// them.
   /// </summary>
   public static class Resources
   {
      #region Declarations
      
      static ResourceDictionary forenameDictionary;
      static ResourceDictionary affixDictionary;
      static ResourceDictionary missSpellDictionary;
      static ResourceDictionary noiseDictionary;
      static ResourceDictionary andDictionary;
      static TitlesDictionary titleDictionary;
      static ResourceDictionary prepositionDictionary;
      static ResourceDictionary contentiousDictionary;
      static ResourceDictionary territoryDictionary;
      static ResourceDictionary surnameDictionary;
      static ResourceDictionary nameBaseDictionary;
      static ResourceDictionary salutRuleDictionary;

      internal static ResourceDictionary honorificResource;
      internal static ResourceDictionary statisticsResource;
      internal static ResourceDictionary socStatResource;
      internal static TitleInformationItem defaultTitleInformation;
      internal static TitleInformationItem altTitleInformation;

      static Set vowels;
      static Set phoneticVowels;
      static Set punctuations;
      static Set removepunctuations;
      static Set smallromannumerals;
      static Set split;
      static Set splitkeep;
      static Set splitattached;
      static Set nowordboundaries;

      #endregion




      #region Constructors
      #endregion

      #region Public Properties

      public static ResourceDictionary Forename { get { return forenameDictionary; } }

      public static ResourceDictionary Affix { get { return affixDictionary; } }

      public static ResourceDictionary MissSpell { get { return missSpellDictionary; } }

      public static ResourceDictionary Noise { get { return noiseDictionary; } }

      public static ResourceDictionary And { get { return andDictionary; } }

      public static TitlesDictionary Title { get { return titleDictionary; } }

      public static ResourceDictionary Preposition { get { return prepositionDictionary; } }

      public static ResourceDictionary Contentious { get { return contentiousDictionary; } }

      /// <summary>
      /// Terrirory returns territoryDictionary.
      /// </summary>
      public static ResourceDictionary Terrirory { get { return territoryDictionary; } }
      public static ResourceDictionary Surname { get { return surnameDictionary; } }

      public static ResourceDictionary NameBase { get { return nameBaseDictionary; } }

      public static ResourceDictionary SalutRules { get { return salutRuleDictionary; } }

      public static Set Vowels { get { return vowels; } }
      public static Set PhoneticVowels { get { return phoneticVowels; } }
      public static Set Punctuations { get { return punctuations; } }


      public static Set RemovePunctuations { get { return removepunctuations; } }

      public static Set SmallRomanNumerals { get { return smallromannumerals; } }

      public static Set Split { get { return split; } }

      public static Set SplitKeep { get { return splitkeep; } }

      public static Set SplitAttached { get { return splitattached; } }

      /// <summary>
      /// NoSpaceWordBoundaries returns the nowordboundaries set.
      /// </summary>
      public static Set NoSpaceWordBoundaries { get { return nowordboundaries; } }

      #endregion
   }

   public class Sentence : SydaVan.Core.Burst.Base.Sentence
   {

      #region Declarations

      internal string titleText;
      internal string forenameText;
      internal string surnameText;
      internal NameBaseItem nameBase;
      private bool m_HasSingleTitles;
      private Type m_Type;

      internal bool hasHazard;

      #endregion

      #region IEnumerable Members

      /// <summary>
      /// Declared with new, so only callers holding this Sentence type get it; a base-typed
      /// reference or foreach over the base type uses the base enumerator. If FirstWord is a base
      /// Word, the cast gives null and nothing is yielded.
      /// </summary>
      public new IEnumerator<Word> GetEnumerator()
      {
         Word checkWord = FirstWord as Word;

         while (checkWord != null)
         {
            yield return checkWord;
            // This Next is the name Word's hiding property, so the walk ends at the first
            // neighbour that is not a name Word.
            checkWord = checkWord.Next;
         }
      }


      #endregion
   }



   public class Word : SydaVan.Core.Burst.Base.Word
   {
      internal StringBuilder textBuilder;

      public List<Word> RuleMatchSet;


      internal bool isCapitalised;
      internal bool isHyphenated;
      internal bool isSkipped;
      internal bool isAbbreviation;
      /// <summary>
      /// A new word's status fields hold 0, which is ProperName, until something assigns them.
      /// </summary>
      public WordTypes GeneralWordStatus;
      public WordTypes PatternType;
      public WordTypes RuleAllocatedType;
      /// <summary>
      /// Members are character codes. Generation and Roman share 'g', and Undefined and NoTitle
      /// share '?', so these pairs compare equal and ToString cannot tell them apart. ProperName is
      /// 0, the default value of the type.
      /// </summary>
      public enum WordTypes
      {
         Undefined = '?', Initial = 'i', NumericsPresent = 'n', Generation = 'g', Roman = 'g',
         HyphenOnly = 'h', CommaOnly = ',', Noise = 'x',
         TwoCharsNoVowelsUpper = '!', TwoCharsNoVowelsNatural = '"', TwoCharsVowelsUpper = '#', TwoCharsVowelsNatural = '$',
         ThreeCharsNoVowelsUpper = '%', ThreeCharsNoVowelsNatural = '^', ThreeCharsVowelsUpper = '@', ThreeCharsVowelsNatural = '*',
         OverThreeCharsNoVowelsUpper = '(', OverThreeCharsNoVowelsNatural = ')', OverThreeCharsVowelsUpper = '_', OverThreeCharsVowelsNatural = '+',
         Affix = 'a', EchoTitle = 'e', Forename = 'f',
         TeritoryPreposition = 'k', Territory = 'l', DefinateSurnamePrefix = 'm', AndOthers = 'o', PeerageTitle = 'p',
         SurnamePrefix = 'r', Surname = 's', Title = 't',
         SurnamePrefixUC = 'u', SurnamePrefixLC = 'w', CareOf = 'y', FAO = 'z', And = '&',
         RepeatedWord = '~',
         BeginningOfContentiousWord = '<', EndOfContentiousWord = '>',
         NoTitle = '?',
         JointPersonSeparator = '/', Continuation = '=', SkipOver = '-',
         Hazard = '£',
         ProperName = 0
      };

      private ForenameItem m_ForenameItem;
      public ForenameItem Forename { get { return m_ForenameItem; } }

      private HazardItem m_HazardItem;
      public HazardItem Hazard { get { return m_HazardItem; } }

      private NoiseItem m_NoiseItem;
      public NoiseItem Noise { get { return m_NoiseItem; } }

      private AndItem m_AndItem;
      public AndItem And { get { return m_AndItem; } }

      private TitleItem m_TitleItem;
      public TitleItem Title { get { return m_TitleItem; } }

      private AffixItem m_AffixItem;
      public AffixItem Affix { get { return m_AffixItem; } }

      private PrepositionItem m_PrepositionItem;
      public PrepositionItem Preposition { get { return m_PrepositionItem; } }

      private TerritoryItem m_TeritoryItem;
      public TerritoryItem Territory { get { return m_TeritoryItem; } }

      private SurnameItem m_SurnameItem;
      public SurnameItem Surname { get { return m_SurnameItem; } }


      private ContentiousItem m_Contentious;
      public ContentiousItem Contentious { get { return m_Contentious; } }

      /// <summary>
      /// The getter casts the base link, so a base-typed neighbour reads as null. The setter stores
      /// through the base property, so the base chain sees the change too.
      /// </summary>
      public new Word Previous { get { return base.Previous as Word; } set { base.Previous = value; } }

      /// <summary>
      /// Same casting rule as Previous, and Sentence enumeration relies on it to stop.
      /// </summary>
      public new Word Next { get { return base.Next as Word; } set { base.Next = value; } }

      /// <summary>
      /// Returns the owner cast to the name Sentence, or null when the word belongs to a base
      /// Sentence.
      /// </summary>
      public new Sentence Sentence { get { return ownerSentence as Sentence; } }
   }


}
