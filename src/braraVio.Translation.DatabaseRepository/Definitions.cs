using System.Collections.Generic;

namespace braraVio.Translation.DatabaseRepository
{
	/// <summary>
	/// Names of the translation table, its system fields, the custom functions and the VBA module
	/// that prepare a database for multilanguage support.
	/// </summary>
	public static class Definitions
	{
		public const string TableName = "Translation";

		public const string CustomFunctionTranslationName = "Translation";
		public const string CustomFunctionGetTranslationName = "GetTranslation";
		public const string CustomFunctionCurrentLanguageName = "CurrentLanguage";
		public const string CustomFunctionFallbackLanguageName = "FallbackLanguage";

		public const string ModulTranslateMacrosName = "TranslateMacros";

		/// <summary>
		/// The system fields of the translation table, keyed by their lower-case names; every other
		/// field holds the texts of one language.
		/// </summary>
		public static Dictionary<string, string> FieldNames
		{
			get
			{
				return new Dictionary<string, string>
				{
					{ "id", "ID" },
					{ "identifier", "Identifier" },
					{ "addon", "AddOn" },
					{ "description", "Description" },
					{ "techdescription", "TechDescription" }
				};
			}
		}
	}
}
