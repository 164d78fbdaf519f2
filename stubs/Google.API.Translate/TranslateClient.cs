// Stand-in for the web translation client Google.API.Translate; see README "Stand-ins".
// There is no network here: Translate returns the text marked with the target language, e.g. "[de] Save";
// an empty text stays empty.
namespace Google.API.Translate
{
    public class TranslateClient
    {
        /// <summary>The referrer names the calling site to the service; the stand-in sends no request.</summary>
        public TranslateClient(string referrer)
        {
        }

        public string Translate(string text, Language from, Language to)
        {
            return string.IsNullOrEmpty(text) ? text : "[" + to + "] " + text;
        }
    }

    /// <summary>A language of the service, converted from a culture name such as "de-DE" (language "de").</summary>
    public sealed class Language
    {
        private readonly string _code;

        private Language(string code)
        {
            _code = code;
        }

        public static explicit operator Language(string cultureName)
        {
            return new Language(cultureName.Split('-')[0].ToLowerInvariant());
        }

        public override string ToString()
        {
            return _code;
        }
    }
}
