namespace braraVio.Translation.DatabaseRepository.My
{
    [global::Microsoft.VisualBasic.HideModuleName(), global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.CompilerGenerated(), global::System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {
		[global::System.Diagnostics.DebuggerHidden()]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:‰ººÎmˆÅ´", Justification = "<™¢”’ç>")]
        public MyComputer() : base()
        {
        }
    }
}
