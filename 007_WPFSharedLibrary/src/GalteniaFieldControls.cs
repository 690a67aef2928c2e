/*
 * Pairs WPF UI elements with a GalteniaFieldInformation. A context-menu item and a button subclass
 * each expose a public field that holds one. An event-args type wraps one in a read-only property,
 * and its ToString joins the field's type, label text and database value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using WPFSharedLibrary;

namespace PrileNex
{
    public class GalteniaFieldContextMenuItem : MenuItem
    {
        public GalteniaFieldInformation FieldInformation;
    }

    public class GalteniaFieldMenuButton : Button
    {
        public GalteniaFieldInformation FieldInformation;
    }

    public class GalteniaFieldEventArgs : EventArgs
    {
        public GalteniaFieldInformation FieldInformation { get; private set; } //readonly

        public GalteniaFieldEventArgs(GalteniaFieldInformation FieldInformation)
        {
            this.FieldInformation = FieldInformation;
        }

        public override string ToString()
        {
            return FieldInformation.FieldType.ToString() + ": " + FieldInformation.LabelText + " (" + FieldInformation.DatabaseValue + ")";
        }

    }
}
