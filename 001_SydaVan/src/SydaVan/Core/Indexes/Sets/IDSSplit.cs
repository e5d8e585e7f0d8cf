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
            }
        #endregion
        #endregion
        }
    }
