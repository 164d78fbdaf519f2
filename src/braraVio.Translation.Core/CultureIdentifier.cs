/*
 * Finds the Windows LCID of a three-letter ISO language name by scanning every culture the runtime
 * knows.
 */
using System.Globalization;

namespace braraVio.Translation.Core {
    public static class CultureIdentifier {
        public static int GetCultureLCID(string threeLetterISOLanguageName) {
            CultureInfo[] cultureInfos = CultureInfo.GetCultures(CultureTypes.AllCultures);
            foreach (var ci in cultureInfos) {
                // The comparison is case-sensitive, and the first culture in enumeration order
                // wins.
                if (ci.ThreeLetterISOLanguageName == threeLetterISOLanguageName) {
                    return ci.LCID;
                }
            }
            // 0 means no culture matched.
            return 0;
        }
    }
}
