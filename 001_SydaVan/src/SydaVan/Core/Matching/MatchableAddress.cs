/*
 * Holds one address line split into named parts for matching. It keeps the source line and a
 * normalized form, then organisation, department, flat, block, building, thoroughfare, locality,
 * post town, PO box, postcode halves and extras. Each part is either a single Field or a list of
 * Fields. Every Field carries its value and a Matched flag that can be set part by part. Parsed
 * burst, UK country and full-address objects sit alongside.
 */
using System.Collections.Generic;

namespace SydaVan.Core.Matching
    {
    public class MatchableAddress
        {
        internal string sourceLine;
        internal string normalizedLine;

        /// <summary>
        /// A list lets one part hold several values, each with its own Matched flag.
        /// </summary>
        public List<Field> Organisation;
        public Field Department;
        public List<Field> Flat;
        public List<Field> FlatWhole;
        public List<Field> Block;
        public Field BuildingNumber;
        public Field BuildingNumberRaw;
        public Field BuildingName;
        public Field BuildingNameDesc;
        public Field BuildingNameWhole;
        public List<Field> ThroughfareWhole;
        public List<Field> Throughfare;
        public List<Field> ThroughfareDescriptor;
        public Field QThroughfare;
        public Field QThroughfareDescriptor;
        public Field QThroughfareWhole;
        public List<Field> DependantLocality;
        public List<Field> DependantLocality2;
        public List<Field> PostTown;
        /// <summary>
        /// Outcode, Incode and POBox are plain strings rather than Fields, so they have no Matched
        /// flag.
        /// </summary>
        public string Outcode;
        public string Incode;
        public string POBox;
        public Field Extras;
        public Field BottomExtras;
        public SydaVan.Core.Burst.Address.Burst Burst;
        public SydaVan.Core.Burst.Address.UK_Culture.UK.UKCountry UK;
        public SydaVan.Core.PAF.Indexes.IFullAddress FullAddress;

        public class Field
            {
            public string Value { get; set; }
            public bool Matched { get; set; }
            }
        }
    }
