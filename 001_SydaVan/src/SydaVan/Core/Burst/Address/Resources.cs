/*
 * Gives static, lazily built access to the address resource tables. Each property builds its
 * ResourceDictionary or Set from the matching text resource on first read, then returns that same
 * instance afterwards. The dictionaries cover countries, country dependencies, trace elements and
 * trace postcodes. The sets are built from the split and punctuation resources.
 */
using System;
using SydaVan.Core.Burst.Resources;
using Object = System.Object;
using Type = System.Type;
using TArray = System.Array;
using TException = System.Exception;
using AddressResourceText = SydaVan.Core.Burst.Resources.Address.Resources;

namespace SydaVan.Core.Burst.Address
{
    public static class Resources
    {
        static ResourceDictionary rdCountry;
        static ResourceDictionary CountryDependencyResourceDictionary;
        static ResourceDictionary rdTraceElement;
        static ResourceDictionary rdTracePostcode;
        static Set setSplit;
        static Set setResourceSplit;
        static Set setSplitKeep;
        static Set setSplitAttached;
        /// <summary>
        /// These two are internal, so other code in the assembly can read or replace the cached set
        /// directly. Setting one to null makes its property rebuild it from the resource text on
        /// the next read.
        /// </summary>
        internal static Set secondarySplitSet;
        internal static Set punctuationsSet;

        /// <summary>
        /// Inside this class the property name Country refers to this dictionary, not to the
        /// Country class of the same namespace.
        /// </summary>
        public static ResourceDictionary Country
        {
            get { return rdCountry ?? ( rdCountry = new ResourceDictionary(AddressResourceText.Country) ); }
        }

        public static ResourceDictionary CountryDependency
        {
            get { return CountryDependencyResourceDictionary ?? ( CountryDependencyResourceDictionary = new ResourceDictionary(AddressResourceText.CountryDependency) ); }
        }

        public static ResourceDictionary CountryTraceElement
        {
            get { return rdTraceElement ?? ( rdTraceElement = new ResourceDictionary(AddressResourceText.CountryTraceElement) ); }
        }

        public static ResourceDictionary CountryTracePostcode
        {
            get { return rdTracePostcode ?? ( rdTracePostcode = new ResourceDictionary(AddressResourceText.CountryTracePostcode) ); }
        }

        public static Set Split
        {
            get { return setSplit ?? ( setSplit = new Set(AddressResourceText.Split) ); }
        }

        public static Set ResourceSplit
        {
            get { return setResourceSplit ?? ( setResourceSplit = new Set(AddressResourceText.ResourceSplit) ); }
        }

        public static Set SplitKeep
        {
            get { return setSplitKeep ?? ( setSplitKeep = new Set(AddressResourceText.SplitKeep) ); }
        }

        public static Set SplitAttached
        {
            get { return setSplitAttached ?? ( setSplitAttached = new Set(AddressResourceText.SplitAttached) ); }
        }

        public static Set SecondarySplit
        {
            get { return secondarySplitSet ?? ( secondarySplitSet = new Set(AddressResourceText.SecondarySplit) ); }
        }

        public static Set Punctuations
        {
            get { return punctuationsSet ?? ( punctuationsSet = new Set(AddressResourceText.Punctuations) ); }
        }
    }
}
