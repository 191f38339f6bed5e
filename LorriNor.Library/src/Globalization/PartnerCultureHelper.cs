using System.Threading;

namespace LorriNor.Library.Globalization
{
    public static class PartnerCultureHelper
    {
        /// <summary>Makes the user interface follow the user's regional culture.</summary>
        public static void UpdateCulture()
        {
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
        }
    }
}
