namespace braraVio.Translation.DatabaseRepository.My.Resources
{
    /// <summary>
    /// The sources of the translation custom functions and the VBA module, embedded from My/Resources.
    /// </summary>
    [global::Microsoft.VisualBasic.HideModuleName(), global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.CompilerGenerated()]
    internal static class Resources
    {
        internal static string CF_Translation
        {
            get { return global::System.Text.Encoding.UTF8.GetString(GetBytes("CF_Translation.txt")); }
        }

        internal static string CF_GetTranslation
        {
            get { return global::System.Text.Encoding.UTF8.GetString(GetBytes("CF_GetTranslation.txt")); }
        }

        internal static string CF_CurrentLanguage
        {
            get { return global::System.Text.Encoding.UTF8.GetString(GetBytes("CF_CurrentLanguage.txt")); }
        }

        internal static string CF_FallbackLanguage
        {
            get { return global::System.Text.Encoding.UTF8.GetString(GetBytes("CF_FallbackLanguage.txt")); }
        }

        internal static byte[] TranslateMacros
        {
            get { return GetBytes("TranslateMacros.bas"); }
        }

        private static byte[] GetBytes(string name)
        {
            using (global::System.IO.Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("braraVio.Translation.DatabaseRepository.My.Resources." + name))
            using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
