/*
 * Holds UI choices and lists: per-carrier combo settings, postal areas, official address field
 * names, tokens, the AuditCollapsed flag and the way address name fields are found. TNTCombos and
 * WhistlCombos read and write the same field, so setting one replaces both; TNTCombos is hidden
 * from the grid. The TNT and UK Mail combos and both string lists start as new objects, while
 * CitipostCombos, RoyalMailCombos and Tokens start null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.UI
{
    [System.Serializable]
    [TypeConverter(typeof(UISettings))]
    public class UISettings : ExpandableObjectConverter
    {
        private TNTCombos _tntCombos = new TNTCombos();
        [Browsable(false)]
        public TNTCombos TNTCombos { get => _tntCombos; set => _tntCombos = value; }


        public TNTCombos WhistlCombos { get => _tntCombos; set => _tntCombos = value; }

        private CitipostCombos _citipostCombos;
        public CitipostCombos CitipostCombos { get => _citipostCombos; set => _citipostCombos = value; }

        private UKMailCombos _ukMailCombos = new UKMailCombos();
        public UKMailCombos UKMailCombos { get => _ukMailCombos; set => _ukMailCombos = value; }

        private RoyalMailCombos _royalMailCombos;
        public RoyalMailCombos RoyalMailCombos { get => _royalMailCombos; set => _royalMailCombos = value; }

        private List<string> _postalAreas = new List<string>();
        /// <summary>
        /// The Editor attribute names StringCollectionEditor by an assembly-qualified string
        /// resolved at run time, so a property grid edits the list one string per line.
        /// </summary>
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public List<string> PostalAreas
        {
            get => _postalAreas;
            set => _postalAreas = value;
        }

        private List<string> _officalAddressFields = new List<string>();
        /// <summary>
        /// ReadOnly(true) affects only the property grid; code can still replace or change this
        /// list.
        /// </summary>
        [ReadOnly(true)]
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public List<string> OfficalAddressFields
        {
            get => _officalAddressFields;
            set => _officalAddressFields = value;
        }



        private Tokens _tokens;
        public Tokens Tokens { get => _tokens; set => _tokens = value; }

        private bool _auditCollapsed = false;
        public bool AuditCollapsed { get => _auditCollapsed; set => _auditCollapsed = value; }

        public enum AddressNameFieldMethod
        {
            NamingConvention, FieldMapping
        }

        /// <summary>
        /// Starts at NamingConvention, which is also the enum's zero value, so a new instance and
        /// one whose value was never set agree.
        /// </summary>
        private AddressNameFieldMethod _addressNameMethod = AddressNameFieldMethod.NamingConvention;
        public AddressNameFieldMethod AddressNameMethod { get => _addressNameMethod; set => _addressNameMethod = value; }
    }


}
