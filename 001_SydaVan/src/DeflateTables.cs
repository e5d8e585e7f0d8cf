/*
 * Holds the static tables of DEFLATE compression and the Huffman helpers built on them. The static
 * constructor fills the length and distance base and extra-bit tables and the fixed literal and
 * distance codes, then turns those codes into decoding trees through BuildTrees. For
 * frequency-based codes, BuildLengths limits code lengths with package-merge, BuildLengthEntries
 * and AssignCanonicalCodes turn lengths into canonical codes, and BuildTree makes a bit-by-bit
 * decoding tree from them. RunLengthEncode packs a length list into the code-length alphabet.
 * EncodeLength and EncodeDistance map match values onto symbols plus extra bits, and GetLengthInfo
 * reverses the length mapping.
 */
using System;

internal sealed class DeflateTables
{
    /// <summary>
    /// Fixed literal/length code for symbols 0 to 287: X is the code value and Y its bit length.
    /// </summary>
    internal static GridCell[] FixedLiteralCodes;
    /// <summary>
    /// Fixed distance code: each of the 32 symbols uses a 5-bit code equal to the symbol.
    /// </summary>
    internal static GridCell[] FixedDistanceCodes;
    internal static TreePair FixedTrees;
    /// <summary>
    /// Order in which the lengths of code-length symbols 0 to 18 are stored in a block header, as
    /// DEFLATE defines it.
    /// </summary>
    internal static readonly int[] CodeLengthOrder;
    /// <summary>
    /// LengthBase[i] is the shortest match length for symbol 257+i; the next base minus one is the
    /// longest, and 258 has a symbol of its own.
    /// </summary>
    internal static readonly int[] LengthBase;
    internal static readonly int[] LengthExtraBits;
    internal static readonly int[] DistanceBase;
    internal static readonly int[] DistanceExtraBits;

    static DeflateTables()
    {
        FixedLiteralCodes = new GridCell[288];
        FixedDistanceCodes = new GridCell[32];

        CodeLengthOrder = new[] {16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15};

        LengthBase = new[]
        {
            3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 19, 23, 27, 31,
            35, 43, 51, 59, 67, 83, 99, 115, 131, 163, 195, 227, 258
        };

        LengthExtraBits = new int[29];
        // Indices 0-7 stay 0; from 8 the count rises by one every four symbols, so 8-11 get 1 bit
        // and 24-27 get 5, while index 28 (length 258) stays 0.
        for (int a = 8, b = 0; a < 28; a++)
        {
            if (a % 4 == 0)
            {
                b++;
            }

            LengthExtraBits[a] = b;
        }

        DistanceBase = new[]
        {
            1, 2, 3, 4, 5, 7, 9, 13, 17, 25, 33, 49, 65, 97, 129, 193,
            257, 385, 513, 769, 1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577
        };

        DistanceExtraBits = new int[30];
        // Indices 0-3 take no extra bits; from 4 the count rises by one every two symbols,
        // reaching 13 bits for 28 and 29.
        for (int c = 4, d = 0; c < 30; c++)
        {
            if (c % 2 == 0)
            {
                d++;
            }

            DistanceExtraBits[c] = d;
        }

        // Four ranges: 0-143 get 8-bit codes from 48, 144-255 get 9-bit codes from 400, 256-279
        // get 7-bit codes from 0, and 280-287 get 8-bit codes from 192.
        for (var e = 0; e <= 143; e++)
        {
            FixedLiteralCodes[e].X = 48 + e;
            FixedLiteralCodes[e].Y = 8;
        }

        for (var f = 144; f <= 255; f++)
        {
            FixedLiteralCodes[f].X = 400 + f - 144;
            FixedLiteralCodes[f].Y = 9;
        }

        for (var g = 256; g <= 279; g++)
        {
            FixedLiteralCodes[g].X = g - 256;
            FixedLiteralCodes[g].Y = 7;
        }

        for (var h = 280; h <= 287; h++)
        {
            FixedLiteralCodes[h].X = 192 + h - 280;
            FixedLiteralCodes[h].Y = 8;
        }

        for (var i = 0; i <= 31; i++)
        {
            FixedDistanceCodes[i].X = i;
            FixedDistanceCodes[i].Y = 5;
        }

        // Built last, since BuildTree reads the code cells filled above.
        FixedTrees = BuildTrees(FixedLiteralCodes, FixedDistanceCodes);
    }

