using SydaVan.LL.Helpers;
namespace SydaVan.LL.Swift.Options
{ 
    /// <summary>
    /// used to specify the DSA carrier to be used for collections
    /// </summary>
    public enum Carrier
    {
        /// <summary>
        ///     No DSA carrier is being used
        /// </summary>
        [Abbreviation("RM")]
        RoyalMail = 0,
        /// <summary>
        ///     Secured Mail is being used
        /// </summary>
        [Abbreviation("SM")]
        [CollectionDateRequired(true)]
        SecuredMail = 1,
        /// <summary>
        /// Whistl, like SecuredMail and UKMail, requires a collection date.
        /// </summary>
        [Abbreviation("Whistl")]
        [CollectionDateRequired(true)]
        Whistl = 2,
        [Abbreviation("UKMail")]
        [CollectionDateRequired(true)]
        UKMail = 3,
        /// <summary>
        /// Citipost carries no CollectionDateRequired attribute, unlike the other DSA carriers.
        /// </summary>
        [Abbreviation("CP")]
        Citipost = 4,
        /// <summary>
        /// Royal Mail 4-state barcode and CBC mailings (Mailmark mailings use RoyalMail).
        /// </summary>
        [Abbreviation("RM")]
        RoyalMail4Stwo = 5,
        [Abbreviation("RM")]
        RoyalMailCBC = 6
    }
}
