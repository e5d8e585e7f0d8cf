/*
 * Builds a text model from lines of input: a Paragraph holds one Sentence per line, and each
 * Sentence splits its line into Words at white space. The constructors link everything as they go:
 * each sentence to its neighbours and its paragraph, and each word to the word before it. Sentence
 * enumeration skips null entries. Word enumeration and GetValue follow FirstWord along Next, so
 * relinking Next changes what they return. The word list and the indexers keep split order.
 * Element carries a base value, a start position and a matched dictionary entry for derived
 * element types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SydaVan.Core.Burst.Base;
using SydaVan.Core.Burst.Resources;

namespace SydaVan.Core.Burst.Base
{
   public class Paragraph : IEnumerable<Sentence>
   {
      /// <summary>
      /// Holds sentences in line order, blank lines included; the indexer and LastPopulatedLine
      /// read it by position.
      /// </summary>
      protected internal List<Sentence> m_baseSentence;
      private int lastPopulatedLinePosition;

      /// <summary>
      /// If no line holds a word, the position stays 0, so this returns the first sentence; on an
      /// empty paragraph the list indexer throws.
      /// </summary>
      public Sentence LastPopulatedLine { get { return (this[LastPopulatedLinePosition]); } }

      public int LastPopulatedLinePosition { get { return this.lastPopulatedLinePosition; } }

      public List<Sentence> Sentences { get { return m_baseSentence; } }

      public Sentence this[int i] { get { return m_baseSentence[i]; } }

      #region IEnumerable Members

      /// <summary>
      /// Yields sentences in list order, skipping nulls. The constructor never adds null, so a null
      /// could only come from changing the list through Sentences or m_baseSentence.
      /// </summary>
      public IEnumerator<Sentence> GetEnumerator()
      {
         foreach (Sentence S in m_baseSentence)
            if (S != null) yield return S;
      }

      #endregion

      #region IEnumerable Members

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
      {
         return GetEnumerator();
      }

      #endregion



      #region Conversion

      #region From String

      public Paragraph()
      {
         m_baseSentence = new List<Sentence>();
      }

      /// <summary>
      /// One sentence per line, linked to its neighbours; LastPopulatedLinePosition is the last
      /// line that holds a word.
      /// </summary>
      public Paragraph(IEnumerable<string> lines) : this()
      {
         Sentence previous = null;
         foreach (string line in lines)
         {
            Sentence sentence = new Sentence(line);
            // The back-link and the neighbour links are set before the sentence is added, so Next
            // on the previous sentence is valid as soon as the loop moves on.
            sentence.paragraph = this;
            sentence.previousSentence = previous;
            if (previous != null)
               previous.nextSentence = sentence;
            // The position recorded is the index the sentence is about to take. For the lines "a",
            // "", "b", "" it ends at 2.
            if (sentence.isPopulatedSentence)
               lastPopulatedLinePosition = m_baseSentence.Count;
            m_baseSentence.Add(sentence);
            previous = sentence;
         }
      }
      #endregion

      #region To String
      #endregion

      #endregion

      public enum ParagraphType { Base, Address };
   }

   public partial class Sentence : IEnumerable<Word>
   {
      private int position;
      private string baseValue;
      internal List<Word> words;
      private int length;
      /// <summary>
      /// True when the line split into at least one word; the Paragraph constructor reads it.
      /// </summary>
      internal bool isPopulatedSentence;
      internal List<Word> baseWords;
      internal Sentence nextSentence;
      internal Sentence previousSentence;
      internal Paragraph paragraph;
      private int typeOffset;
      private HazardStatuses hazardStatus;

      protected internal bool SkipSmallPunctuationWords;

      #region Conversion

      #region From String

      public Sentence()
      {
         // Both fields refer to one list, so words added through words are also seen through
         // baseWords and the indexer.
         words = baseWords = new List<Word>();
      }

      /// <summary>
      /// Splits the line into words at white space, linking each word to the next.
      /// </summary>
      public Sentence(string line) : this()
      {
         baseValue = line;
         Word previous = null;
         // A null separator array splits at any white space, and RemoveEmptyEntries drops the gaps
         // between runs. "  Mr  J Smith " gives three words, and a null line gives none.
         foreach (string text in (line ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
         {
            // Each new word links itself after the previous one, so the chain follows split order
            // with Index 0, 1, 2 and so on.
            previous = new Word(text, this, words.Count, previous);
            words.Add(previous);
         }
         length = words.Count;
         isPopulatedSentence = length > 0;
         // For a blank line FirstWord and LastWord stay null, so enumeration yields nothing and
         // GetValue returns an empty string.
         FirstWord = length > 0 ? words[0] : null;
         LastWord = previous;
      }

      /// <summary>
      /// The words of the sentence, from FirstWord along Next, joined by single spaces.
      /// </summary>
      string GetValueX()
      {
         // Follows the Next chain, not the words list, so words that are relinked or bypassed
         // through Next change the joined text.
         return string.Join(" ", this.Select(w => w.Value));
      }

      internal int iTotalResources;
      internal List<SydaVan.Core.Burst.Address.Word> resourceUnknownWords;
      internal List<CountryItem> dictResources;
      #endregion

      #region To String
      #endregion

      #endregion

      public int TypeOffset
      {
         get
         {
            return (this.typeOffset);
         }
         set
         {
            this.typeOffset = value;
         }
      }

      public enum HazardStatuses { NotChecked, NoneFound, Found };

      public HazardStatuses HazardStatus
      {
         get
         {
            return (this.hazardStatus);
         }
      }

      /// <summary>
      /// BaseLength counts the list now, while Length keeps the count taken at construction; they
      /// differ only if the list changes later.
      /// </summary>
      public int BaseLength { get { return (words.Count); } }

      public string BaseValue { get { return (baseValue); } }

      /// <summary>
      /// BaseFirstWord and BaseLastWord index the list directly, so they throw for a sentence with
      /// no words, where FirstWord is simply null.
      /// </summary>
      public Word BaseFirstWord { get { return (this.words[0]); } }

      public Word BaseLastWord { get { return (this.words[(words.Count - 1)]); } }

      public Sentence Next { get { return nextSentence; } }

      public Sentence Previous { get { return previousSentence; } }

      public string GetValue { get { return GetValueX(); } }

      public Word FirstWord { get; set; }

      protected Word LastWord { get; set; }

      protected internal int Length { get { return this.length; } }

      public Paragraph Paragraph { get { return paragraph; } }

      /// <summary>
      /// Reads baseWords, which the constructor made the same list as words, so the index is the
      /// split position.
      /// </summary>
      protected internal Word this[int i] { get { return (baseWords[i]); } }


      #region Conversion

      #region From String
      #endregion

      #region To String
      #endregion

      #endregion

      #region IEnumerable Members


      public IEnumerator<Word> GetEnumerator()
      {
         // Starts from the settable FirstWord and stops at the first null Next, so reassigning
         // FirstWord or any Next changes which words are visited.
         Word checkWord = FirstWord;

         while (checkWord != null)

         {
            yield return checkWord;
            checkWord = checkWord.Next;
         }
      }

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
      {
         return GetEnumerator();
      }

      #endregion

      public delegate string GetMatchPreProcess(string inString, int Length);
   }

   public class Word
   {
      private bool isPunctuation;
      private int length;
      private string text;
      private bool containsPunctuation;

      private Word nextBase;
      private Word previousBase;
      private Word original;
      private Word next;
      private Word previous;

      internal Sentence ownerSentence;
      private int index;
      internal Resources.DictionaryDBItemMatch[] matches;
      internal int matchCount;
      internal bool isMatched;
      internal Resources.HazardItem HazardItem;
      internal int iRule;

      public Word()
      {
      }

      /// <summary>
      /// A word of a sentence at index, linked after previous.
      /// </summary>
      public Word(string text, Sentence sentence, int index, Word previous)
      {
         this.text = text;
         this.length = text.Length;
         // A word counts as punctuation only when every character is punctuation. "Smith,"
         // contains punctuation but is not punctuation; "--" is both.
         this.isPunctuation = text.All(char.IsPunctuation);
         this.containsPunctuation = text.Any(char.IsPunctuation);
         this.ownerSentence = sentence;
         this.index = index;
         // The base links are set once here. Previous and Next are virtual, so a subclass override
         // of them runs during construction.
         this.previousBase = previous;
         this.Previous = previous;
         if (previous != null)
         {
            previous.nextBase = this;
            previous.Next = this;
         }
      }
      protected internal char this[int i]
      {
         get
         {
            return (text[i]);
         }
      }

      public int Length { get { return this.length; } }

      /// <summary>
      /// BaseIndex returns matchCount, not the position; Index gives the position within the
      /// sentence.
      /// </summary>
      public int BaseIndex { get { return this.matchCount; } }

      public int Index { get { return this.index; } }

      public Word NextBase
      {
         get
         {
            return this.nextBase;
         }
      }

      public Word PreviousBase
      {
         get
         {
            return this.previousBase;
         }
      }

      public Word Original { get { return this.original; } set { this.original = value; } }

      public virtual Word Next { get { return this.next; } set { this.next = value; } }

      public virtual Word Previous { get { return this.previous; } set { this.previous = value; } }

      public string BaseValue { get { return (this.text); } }

      public string Value { get { return (this.text); } }

      /// <summary>
      /// IsBase reports isMatched.
      /// </summary>
      public bool IsBase { get { return (this.isMatched); } }

      public bool IsPunctuation { get { return (this.isPunctuation); } }

      public bool ContainsPunctuation { get { return (this.containsPunctuation); } }

      public Sentence Sentence { get { return this.ownerSentence; } }

      public Resources.DictionaryDBItemMatch[] Match { get { return (this.matches); } }
   }
}

namespace SydaVan.Core.Burst.Base
{
   public class Element
   {
      private string baseValue;
      private string naturalValue;
      private int startPos;
      private SydaVan.Core.Burst.Resources.DictionaryDBItem matchedResource;

      public string BaseValue { get { return (baseValue); } }

      public string NaturalValue { get { return (naturalValue); } }
      public int StartPos { get { return startPos; } }

      public SydaVan.Core.Burst.Resources.DictionaryDBItem MatchedResource { get { return this.matchedResource; } }
   }
}

namespace SydaVan.Core.Burst.Base
{
   public static class Functions
   {
      /// <summary>
      /// A 4×2 table of character pairs. Length on a two-dimensional array counts every element, 8,
      /// so halving it gives the 4 pairs.
      /// </summary>
      static char[,] andToAmpersandChars = new char[4, 2] { { '＆', '&' }, { 'ａ', '@' }, { '﹠', '&' }, { '﹫', '@' } };
      static int andToAmpersandChars_count = andToAmpersandChars.Length / 2;

      public struct WordMatch
      {
         public string Value;
         public int Index;
      }
   }
}
