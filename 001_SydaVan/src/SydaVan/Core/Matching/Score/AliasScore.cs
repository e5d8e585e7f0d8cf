/*
 * Static alias-scoring state: a style, separators, a Threshold constant of 90 and a ScoreStatus
 * enum running from Exact 0 to Range 3.
 */
using System;

namespace SydaVan.Core.Matching.Score
{
    public static class AliasScore
    {
        static SydaVan.Core.Burst.Address.Styling style;
        const int Threshold = 90;
        static char[] separators;

        public enum ScoreStatus
        {
            Exact = 0,
            Alias,
            Initial,
            Range,
        }
    }
}
