/*
 * Declares the address parser's resource set and its address element. The resource set is a
 * protobuf contract holding a version and three country dictionaries. The element adds a pattern
 * character, a rule class derived from that character, and links to neighbouring elements.
 */
using System;
using SydaVan.Core.Burst.Base;
using SydaVan.Core.Burst.Resources;
using ProtoBuf;

namespace SydaVan.Core.Burst.Address
{
   [ProtoContract]
   public class AddressResourceLoader : ResourceLoader
   {
      [ProtoMember(1)]
      public ResourceVersion Version { get; set; }
      [ProtoMember(2)]
      public Resource CountryDictionary { get; set; }
      [ProtoMember(3)]
      public Resource CountryTraceElementDictionary { get; set; }
      [ProtoMember(4)]
      public Resource CountryTracePostcodeDictionary { get; set; }
   }

   public class Element : SydaVan.Core.Burst.Base.Element
   {
      private char patternType;
      private char alternativeType;
      private bool isLinked;
      private int elementIndex;
      private Element previous;
      private Element next;

      /// <summary>
      /// This is the matched dictionary entry's kind as an int, or 0 when no resource matched.
      /// </summary>
      public int ElementType { get { return (MatchedResource != null ? (int)MatchedResource.DictionaryKind : 0); } }

      public char PatternType { get { return patternType; } set { patternType = value; } }

      /// <summary>
      /// The pattern types 'C', 'c', 'A' and 'a' give rule type 'c'. Any other character, including
      /// the default '\0', gives 'e'.
      /// </summary>
      public char RuleType { get { return ((PatternType == 'C' || PatternType == 'c' || PatternType == 'A' || PatternType == 'a') ? 'c' : 'e'); } }

      public Element Prev { get { return previous; } set { previous = value; } }

      public Element Next { get { return next; } set { next = value; } }
   }
}