    /// <summary>
    /// Dot product over a's length; b must be at least as long.
    /// </summary>
    internal static int SumProducts(int[] a, int[] b)
    {
        var c = 0;

        for (var d = 0; d < a.Length; d++)
        {
            c += a[d] * b[d];
        }

        return c;
    }

    /// <summary>
    /// Bits the Huffman codes alone would take under the fixed tables: each literal/length count
    /// times its fixed length plus each distance count times 5, with extra bits not counted. a may
    /// hold at most 288 entries and b at most 32.
    /// </summary>
    internal static int CalculateBitCost(int[] a, int[] b)
    {
        var c = 0;

        for (var d = 0; d < a.Length; d++)
        {
            c += a[d] * FixedLiteralCodes[d].Y;
        }

        for (var d = 0; d < b.Length; d++)
        {
            c += b[d] * FixedDistanceCodes[d].Y;
        }

        return c;
    }

    /// <summary>
    /// Wraps a length list into cells and gives them canonical codes; an entry with length 0 keeps
    /// code 0.
    /// </summary>
    internal static GridCell[] BuildLengthEntries(int[] a)
    {
        var b = new GridCell[a.Length];
        for (var c = 0; c < a.Length; c++)
        {
            b[c].Y = a[c];
        }

        AssignCanonicalCodes(b);
        return b;
    }

    /// <summary>
    /// Canonical Huffman assignment in place: codes of one length are consecutive in symbol order
    /// and start after the shorter lengths. Example lengths {2,1,3,3}: counts per length 1,1,2 give
    /// first codes 0, 2, 6, so the symbols get 10, 0, 110, 111. Expects a non-empty array.
    /// </summary>
    internal static void AssignCanonicalCodes(GridCell[] a)
    {
        // Find maximum Huffman code length
        var b = a[0].Y;
        for (var c = 1; c < a.Length; c++)
        {
            if (b < a[c].Y)
            {
                b = a[c].Y;
            }
        }

        var d = new int[b + 1];
        for (var c = 0; c < a.Length; c++)
        {
            d[a[c].Y]++;
        }

        var e = new int[b + 1];
        {
            var f = 0;
            // Unused symbols are removed from the count so they do not shift the first codes.
            d[0] = 0;
            for (var c = 1; c <= b; c++)
            {
                // The first code of length c is the first code of length c-1 plus the number of
                // codes of that length, moved one bit left.
                f = (f + d[c - 1]) << 1;
                e[c] = f;
            }
        }

        for (var c = 0; c < a.Length; c++)
        {
            var g = a[c].Y;
            if (g != 0)
            {
                a[c].X = e[g]++;
            }
        }
    }

    internal static TreePair BuildTrees(GridCell[] a, GridCell[] b)
    {
        return new TreePair
        {
           LiteralTree = BuildTree(a)
        , DistanceTree = BuildTree(b)
        };
    }

    /// <summary>
    /// Skips symbols with no length, keeps the rest in symbol order, and grows the tree from the
    /// root with prefix 0 at depth 0.
    /// </summary>
    internal static TreeNode BuildTree(GridCell[] a)
    {
        var b = new Leaf[a.Length];
        var c = 0;
        for (var d = 0; d < a.Length; d++)
        {
            if (a[d].Y <= 0)
            {
                continue;
            }

            var e = new Leaf();
            e.Symbol = (ushort)d;
            e.Entry = a[d];
            b[c++] = e;
        }

        return BuildSubtree(b, c, 0, 0);
    }

