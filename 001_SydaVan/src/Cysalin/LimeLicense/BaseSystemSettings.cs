using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Cysalin.LimeLicense
{
    /// <summary>
    /// A PropertyGrid shows it, and the settings derived from it, as an expandable object.
    /// </summary>
    [Serializable]
    [Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BaseSystemSettings
    {
        private bool _activatedOffline;
        private LicenceType _licenceType;

        /// <summary>
        /// Browsable(false) only hides ActivatedOffline from the property grid, and it is still
        /// serialized.
        /// </summary>
        [Browsable(false)]
        [Category("System")]
        public bool ActivatedOffline { get => _activatedOffline; set => _activatedOffline = value; }

        public LicenceType LmLicenceType { get => _licenceType; set => _licenceType = value; }
    }
}
