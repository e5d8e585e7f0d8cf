/*
 * An exception type that also carries a settable list of candidate FullAddress results.
 */
using System;
using System.Collections.Generic;
using SydaVan.Core.PAF.Indexes;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace SydaVan.Core.PAF
{
    public class DPSFinderException : Exception
    {
        public List<FullAddress> Results { get; set; }
    }
}
