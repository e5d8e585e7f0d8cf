/*
 * Holds one address line as a list of chunks, with a postcode flag and a length.
 */
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using System.Collections.Generic;

namespace SydaVan.Core.Address.Burst.Formatter
{
  public class AddressLine
  {
    private bool containsPostcode;
    public List<AddressChunk> Line;

    public bool ContainsPostcode { get; }

    public int Length { get; }
  }
}
