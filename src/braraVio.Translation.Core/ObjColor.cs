/*
 * Hex colour strings for item states, held in reassignable public static fields.
 */
namespace braraVio.Translation.Core
{
	public class ObjColor
	{
    public static string Warn = "#ffe5e5";
    public static string Translate = "#F3F781";
    public static string TranslateMaybe = "#FFF0B2";
    public static string Done = "#e8ffe8";
  }
}
