namespace SydeNia
{
    public static class GalteniaMethods
    {
        /// <summary>
        /// Joins a site root and a path with exactly one '/', whether or not the root ends with
        /// one or the path starts with one: "https://ctx/" + "/webservices/x.asmx" gives
        /// "https://ctx/webservices/x.asmx".
        /// </summary>
        public static string CombineURLParts(string baseURL, string relativeURL)
        {
            return (baseURL ?? "").TrimEnd('/') + "/" + (relativeURL ?? "").TrimStart('/');
        }
    }
}
