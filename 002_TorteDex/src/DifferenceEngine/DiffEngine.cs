using System;
using System.Collections;
using System.Collections.Generic;

namespace DifferenceEngine
{
    /// <summary>
    /// One line (here: one word) of a DiffList_TextFile; lines compare by their text.
    /// </summary>
    public class TextLine : IComparable
    {
        public string Line;

        public TextLine(string str)
        {
            Line = str ?? "";
        }

        public int CompareTo(object obj)
        {
            var other = obj as TextLine;
            return string.CompareOrdinal(Line, other == null ? null : other.Line);
        }
    }

    /// <summary>
    /// A run of items with the same outcome: unchanged, replaced, deleted from the source or added in the destination.
    /// </summary>
    public class DiffResultSpan
    {
        public DiffResultSpan(DiffResultSpanStatus status, int sourceIndex, int destIndex, int length)
        {
            Status = status;
            SourceIndex = sourceIndex;
            DestIndex = destIndex;
            Length = length;
        }

        public DiffResultSpanStatus Status { get; private set; }
        public int SourceIndex { get; private set; }
        public int DestIndex { get; private set; }
        public int Length { get; internal set; }

        public override string ToString()
        {
            return string.Format("{0} (Source {1}, Dest {2}, Length {3})", Status, SourceIndex, DestIndex, Length);
        }
    }

    /// <summary>
    /// Compares two lists item by item (longest common subsequence) and reports the differences as spans in order.
    /// A deleted run followed by an added run is reported as a replacement for their common length.
    /// </summary>
    public class DiffEngine
    {
        private IDiffList source;
        private IDiffList dest;
        private ArrayList report = new ArrayList();

        /// <summary>Compares the lists and returns the seconds taken. Every level gives the same exact result.</summary>
        public double ProcessDiff(IDiffList source, IDiffList destination, DiffEngineLevel level)
        {
            DateTime started = DateTime.Now;
            this.source = source;
            this.dest = destination;
            report = Compare();
            return (DateTime.Now - started).TotalSeconds;
        }

        public double ProcessDiff(IDiffList source, IDiffList destination)
        {
            return ProcessDiff(source, destination, DiffEngineLevel.Medium);
        }

        /// <summary>The spans of the last comparison (DiffResultSpan items).</summary>
        public ArrayList DiffReport()
        {
            return report;
        }

        private bool Same(int s, int d)
        {
            return source.GetByIndex(s).CompareTo(dest.GetByIndex(d)) == 0;
        }

        private ArrayList Compare()
        {
            int n = source.Count(), m = dest.Count();
            // lcs[i, j]: length of the longest common subsequence of source[i..] and dest[j..].
            var lcs = new int[n + 1, m + 1];
            for (int i = n - 1; i >= 0; i--)
                for (int j = m - 1; j >= 0; j--)
                    lcs[i, j] = Same(i, j) ? lcs[i + 1, j + 1] + 1 : Math.Max(lcs[i + 1, j], lcs[i, j + 1]);

            var steps = new List<DiffResultSpanStatus>();
            int si = 0, di = 0;
            while (si < n || di < m)
            {
                if (si < n && di < m && Same(si, di)) { steps.Add(DiffResultSpanStatus.NoChange); si++; di++; }
                else if (di < m && (si == n || lcs[si, di + 1] >= lcs[si + 1, di])) { steps.Add(DiffResultSpanStatus.AddDestination); di++; }
                else { steps.Add(DiffResultSpanStatus.DeleteSource); si++; }
            }

            var spans = new ArrayList();
            si = 0; di = 0;
            int k = 0;
            while (k < steps.Count)
            {
                if (steps[k] == DiffResultSpanStatus.NoChange)
                {
                    int len = 0;
                    while (k < steps.Count && steps[k] == DiffResultSpanStatus.NoChange) { len++; k++; }
                    spans.Add(new DiffResultSpan(DiffResultSpanStatus.NoChange, si, di, len));
                    si += len; di += len;
                    continue;
                }
                // A block of changes: its deletions and additions, in any order.
                int deleted = 0, added = 0;
                while (k < steps.Count && steps[k] != DiffResultSpanStatus.NoChange)
                {
                    if (steps[k] == DiffResultSpanStatus.DeleteSource) deleted++; else added++;
                    k++;
                }
                int replaced = Math.Min(deleted, added);
                if (replaced > 0) spans.Add(new DiffResultSpan(DiffResultSpanStatus.Replace, si, di, replaced));
                if (deleted > replaced) spans.Add(new DiffResultSpan(DiffResultSpanStatus.DeleteSource, si + replaced, -1, deleted - replaced));
                if (added > replaced) spans.Add(new DiffResultSpan(DiffResultSpanStatus.AddDestination, -1, di + replaced, added - replaced));
                si += deleted; di += added;
            }
            return spans;
        }
    }
}
