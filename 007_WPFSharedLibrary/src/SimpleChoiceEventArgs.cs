/*
 * Event data holding a string-to-string dictionary of choices, stored by reference and replaceable
 * through the setter.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

public class SimpleChoiceEventArgs : EventArgs
{
    public Dictionary<string, string> ChoiceValues { get; set; }

    public SimpleChoiceEventArgs(Dictionary<string, string> ChoiceValues)
    {
        this.ChoiceValues = ChoiceValues;
    }
}
