using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;

namespace SydaVan.Core.Indexes.Sets
    {
    public partial class IDSSplit<T> :
    IEnumerable<T>,
    IEnumerable
        {
        #region Fields
        private string[] parts;
        #endregion

        /// <summary>Splits an ID list such as "1-3,7,10-12" into its comma-separated parts.</summary>
        public IDSSplit(string ids)
            {
            parts = ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            }

        /// <summary>Each single ID, and every ID of each "start-end" range, in the order written.</summary>
        public IEnumerator<T> GetEnumerator()
            {
            foreach (string part in parts)
                {
                string[] bounds = part.Split('-');
                T start = (T)Convert.ChangeType(bounds[0].Trim(), typeof(T));
                T end = bounds.Length > 1 ? (T)Convert.ChangeType(bounds[1].Trim(), typeof(T)) : start;
                foreach (T value in new Range(start, end))
                    yield return value;
                }
            }

        IEnumerator IEnumerable.GetEnumerator()
            {
            return GetEnumerator();
            }

        #region Ranger class
        #region Ranger instance enumertor
        protected partial class Range : IEnumerable<T>
        /// <summary>
        /// The Range inner class is a cunningly simple way of iterating thorugh a range.
        /// </summary>
            {
            /// <summary>
            /// Range is nested in the generic IDSSplit, so its bounds use the same T as the values
            /// the outer class enumerates.
            /// </summary>
            private T start;
            private T end;
            private Type valueType;

            public Range(T start, T end)
                {
                this.start = start;
                this.end = end;
                this.valueType = typeof(T);
                }

            /// <summary>Every whole value from start to end, both included.</summary>
            public IEnumerator<T> GetEnumerator()
                {
                long last = Convert.ToInt64(end);
                for (long i = Convert.ToInt64(start); i <= last; i++)
                    yield return (T)Convert.ChangeType(i, valueType);
                }

            IEnumerator IEnumerable.GetEnumerator()
                {
                return GetEnumerator();
                }
            }
        #endregion
        #endregion
        }
    }
