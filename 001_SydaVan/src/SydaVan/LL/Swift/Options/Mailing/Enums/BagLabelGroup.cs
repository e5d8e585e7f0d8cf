namespace SydaVan.IO.Options.Carriers.Enums.RoyalMail
{
    /// <summary>
    /// The Royal Mail bag label groups (RoyalMail.BAG_LABEL_DOCKETHUB / BAG_LABEL_OTHER).
    /// </summary>
    public enum BagLabelGroup
    {
        DocketHub = 0,
        Other = 1
    }
}
