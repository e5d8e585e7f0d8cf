/*
 * A RoyalMail whose Level is a separate auto-property, read-only in the grid, that hides the base
 * Level, so the base _level field is not read through it.
 */
using SydaVan.LL.Swift.Options.Mailing;
using System.ComponentModel;
using SydaVan.IO.Options;
using SydaVan.LL.Swift.Options.Services;
using SydaVan.IO;

namespace SydaVan.LL.Swift.Options.Mailing
{
    public class RoyalMailForDsa : RoyalMail
    {
        #region Member variables

      [ReadOnly(true)]
      public Level Level { get; set; }

        #endregion
    }
}
