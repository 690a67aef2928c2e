/*
 * Declares the delegate types used for the library's events. Each takes the raising object and an
 * EventArgs subclass that carries that event's data, so a subscriber's method needs exactly this
 * two-parameter signature to be attached with +=.
 */
namespace PrileNex
{
    public delegate void AddFilingEventHandler(object sender, AddFilingEventArgs e);
    public delegate void ApplyPropertiesEventHandler(object sender, ApplyPropertiesEventArgs e);
    public delegate void BookmarkEventHandler(object sender, BookmarkEventArgs e);
    public delegate void BreadcrumbItemEventHandler(object sender, BreadcrumbItemEventArgs e);
    /// <summary>
    /// Takes the same argument type as GalteniaFieldEventHandler, so one handler method with this
    /// signature can be attached to events of either delegate type.
    /// </summary>
    public delegate void CountDependentEventHandler(object sender, GalteniaFieldEventArgs e);
    public delegate void DocumentInformationEventHandler(object sender, DocumentInformationEventArgs e);
    public delegate void NavigateEventHandler(object sender, NavigateEventArgs e);
    public delegate void PathConversionEventHandler(object sender, PathConversionEventArgs e);
    public delegate void RemoveFilingEventHandler(object sender, RemoveFilingEventArgs e);
    public delegate void SecureAttachmentCheckChangeEventHandler(object sender, SecureAttachmentCheckChangedArgs e);
    public delegate void SimpleChoiceEventHandler(object sender, SimpleChoiceEventArgs e);
    public delegate void GalteniaFieldEventHandler(object sender, GalteniaFieldEventArgs e);
    public delegate void TextEnteredEventHandler(object sender, TextEnteredEventArgs e);
}
