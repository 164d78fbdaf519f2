/*
 * Implements ApcExtenderEvents64 with no event methods of its own, holding only a public cookie
 * that starts at zero.
 */
namespace BRADAVAN
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ApcExtenderEvents64_SinkHelper : ApcExtenderEvents64
    {
        public int m_dwCookie;

        internal ApcExtenderEvents64_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
