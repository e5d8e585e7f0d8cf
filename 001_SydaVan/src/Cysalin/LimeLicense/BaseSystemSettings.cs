using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Cysalin.LimeLicense
{
    /// <summary>
    /// The class is its own TypeConverter and derives from ExpandableObjectConverter, so a
    /// PropertyGrid shows it, and the settings derived from it, as expandable objects.
    /// </summary>
    [Serializable]
    [Browsable(true)]
    [TypeConverter(typeof(BaseSystemSettings))]
    public class BaseSystemSettings : ExpandableObjectConverter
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
