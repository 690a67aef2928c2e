/*
 * Turns a string into a diff list by splitting it on single spaces and wrapping each piece in a
 * TextLine for indexed comparison.
 */
using System;
using System.Collections;
namespace DifferenceEngine
{
    public class DiffList_TextFile : IDiffList
    {
        private const int MaxLineLength = 1024;
        private ArrayList _lines;
        public DiffList_TextFile(string fileName)
        {
            _lines = new ArrayList();
            // Consecutive spaces yield empty items, and an empty string gives one empty item.
            foreach (string line in fileName.Split(' '))
            {
                _lines.Add(new TextLine(line));
            }
        }

        public int Count()
        {
            return _lines.Count;
        }

        public IComparable GetByIndex(int index)
        {
            return (TextLine)_lines[index];
        }
    }
}
