/*
 * Wraps a UriBuilder and exposes its parts as strings, alongside top-level-domain and domain
 * details held in resource items. The TLD and DomainInfo properties dereference tldInfo and
 * domainInfo, so those must be set before reading or a NullReferenceException follows.
 */
using System;
using System.IO;
using SydaVan.Core.Burst.Base;
using SydaVan.Core.Burst.Resources;

namespace SydaVan.Core.Burst.Internet
{
   public partial class URI
   {
      #region Declarations

      UriBuilder uriBuilder;

      internal TLDItem tldInfo;
      internal DomainInfoItem domainInfo;


      #endregion

      #region Constructors
      #endregion

      #region Public Properties

      public string Scheme { get { return uriBuilder.Scheme.ToString(); } }
      public string Host { get { return uriBuilder.Host.ToString(); } }
      public string UserName { get { return uriBuilder.UserName.ToString(); } }
      public int Port { get { return uriBuilder.Port; } }
      public string Query { get { return uriBuilder.Query.ToString(); } }
      public string Fragment { get { return uriBuilder.Fragment.ToString(); } }
      public string Path { get { return uriBuilder.Path.ToString(); } }
      public string Uri { get { return uriBuilder.Uri.ToString(); } }
      public string TLD { get { return tldInfo.TLD; } }
      /// <summary>
      /// The TLD type code is turned into a readable word through get_tld_type.
      /// </summary>
      public string TLDType { get { return get_tld_type(tldInfo.Type); } }
      /// <summary>
      /// A TLD with no category reads as "N/A".
      /// </summary>
      public string TLDStatus { get { return tldInfo.Category == null ? "N/A" : tldInfo.Category; } }
      public string DomainInfo { get { return domainInfo.Description; } }
      #endregion

      /// <summary>
      /// The description of a TLD type code; an unknown code is returned as it is.
      /// </summary>
      static string get_tld_type(string type)
      {
         // For example, "cc" gives "country-code" and "x" gives "x". A null code matches no case
         // and comes back as null.
         switch (type)
         {
            case "g": return "generic";
            case "cc": return "country-code";
            case "s": return "sponsored";
            case "i": return "infrastructure";
         }
         return type;
      }
   }
}
