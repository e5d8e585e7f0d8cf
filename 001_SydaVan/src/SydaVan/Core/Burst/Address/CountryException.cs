/*
 * Two exception types that carry address context to whoever catches them. The first records a
 * country string and the burst address it concerns, and the second records only the burst address.
 * Neither sets a message. Both backing fields are hidden from the debugger's variable windows, so
 * the values are read through the properties.
 */
using System;
using System.Diagnostics;

namespace SydaVan.Core.Burst.Address
{
    public class CountryException : Exception
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string strtCountry;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Burst tStyleAddress;

        public string Country
        {
            get
            {
                return strtCountry;
            }
            set
            {
                strtCountry = value;
            }
        }
        public Burst Address
        {
            get
            {
                return tStyleAddress;
            }
            set
            {
                tStyleAddress = value;
            }
        }
    }

    public class BFPOException : Exception
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Burst tStyleAddress;

        public Burst Address
        {
            get
            {
                return tStyleAddress;
            }
            set
            {
                tStyleAddress = value;
            }
        }
    }
}
