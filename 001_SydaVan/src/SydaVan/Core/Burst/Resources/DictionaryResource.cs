/*
 * Declares resource containers. ResourceList is a List of DictionaryDBItem with two index counters
 * that start at 0. WordMatch ties a matched value to its database item and next dictionary. Two
 * ResourceDictionary subclasses each carry one extra dictionary.
 */
using System.Collections.Generic;
using SydaVan.Core.Burst.Base;
using SydaVan.Core.Burst.Address.UK_Culture;
using SydaVan.Core.Burst.Address.UK_Culture.UK;

namespace SydaVan.Core.Burst.Resources
{
    public class ResourceList : List<DictionaryDBItem>
    {
        int firstIndex = 0, secondIndex = 0;

    }

    public class WordMatch
    {
        public string Value;
        public DictionaryDBItem DBItem;
        public ResourceDictionary NextItems;
        internal WordMatch sourceMatch;
    }
    /// <summary>
    /// This class specifically represents what is the Hazards Dictionary in the Name Burst
    /// </summary>
    public class HazardsDictionary : ResourceDictionary
    {
        public ResourceDictionary Exceptions;
    }
    public class TitlesDictionary : ResourceDictionary
    {
        internal ResourceDictionary fallbackDictionary;
    }
}
