/*
 * Collects the interface settings: combo data for each carrier, postal area and official address
 * field lists, a Tokens group, an audit collapse flag, and a choice between two ways of finding
 * address and name fields. TNTCombos and UKMailCombos start as new instances. CitipostCombos,
 * RoyalMailCombos, the two lists and Tokens are null until set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

namespace SydaVan.LL.Swift.Options.UI
{
    [Serializable]
    [TypeConverter(typeof(UISettings))]
    public class UISettings : ExpandableObjectConverter
    {
        public enum AddressNameFieldMethod
        { NamingConvention, FieldMapping }

        TNTCombos _tntCombos;
        CitipostCombos _citipostCombos;
        UKMailCombos _ukMailCombos;
        RoyalMailCombos _royalMailCombos;

        List<string> _postalAreas;
        List<string> _officalAddressFields;

        Tokens _tokens;
        bool _auditCollapsed;
        AddressNameFieldMethod _addressNameMethod;

        [Browsable(false)]
        public TNTCombos TNTCombos { get; set; } = new TNTCombos();
        /// <summary>
        /// WhistlCombos reads and writes TNTCombos, so both names share one instance. TNTCombos is
        /// hidden from the grid, which leaves this name as the visible one.
        /// </summary>
        public TNTCombos WhistlCombos { get => TNTCombos; set => TNTCombos = value; } 
        public CitipostCombos CitipostCombos { get; set; }
        public UKMailCombos UKMailCombos { get; set; } = new UKMailCombos();
        public RoyalMailCombos RoyalMailCombos { get; set; }
        /// <summary>
        /// The editor is named by an assembly-qualified string, so the grid can load the string
        /// collection editor without a compile-time reference to System.Design.
        /// </summary>
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public List<string> PostalAreas { get; set; }
        /// <summary>
        /// ReadOnly(true) stops edits in the grid, but code can still replace or change the list.
        /// </summary>
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [ReadOnly(true)]
        public List<string> OfficalAddressFields { get; set; }
        public Tokens Tokens { get; set; }
        public bool AuditCollapsed { get; set; }
        /// <summary>
        /// An enum defaults to its first member, so this is NamingConvention until set.
        /// </summary>
        public AddressNameFieldMethod AddressNameMethod { get; set; }

       
    }
}
