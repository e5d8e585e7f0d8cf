using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Cysalin.LimeLicense;
using SydaVan.LL.kbCsv;
using SydaVan.LL.SortMessages;
using SydaVan.LL.Swift.Options;
using SydaVan.UniversalSortEngine;

namespace SydaVan.Engine.Sort.Api
{
    /// <summary>
    /// The steps the IPostalSort runners share: the licence check that comes first, the input
    /// files named in the options and their reading into USE items.
    /// </summary>
    internal static class PostalSortRun
    {
        /// <summary>
        /// Checks the licence handed to cmdExecute
        /// </summary>
        /// <returns>OK for a valid licence, else the SwiftCmdResult licence code of its status</returns>
        internal static SwiftCmdResult CheckLicence(ILicence licence, out string message)
        {
            if (licence == null)
            {
                message = "No licence: the sort is not licensed";
                return SwiftCmdResult.NotLicensed;
            }
            if (licence.Valid)
            {
                message = "Licence valid";
                return SwiftCmdResult.OK;
            }
            SwiftCmdResult result;
            switch (licence.LicenceStatus)
            {
                case LicenceStatus.Expired:
                case LicenceStatus.GraceDaysExpired:
                    result = SwiftCmdResult.LicenceExpired;
                    break;
                case LicenceStatus.NotActivated:
                    result = SwiftCmdResult.LicenceNotActivated;
                    break;
                case LicenceStatus.NotGenuine:
                case LicenceStatus.Revoked:
                    result = SwiftCmdResult.LicenceNotGenuine;
                    break;
                case LicenceStatus.NoFreeLeases:
                    result = SwiftCmdResult.NoLease;
                    break;
                case LicenceStatus.PermissionsNull:
                    result = SwiftCmdResult.PermissionsNull;
                    break;
                case LicenceStatus.Unlicensed:
                case LicenceStatus.WrongProduct:
                    result = SwiftCmdResult.NotLicensed;
                    break;
                default:
                    result = SwiftCmdResult.LicenceNotValid;
                    break;
            }
            message = "Licence check failed (" + licence.LicenceStatus + "): " + result;
            return result;
        }

        /// <summary>
        /// The start every runner's cmdExecute shares: the licence check (its message audited),
        /// then the options and the input files they name.
        /// </summary>
        /// <returns>OK with the inputs, else the SwiftCmdResult that ends the run</returns>
        internal static SwiftCmdResult Start(ILicence licence, UserOptions mailOptions, Action<string> audit, out List<string> inputs)
        {
            inputs = null;
            string message;
            SwiftCmdResult result = CheckLicence(licence, out message);
            audit(message);
            if (result != SwiftCmdResult.OK)
            {
                return result;
            }
            if (mailOptions == null)
            {
                return SwiftCmdResult.NullUserOptions;
            }
            inputs = InputFiles(mailOptions);
            if (inputs.Count == 0)
            {
                audit("No input files");
                return SwiftCmdResult.NoInputFiles;
            }
            return SwiftCmdResult.OK;
        }

        /// <summary>
        /// Longest Mailmark batch (unique) reference
        /// </summary>
        internal const int UniqueRefLength = 12;

        /// <summary>
        /// Validates the Mailmark batch reference the options build (free text, project id and file
        /// root, or project id and mailing reference): not empty, letters and digits only, at most
        /// UniqueRefLength long; a longer one is cut to length (kept as free text) when truncation
        /// is allowed, with a warning.
        /// </summary>
        internal static SwiftCmdResult ValidateUniqueRef(UserOptions mailOptions, bool allowTruncation, Action<string> warning)
        {
            if (mailOptions == null)
            {
                return SwiftCmdResult.NullUserOptions;
            }
            var mailmark = mailOptions.RoyalMail?.getMailmarkForDSA(mailOptions.Dsa);
            if (mailmark == null)
            {
                return SwiftCmdResult.NullRoyalMail;
            }
            string project = mailOptions.Output?.Project?.Id ?? "";
            string reference;
            switch (mailmark.BatchReferenceOrigin)
            {
                case LL.Swift.Options.Mailing.BatchRefOrigin.ProjectID_FileRoot:
                    reference = project + Path.GetFileNameWithoutExtension(InputFiles(mailOptions).FirstOrDefault() ?? "");
                    break;
                case LL.Swift.Options.Mailing.BatchRefOrigin.ProjectID_MailRef:
                    reference = project + (mailOptions.Dsa?.MailingReference ?? "");
                    break;
                default:
                    reference = mailmark.BatchReferenceFreeText ?? "";
                    break;
            }
            if (reference.Length == 0)
            {
                return SwiftCmdResult.MMbatchRefEmpty;
            }
            if (!reference.All(char.IsLetterOrDigit))
            {
                return SwiftCmdResult.InvalidMailRefChar;
            }
            if (reference.Length > UniqueRefLength)
            {
                if (!allowTruncation)
                {
                    return SwiftCmdResult.MMbatchRefTooLong;
                }
                mailmark.BatchReferenceOrigin = LL.Swift.Options.Mailing.BatchRefOrigin.FreeText;
                mailmark.BatchReferenceFreeText = reference.Substring(0, UniqueRefLength);
                warning?.Invoke("Batch reference " + reference + " truncated to " + mailmark.BatchReferenceFreeText);
            }
            return SwiftCmdResult.OK;
        }

