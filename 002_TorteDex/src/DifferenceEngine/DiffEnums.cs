using System;

namespace DifferenceEngine
{
    /// <summary>
    /// Represents what type of engine configuration should be used in the Diff object.
    /// </summary>
    public enum DiffEngineLevel
    {
        /// <summary>
        /// This is the fastest, but least acurate level. This level assumes that all of the SubSequence chunks have the same value as they did in the Source
        /// SubSequence. This level also does not process SubSequence chunks that move. If SubSequence chunks move in this level, they simply appear as a delete
        /// and then add.
        /// </summary>
        FastImperfect,

        /// <summary>
        /// If someone cannot decide which engine level to use, they should use this option. It allows SubSequence chunks to stay the same over replaced. It also
        /// allows SubSequence chunks to move over multiple position in the Source or Destination SubSequences.
        /// </summary>
        Medium,

        /// <summary>
        /// This level will run much slower in certain cases, and is not recommended unless you cannot get the results you need from the <see cref="Medium"/> level.
        /// This level is used to make sure that you get the absolute best results from the DiffEngine. If SubSequence chunks were too far away from the Medium level, they will be marked as
        /// Adds, and Deletes.
        /// </summary>
        SlowPerfect
    }

    /// <summary>
    /// Indicates what happened to the SubSequence at this span of the SubSequence.
    /// </summary>
    public enum DiffResultSpanStatus
    {
        /// <summary>
        /// The SubSequence did not change in the Source, or the Destination. The Span for both Source and Destination are the same size.
        /// </summary>
        NoChange,

        /// <summary>
        /// The SubSequence was changed in the Source, or the Destination. The Source Length, and the Destination Length will be different sizes.
        /// </summary>
        Replace,

        /// <summary>
        /// The SubSequence had this range removed in the process of changing. The Source Span will have a Length greater than 0, the Destination Span will
        /// have a Length of 0.
        /// </summary>
        DeleteSource,

        /// <summary>
        /// The SubSequence had this range added in the process of changing. The Source Span will have a Length of 0, the Destination will have a Length
        /// greater than 0.
        /// </summary>
        AddDestination
    }

    /// <summary>
    /// The numbers are set by hand, so anything that stores or compares the raw values depends on
    /// them staying the same.
    /// </summary>
    internal enum DiffStatus
    {
        /// <summary>
        /// This DiffStatus is not really used from the outside. It is used to mark the status of a start,
        /// or end span.
        /// </summary>
        Matched = 1,

        /// <summary>
        /// The Set is not the same length anymore.
        /// </summary>
        NoMatch = -1,

        /// <summary>
        /// The is in a set, but is not sure if it is a match or not.
        /// </summary>
        Unknown = -2
    }
}
