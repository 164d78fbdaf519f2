// Stand-in for the VBA IDE object model (VBIDE namespace); see README "Stand-ins".
using System.Collections;

namespace VBIDE
{
    public interface VBProject
    {
        VBComponents VBComponents { get; }
    }

    // Enumerates Microsoft.Vbe.Interop.VBComponent objects.
    public interface VBComponents : IEnumerable
    {
    }
}
