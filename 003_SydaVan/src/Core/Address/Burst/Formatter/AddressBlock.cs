/*
 * Holds a list of address lines together with a line count.
 */
using System.Collections.Generic;

namespace SydaVan.Core.Address.Burst.Formatter
{
  public class AddressBlock
  {
    public List<AddressLine> Block;

    public int Lines { get; }
  }
}
