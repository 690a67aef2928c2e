using System;

namespace DifferenceEngine
{
    /// <summary>
    /// A list whose items are compared through IComparable instead of the == operator.
    /// </summary>
    public interface IDiffList
    {
        /// <summary>
        /// Returns a count, as deemed by the IDiffList object.
        /// </summary>
        /// <returns>A count of the items in the IDiffList.</returns>
        int Count();

        /// <summary>
        /// The Item at the Index.
        /// </summary>
        /// <param name="index">The index of the item.</param>
        /// <returns>The item that is at the Index.</returns>
        IComparable GetByIndex(int index);
    }
}