        /// <summary>
        /// Checks the ASOG data descriptor fields of the Mailmark options: a field holding the bag
        /// file delimiter (comma) or a quote is refused, naming the field in errmsg.
        /// </summary>
        internal static SwiftCmdResult CheckAsog(UserOptions mailOptions, ref string errmsg)
        {
            var mailmark = mailOptions?.RoyalMail?.getMailmarkForDSA(mailOptions.Dsa);
            if (mailmark == null)
            {
                return SwiftCmdResult.OK;
            }
            var fields = new Dictionary<string, string>
            {
                { "ASOG your description", mailmark.ASOGyourDescription }, { "ASOG customer reference", mailmark.ASOGcustomerRef },
                { "ASOG your reference", mailmark.ASOGyourRef }, { "ASOG consignment reference", mailmark.ASOGconsignmentRef },
                { "ASOG magazine code", mailmark.ASOGmagCode }, { "ASOG issue ID", mailmark.ASOGissueID },
                { "ASOG department ID", mailmark.ASOGdeptID }
            };
            foreach (var field in fields)
            {
                if (field.Value != null && field.Value.IndexOfAny(new[] { ',', '"' }) >= 0)
                {
                    errmsg = field.Key + " may not hold a comma or a quote: " + field.Value;
                    return SwiftCmdResult.InvalidAsogSetting;
                }
            }
            return SwiftCmdResult.OK;
        }

        /// <summary>
        /// Number of data records of a CSV input (after its header record)
        /// </summary>
        internal static long CountRecords(string file, Encoding encoding)
        {
            using (var reader = new CsvReader(file, encoding))
            {
                reader.ReadHeaderRecord();
                return reader.DataRecordsAsStrings.LongCount();
            }
        }

        /// <summary>
        /// Full names of the input files named in the options
        /// </summary>
        internal static List<string> InputFiles(UserOptions options)
        {
            return (options?.Inputs ?? new List<LL.Swift.Options.Inputs.InputDataFile>())
                .Where(i => i?.FileDetails != null)
                .Select(i => Path.Combine(i.FileDetails.Path ?? "", i.FileDetails.FileName ?? ""))
                .ToList();
        }

        /// <summary>
        /// Reads the CSV input into USE items: a column whose name is an item property fills it,
        /// a Postcode column fills OutCode and Incode; the sort key is the mailsort code and the
        /// postcode.
        /// </summary>
        internal static List<T> ReadItems<T>(string file, Encoding encoding) where T : IUSEable, new()
        {
            var items = new List<T>();
            using (var reader = new CsvReader(file, encoding))
            {
                IList<string> columns = reader.ReadHeaderRecord().Values;
                foreach (string[] values in reader.DataRecordsAsStrings)
                {
                    var item = new T();
                    for (int i = 0; i < columns.Count && i < values.Length; i++)
                    {
                        if (string.Equals(columns[i], "Postcode", StringComparison.OrdinalIgnoreCase))
                        {
                            string[] parts = values[i].Trim().Split(' ');
                            item.OutCode = parts[0];
                            item.Incode = parts.Length > 1 ? parts[parts.Length - 1] : "";
                            continue;
                        }
                        var property = typeof(T).GetProperty(columns[i].Trim(), System.Reflection.BindingFlags.Public
                            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
                        if (property != null && property.PropertyType == typeof(string) && property.CanWrite)
                        {
                            property.SetValue(item, values[i]);
                        }
                    }
                    item.URN = item.URN ?? (items.Count + 1).ToString();
                    item.UsedMailSortCode = item.UsedMailSortCode ?? item.OriginalMailSortCode;
                    item.Sortkey = (item.UsedMailSortCode ?? "") + (item.OutCode ?? "") + " " + (item.Incode ?? "");
                    items.Add(item);
                }
            }
            return items;
        }
    }
}
