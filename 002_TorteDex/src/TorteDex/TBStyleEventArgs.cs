/*
 * Event data that carries a selected style name to handlers.
 */
using System;

namespace TorteDex
{
    public class TBStyleEventArgs : EventArgs
    {
        public string SelectedStyle { get; set; }
    }
}
