/*
 * Extends Base.Sentence with MatchDelegate, a callback mapping a Word to an int.
 */
using SydaVan.Core.Burst.Base;

namespace SydaVan.Core.Burst.Address
{
    public class Sentence : Base.Sentence
    {
        public delegate int MatchDelegate(Word w);
    }
}
