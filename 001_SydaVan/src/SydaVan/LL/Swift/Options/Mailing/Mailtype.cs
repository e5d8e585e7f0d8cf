using System;

using SydaVan.LL.Helpers;

namespace SydaVan.LL.Swift.Options.Mailing
{
    /// <summary>
    /// The abbreviations give the prefix of the related field names; for example Advertising fields
    /// start with "adv".
    /// </summary>
    [Serializable()]
    public enum Mailtype
    {
        [Abbreviation("Adv")]
            Advertising=0,       //fields start with 'adv' for Advertising

        [Abbreviation("Bus")]
            Business=1,          //fields start with 'bus' for Business

        [Abbreviation("Pub")]
            Publishing=2,        //fields start with 'pub' for Publishing

        [Abbreviation("Gen")]
        General=3,

        [Abbreviation("Cat")]
        Catalogue=4,

        [Abbreviation("Sub")]
        Subscription=5,

        FirstClassStandard=6,
        FirstClassLarge=7,
        SecondClassStandard=8,
        SecondClassLarge=9
    }
}
