namespace braraVio.Translation.DatabaseRepository.My
{
    [global::Microsoft.VisualBasic.HideModuleName(), global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.CompilerGenerated(), global::System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
    internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.ApplicationBase
    {
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:‰ººÎmˆÅ´", Justification = "<™¢”’ç>")]
        public MyApplication()
        {
        }
    }
}
