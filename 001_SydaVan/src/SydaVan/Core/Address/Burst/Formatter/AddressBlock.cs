/*
 * Represents a formatted address as a block of lines, each line a list of address chunks. Lines
 * and Length count those lists, and ContainsPostcode reports a flag that starts false.
 */
using System.Collections.Generic;
using SydaVan.Core.Burst.Address.UK_Culture.UK;

namespace SydaVan.Core.Address.Burst.Formatter
{
    public class AddressBlock
    {
        public List<AddressLine> Block = new List<AddressLine>();

        public int Lines
        {
            get { return (this.Block.Count); }
        }
    }

    public class AddressLine
    {
        public List<AddressChunk> Line = new List<AddressChunk>();
        bool containsPostcode = false;

        public bool ContainsPostcode
        {
            get { return (this.containsPostcode); }
        }

        public int Length
        {
            get { return (this.Line.Count); }
        }
    }
}
