/*
 * Declares two identical contracts for a postal sort. Each has three events for status, audit and
 * warning messages, two checks that return SwiftCmdResult, and cmdExecute, which takes settings, a
 * transfer list, options and licence data and returns an int.
 */
namespace SydaVan.Engine.Sort.Api
{
    using SydaVan.IO.Columns.LegacyFields;
    using SydaVan.LL.Swift.Options;
    using SydaVan.LL.Swift.Options.GeneralSettings;
    using Cysalin.LimeLicense;

    public interface IPostalSort
    {
        event SydaVan.LL.SortMessages.StatusChangedEventHandler StatusChanged;
        event SydaVan.LL.SortMessages.AuditMessageReceivedHandler AuditMessageReceived;
        event SydaVan.LL.SortMessages.WarningReceivedHandler WarningMessageReceived;
        /// <summary>
        /// Because the options are passed by ref, an implementation can replace the caller's
        /// UserOptions object itself and not only change its contents.
        /// </summary>
        SydaVan.LL.SortMessages.SwiftCmdResult ValidateUniqueRef(ref UserOptions mailOptions, bool allowTruncation);
        /// <summary>
        /// errmsg is passed by ref, so an implementation can hand message text back alongside the
        /// result.
        /// </summary>
        SydaVan.LL.SortMessages.SwiftCmdResult CheckAsog(UserOptions mailOptions, ref string errmsg);
        int cmdExecute(SystemSettings systemSettings, TransferList transferList, UserOptions mailOptions, bool automation, ILicence cysalinLimeLmLicense, LicenceInfo licenceInfo, LicenceBandMethod licenseBandMethod);
    }

    public interface IPostalSort1
    {
        event SydaVan.LL.SortMessages.StatusChangedEventHandler StatusChanged;
        event SydaVan.LL.SortMessages.AuditMessageReceivedHandler AuditMessageReceived;
        event SydaVan.LL.SortMessages.WarningReceivedHandler WarningMessageReceived;
        /// <summary>
        /// The ref options and the ref errmsg below let the implementation hand values back to the
        /// caller.
        /// </summary>
        SydaVan.LL.SortMessages.SwiftCmdResult ValidateUniqueRef(ref UserOptions mailOptions, bool allowTruncation);
        SydaVan.LL.SortMessages.SwiftCmdResult CheckAsog(UserOptions mailOptions, ref string errmsg);
        int cmdExecute(SystemSettings systemSettings, TransferList transferList, UserOptions mailOptions, bool automation, ILicence cysalinLimeLmLicense, LicenceInfo licenceInfo, LicenceBandMethod licenseBandMethod);
    }
}
