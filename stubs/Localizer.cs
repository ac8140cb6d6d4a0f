// Stand-in for the maker's localizer libraries (LocalizerDotNetAPI, LocalizerDotNetWinForms), which no
// registry serves: no translations ship, so it gives the neutral text and each form's own resources.
using System;
using System.ComponentModel;

namespace LocalizerDotNetAPI
{
    public static class Localizer
    {
        public static string Localize(string text)
        {
            return text;
        }

        public static string Localize(string key, string defaultText)
        {
            return defaultText;
        }
    }
}

namespace LocalizerDotNetWinForms
{
    public class LocalizerComponent : Component
    {
        public static void GetResourceManager(Type type, out ComponentResourceManager resources)
        {
            resources = new ComponentResourceManager(type);
        }
    }
}
