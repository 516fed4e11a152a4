using System;
using System.Collections.Generic;
using ZALDAREX.ConfigUtility.Common;

namespace ZALDAREX.ConfigUtility.Types
{
    /// <summary>
    /// DCIM_NICView comparer
    /// </summary>
    public class DCIM_NICViewComparer : IComparer<DCIM_NICView>
    {
        #region "IComparer Members"

        /// <summary>
        /// Compares the specified x.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <returns></returns>
        public int Compare(DCIM_NICView x, DCIM_NICView y)
        {
            // Orders NICs by FQDD, case-sensitive, using the current culture's rules. A null FQDD
            // sorts before any string.
            return String.Compare(x.FQDD, y.FQDD, false);
        }
        #endregion
    }
}
