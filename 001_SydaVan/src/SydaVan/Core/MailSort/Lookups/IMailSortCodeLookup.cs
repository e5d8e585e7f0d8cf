/*
 * Lookup contract for mail-sort data: labels by postcode parts or sort code, residual labels,
 * region codes, release data, and country zones and names. Every member takes lupIndex, and most
 * also take an SSCType that defaults to Retail.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Resources;
using SydaVan.Core.Indexes.SQLiteManager;

namespace SydaVan.Core.MailSort.Lookups
{
    public interface IMailSortCodeLookup
    {
        /// <summary>
        /// When a call goes through the interface, the Retail default is taken from this
        /// declaration at the call site, whatever default an implementing class declares.
        /// </summary>
        MailSortCodeLookup.MailSortLabel GetMailSortLabel(string outcode, string incode, int lupIndex, MailSortCodeLookup.SSCType sscType = MailSortCodeLookup.SSCType.Retail);
        MailSortCodeLookup.MailSortLabel GetMailSortLabel(string outcode, char seccode, int lupIndex, MailSortCodeLookup.SSCType sscType = MailSortCodeLookup.SSCType.Retail);
        /// <summary>
        /// The three GetMailSortLabel overloads take either outcode and incode strings, an outcode
        /// and a single char, or one ssc string.
        /// </summary>
        MailSortCodeLookup.MailSortLabel GetMailSortLabel(string ssc, int lupIndex, MailSortCodeLookup.SSCType sscType = MailSortCodeLookup.SSCType.Retail);

        MailSortCodeLookup.MailSortResLabel GetMailSortResLabel(string town, int lupIndex, MailSortCodeLookup.SSCType sscType = MailSortCodeLookup.SSCType.Retail);
        MailSortCodeLookup.MailSortResLabel GetMailSortResLabelFromSSC(string ssc, int lupIndex, MailSortCodeLookup.SSCType sscType = MailSortCodeLookup.SSCType.Retail);
        
        string GetRegionOrderCode(string mailSortRes, int regionCode, int lupIndex, MailSortCodeLookup.SSCType sscType = MailSortCodeLookup.SSCType.Retail);
        /// <summary>
        /// A char argument binds to this overload because it matches exactly, while an int argument
        /// cannot convert to char and takes the int overload.
        /// </summary>
        string GetRegionOrderCode(string mailSortRes, char regionCode, int lupIndex, MailSortCodeLookup.SSCType sscType = MailSortCodeLookup.SSCType.Retail);

        char GetRegionClassificationCode(string region, int lupIndex, MailSortCodeLookup.SSCType sscType = MailSortCodeLookup.SSCType.Retail);
        /// <summary>
        /// GetLondonStatus, GetCountryZone and GetCountryName take no SSCType.
        /// </summary>
        bool GetLondonStatus(string sscres, int lupIndex);
        Dictionary<string, string> GetReleaseData(int lupIndex, MailSortCodeLookup.SSCType sscType = MailSortCodeLookup.SSCType.Retail);
        string GetCountryZone(string countryName, int lupIndex);
        string GetCountryName(string countryCode, int lupIndex);

        int GetLUPIndex(int date);
        string Get48ResSSC(string sscRes, int lupIndex);
        string Get48Lable(string ssc48, string inLable, int lupIndex);
    }
}