    /// <summary>
    /// A leaf whose length equals depth d and whose code equals prefix c makes this node a leaf;
    /// the others go to Zero or One by their bit at depth d, read from the most significant end
    /// (shift by Y-d-1). Each recursion adds that bit to the prefix, so depth is bounded by the
    /// longest code.
    /// </summary>
    private static TreeNode BuildSubtree(Leaf[] a, int b, int c, int d)
    {
        var e = new Leaf[b];
        var f = new Leaf[b];
        var g = new TreeNode();
        g.IsLeaf = false;
        int h = 0, i = 0;
        for (var j = 0; j < b; j++)
        {
            var l = a[j];

            if (l.Entry.Y == d && l.Entry.X == c)
            {
                g.IsLeaf = true;
                g.Symbol = l.Symbol;
            }
            else if ((l.Entry.X >> l.Entry.Y - d - 1 & 1) == 0)
            {
                e[i++] = l;
            }
            else
            {
                f[h++] = l;
            }
        }

        // A side with no codes keeps a null child; for example, a tree with a single 1-bit code 0
        // has only Zero.
        if (!g.IsLeaf)
        {
            if (i > 0)
            {
                g.Zero = BuildSubtree(e, i, c << 1, d + 1);
            }

            if (h > 0)
            {
                g.One = BuildSubtree(f, h, c << 1 | 1, d + 1);
            }
        }

        return g;
    }

    /// <summary>
    /// Takes length symbols 257 to 285; for example, 265 gives base 11 and 1 extra bit, covering
    /// lengths 11 and 12.
    /// </summary>
    internal static void GetLengthInfo(int a, out int b, out int c)
    {
        b = LengthBase[a - 257];
        c = LengthExtraBits[a - 257];
    }

    /// <summary>
    /// Maps a match length from 3 to 258 to its symbol b, extra-bit value c and extra-bit count d.
    /// </summary>
    internal static void EncodeLength(int a, out int b, out int c, out int d)
    {
        var e = Array.BinarySearch(LengthBase, a);
        // A miss returns the complement of the insertion point, so minus one picks the last base
        // at or below a. Example: 12 inserts before 13 at index 9, so e=8, symbol 265, extra value
        // 1 in 1 bit; 258 is found at index 28, giving symbol 285 with 0 bits.
        if (e < 0)
        {
            e = ~e - 1;
        }

        b = e + 257;
        c = a - LengthBase[e];
        d = LengthExtraBits[e];
    }

    /// <summary>
    /// Same lookup for distances 1 to 32768; for example, 100 lands on base 97 at index 13, giving
    /// symbol 13 and extra value 3 in 5 bits.
    /// </summary>
    internal static void EncodeDistance(int a, out int b, out int c, out int d)
    {
        var e = Array.BinarySearch(DistanceBase, a);
        if (e < 0)
        {
            e = ~e - 1;
        }

        b = e;
        c = a - DistanceBase[e];
        d = DistanceExtraBits[e];
    }

    internal static int[] BuildLimitedLengths(int[] a, int b)
    {
        return PackageMerger.ComputeLimitedLengths(a, b);
    }

    /// <summary>
    /// 15 is the longest code length DEFLATE allows for literal and distance codes.
    /// </summary>
    internal static int[] BuildLengths(int[] a)
    {
        return PackageMerger.ComputeLimitedLengths(a, 15);
    }

    /// <summary>
    /// Extra-bit counts of the code-length repeat symbols; any other code-length symbol has none.
    /// </summary>
    internal static int RepeatExtraBits(int a)
    {
        switch (a)
        {
            case 16:
                return 2;

            case 17:
                return 3;

            case 18:
                return 7;

            default:
                return 0;
        }
    }

    /// <summary>
    /// Turns lengths a[b..b+c) into code-length symbols; each 16, 17 or 18 is followed in the same
    /// array by its extra-bit value, not by packed bits.
    /// </summary>
    internal static int[] RunLengthEncode(int[] a, int b, int c)
    {
        var d = new IntBuffer();
        for (var e = 0; e < c;)
        {
            int f;
            if (a[b + e] == 0)
            {
                // Count repeated zeros
                for (f = 0; f < 138 && e + f < c && a[b + e + f] == 0; ++f)
                {
                }

                // Runs of 1-2 zeros are written as plain 0s, 3-10 as 17 with f-3, and 11-138 as 18
                // with f-11; the loop stops at 138, the most one 18 can carry.
                if (f < 3)
                {
                    if (f >= 1)
                    {
                        // Encode fewer than 3 repeat codes
                        d.Add(0);
                    }

                    if (f >= 2)
                    {
                        d.Add(0);
                    }
                }
                else if (f < 11)
                {
                    d.Add(17);
                    d.Add(f - 3);
                }
                else
                {
                    d.Add(18);
                    d.Add(f - 11);
                }

                e += f;
            }
            else
            {
                // A nonzero value is written once, then up to 6 further copies are sought, the
                // most one 16 can repeat. Example 5,5,5,5,5 gives 5 then 16 with 1, covering four
                // copies; runs shorter than 3 are not consumed and come out as plain values on
                // later passes.
                var g = a[b + e++];
                d.Add(g);
                int h;

                // Count the number of repeated values.
                for (h = 0; e + h < c && h < 6 && a[b + e + h] == g; ++h)
                {
                }

                if (h >= 3)
                {
                    // Encode the repeated code
                    d.Add(16);
                    d.Add(h - 3);
                    e += h;
                }
            }
        }

        return d.ToArray();
    }

