namespace SydaVan.LL.Swift.Options
{
    /// <summary>
    /// The mail providers grouped by carrier: Royal Mail's Mailmark, 4-state barcode and CBC
    /// mailings (DefaultOptions.CurrentDSA picks the DSA chosen for each).
    /// </summary>
    public static class MailingCarriers
    {
        public static class RoyalMail
        {
            public const Carrier RM_Mailmark = Carrier.RoyalMail;
            public const Carrier RM_4STWO = Carrier.RoyalMail4Stwo;
            public const Carrier RM_CBC = Carrier.RoyalMailCBC;
        }
    }
}
