/*
 * An address paragraph that adds country selection to the base paragraph. It records which tier
 * chose the country, resolves a country name and builds the matching country object once. While no
 * country record is linked, CountryName falls back to the UK enum name, so CountryObject then asks
 * CountryStyling for that name. The object is cached on first read and is not rebuilt if the
 * linked record changes afterwards.
 */
using System;
using System.Collections.Generic;
using SydaVan.Core.Burst.Resources;
using SydaVan.Core.Burst.Base;
using IEnumerable = System.Collections.IEnumerable;
using Array = System.Array;
using Console = System.Console;
using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst;

namespace SydaVan.Core.Burst.Address
{
    public class Paragraph : Base.Paragraph
    {
        /// <summary>
        /// Undefined is the starting value of the selection reason and the value Country reports
        /// when it has no base address.
        /// </summary>
        public enum CountrySelectionTier
        {
            Undefined,
            Level1Credentials,
            CountryInLastLine,
            Level2Credentials,
            CountryInPenultimateLine,
            Level3Credentials,
            DependencyLastLine,
            DependencyPenultimateLine,
            TraceElement,
            EmbeddedCountry,
            DefaultCountry
        }

        Country countryInstance;
        Country cachedCountryInstance;
        CountryItem countryLinked;
        CountrySelectionTier straceCountrySelectionReason = CountrySelectionTier.Undefined;
        /// <summary>
        /// Starts as NotChecked, and this class exposes only a getter for it.
        /// </summary>
        Base.Sentence.HazardStatuses hazardStatus = Base.Sentence.HazardStatuses.NotChecked;


        public Paragraph()
        {
        }

        /// <summary>
        /// An address of one sentence per line.
        /// </summary>
        public Paragraph(params string[] lines) : base(lines)
        {
        }

        /// <summary>
        /// Plain read and write; no check ties the reason to the country actually linked.
        /// </summary>
        public CountrySelectionTier CountrySelectionReason
        {
            get { return straceCountrySelectionReason;}
            set { straceCountrySelectionReason = value; }
        }

        public string CountryName
        {
            get { return countryLinked == null ? Country.Countrys.UK.ToString() : countryLinked.Country.ToString(); }
        }

        public Country CountryObject
        {
            get { return cachedCountryInstance ?? (cachedCountryInstance = CountryStyling.NewCountryInstance(CountryName)); }
        }

        public Base.Sentence.HazardStatuses HazardStatus
        {
            get { return hazardStatus; }
        }
    }
}
