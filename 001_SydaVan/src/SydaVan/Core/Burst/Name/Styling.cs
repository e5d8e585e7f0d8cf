/*
 * Extends the base Styling with forename, salutation and military-connection options under its own
 * XML namespace, so one serialised object carries the inherited Casing as well as these fields.
 */
using System;
using System.Xml.Serialization;

namespace SydaVan.Core.Burst.Name
{
    [Serializable]
    [XmlRoot(Namespace = "SydaVan.Name")]
    public class Styling : SydaVan.Core.Burst.Base.Styling
    {
        /// <summary>
        /// Defaults to FullNames, and SalutationStyle defaults to Individual, each being its enum's
        /// zero value.
        /// </summary>
        public ForenameStylingType ForenameStyling;
        public SalutationAndTalkStyleType SalutationStyle;
        public bool DropMillitaryConnections;
        [Serializable]
        public enum ForenameStylingType
        {
            FullNames = 0,
            FullNameInitial,
            Fullname,
            Initials,
            Initial,
            X,
        }
        [Serializable]
        public enum SalutationAndTalkStyleType
        {
            Individual = 0,
            Joint,
        }
    }
}
