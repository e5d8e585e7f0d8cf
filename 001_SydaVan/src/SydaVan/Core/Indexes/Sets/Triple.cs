using System;

namespace SydaVan.Core.Indexes.Sets
{
    /// <summary>
    /// Three values held together, beside Pair.
    /// </summary>
    [Serializable]
    public struct Triple<TFirst, TSecond, TThird>
    {
        public TFirst First;
        public TSecond Second;
        public TThird Third;
    }
}
