/*
 * Implements ApcIdeEvents, forwarding each event call to the matching public delegate field when
 * one is assigned and ignoring the event otherwise.
 */
namespace BRADAVAN
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ApcIdeEvents_SinkHelper : ApcIdeEvents
    {
        public ApcIdeEvents_ShowHideEventHandler m_ShowHideDelegate;
        public ApcIdeEvents_ToolbarResetEventHandler m_ToolbarResetDelegate;
        public int m_dwCookie;

        /// <summary>
        /// Passes visible through unchanged; with no delegate set, the event is dropped.
        /// </summary>
        public void ShowHide(bool visible)
        {
            if (this.m_ShowHideDelegate != null)
            {
                this.m_ShowHideDelegate(visible);
            }
        }

        public void ToolbarReset()
        {
            if (this.m_ToolbarResetDelegate != null)
            {
                this.m_ToolbarResetDelegate();
            }
        }

        /// <summary>
        /// Both delegates start null, so events are ignored until a handler is assigned.
        /// </summary>
        internal ApcIdeEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ShowHideDelegate = null;
            this.m_ToolbarResetDelegate = null;
        }
    }
}