    private sealed class PackageMerger
    {
        /// <summary>
        /// Sorts frequencies ascending while carrying symbol indices, drops zeros, and limits the
        /// rest to length b. Lengths are written back at each symbol's own index, with 0 for unused
        /// symbols, and a lone used symbol gets length 1.
        /// </summary>
        internal static int[] ComputeLimitedLengths(int[] a, int b)
        {
            var c = new int[a.Length];
            for (var d = 0; d < c.Length; d++)
            {
                c[d] = d;
            }

            var e = new int[a.Length];
            Array.Copy(a, e, a.Length);
            Array.Sort(e, c);

            int f;
            for (f = 0; f < e.Length && e[f] == 0; f++)
            {
            }

            var g = new int[e.Length - f];
            Array.Copy(e, f, g, 0, g.Length);
            int[] h;
            if (g.Length == 0)
            {
                h = new int[0];
            }
            else if (g.Length == 1)
            {
                h = new[] {1};
            }
            else
            {
                h = PackageMerge(g, b);
            }

            var l = new int[a.Length];
            for (var d = 0; d < h.Length; d++)
            {
                l[c[d + f]] = h[d];
            }

            return l;
        }

        /// <summary>
        /// Package-merge on ascending nonzero frequencies a with limit b. Level 0 is a; each higher
        /// level merges a with pairwise sums of the level below. The first 2(n-1) items of the top
        /// level are then walked. Each original item adds one to its symbol's length, and each
        /// package makes the next level down take two more items. Example a={1,1,2}, b=2: the top
        /// level {1,1,2,2} gives each symbol 1, and level 0's first two add one more, giving
        /// {2,2,1}.
        /// </summary>
        private static int[] PackageMerge(int[] a, int b)
        {
            var c = a.Length;
            var d = new int[b][];
            d[0] = a;
            int[] e = new int[a.Length / 2];
            for (var f = 0; f < e.Length; f++)
            {
                e[f] = a[f * 2] + a[f * 2 + 1];
            }

            for (var g = 1; g < b; g++)
            {
                int[] h = Merge(e, a);
                e = new int[h.Length / 2];
                for (var f = 0; f < e.Length; f++)
                {
                    e[f] = h[f * 2] + h[f * 2 + 1];
                }

                d[g] = h;
            }

            var i = new int[c];
            c--;
            for (var m = b - 1; m >= 0; m--)
            {
                var o = d[m];
                var n = 0;
                int r, s;
                for (r = s = 0; s < c * 2; s++)
                {
                    // Items are matched only by value; Merge puts an original before an equal
                    // package, so on ties the original is matched first.
                    if (r < a.Length && a[r] == o[s])
                    {
                        i[r++]++;
                        continue;
                    }

                    n++;
                }

                c = n;
            }

            return i;
        }

        /// <summary>
        /// Merges two ascending arrays; on equal values the item from b comes first.
        /// </summary>
        private static int[] Merge(int[] a, int[] b)
        {
            var c = new int[a.Length + b.Length];
            int d, e, f;
            for (d = e = f = 0; d < a.Length && e < b.Length; )
            {
                if (a[d] >= b[e])
                {
                    c[f++] = b[e++];
                }
                else
                {
                    c[f++] = a[d++];
                }
            }

            while (d < a.Length)
            {
                c[f++] = a[d++];
            }

            while (e < b.Length)
            {
                c[f++] = b[e++];
            }

            return c;
        }
    }

    /// <summary>
    /// Pairs a symbol with its code cell while the tree is built.
    /// </summary>
    private struct Leaf
    {
        internal GridCell Entry;
        internal ushort Symbol;
    }
}
