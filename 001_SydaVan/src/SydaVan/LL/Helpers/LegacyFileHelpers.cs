/*
 * Declares four attributes that store one value given at construction and expose it read-only:
 * three yes-or-no flags and an abbreviation string. None sets AttributeUsage, so the defaults
 * apply: any target, one use per target, inherited.
 */
using System;
using SydaVan.LL.kbCsv;

namespace SydaVan.LL.Helpers
{
    public class FourSbarcodeRequiredAttribute : Attribute
    {
        /// <summary>
        /// Protected, so a subclass can change the value after construction.
        /// </summary>
        protected bool _4sRequired;

        public FourSbarcodeRequiredAttribute(bool required) { this._4sRequired = required; }

        public bool FourSbarcodeRequired { get => this._4sRequired; }

    }

    public class AbbreviationAttribute: Attribute
    {
        /// <summary>
        /// Set once by the constructor; null is accepted.
        /// </summary>
        protected string _abbreviation;

        public AbbreviationAttribute(string abbreviation) { this._abbreviation = abbreviation; }

        public string Abbreviation { get => this._abbreviation; }
    }

    public class CollectionDateRequiredAttribute : Attribute
    {
        protected bool _collectionDateRequired;

        public CollectionDateRequiredAttribute(bool required) { this._collectionDateRequired = required; }

        public bool CollectionDateRequired { get => this._collectionDateRequired; }
    }
    public class DPSRequiredAttribute : Attribute
    {
        protected bool _dpsRequired;

        public DPSRequiredAttribute(bool required) { this._dpsRequired = required; }

        public bool DPSRequired { get => this._dpsRequired; }
    }
}
