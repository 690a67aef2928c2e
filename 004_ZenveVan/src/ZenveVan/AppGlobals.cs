using SydeNia;

namespace ZenveVan
{
    /// <summary>
    /// The add-in's one shared OfficeGlobals: settings, sign-in, the server connection and the ribbon helpers the
    /// ribbons, the task pane and the e-mail filing form all reach through AppGlobals.officeGlobals.
    /// </summary>
    public static class AppGlobals
    {
        public static OfficeGlobals officeGlobals = new OfficeGlobals();
    }
}
