/*
 * Three classes implement event interfaces by forwarding each event call to a public delegate
 * field of the matching type, and they do nothing when that field is null. The delegate fields and
 * m_dwCookie are public and start as null and 0, so code outside these classes has to set them. No
 * member here reads m_dwCookie. Parameters passed by ref or out let a handler pass a value back
 * through the forwarding method to whoever raised the event.
 */
namespace OrgDbServer31
{
    using System.Runtime.InteropServices;
    using System;

    /// <summary>
    /// With no class interface generated, COM clients see only the implemented event interface, and
    /// FHidden hides the type in the type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class TableEventsDisp_SinkHelper : TableEventsDisp
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. It sets
        /// every field to its empty start value.
        /// </summary>
        internal TableEventsDisp_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangedDelegate = null;
            m_BeforeWriteDelegate = null;
            m_BeforeInsertDelegate = null;
            m_SearchingTextDelegate = null;
            m_ReindexingDelegate = null;
            m_ModifyingFieldsDelegate = null;
            m_BeforeDeleteDelegate = null;
        }

        public TableEventsDisp_ChangedEventHandler m_ChangedDelegate;
        public TableEventsDisp_BeforeWriteEventHandler m_BeforeWriteDelegate;
        public TableEventsDisp_BeforeInsertEventHandler m_BeforeInsertDelegate;
        public TableEventsDisp_SearchingTextEventHandler m_SearchingTextDelegate;
        public TableEventsDisp_ReindexingEventHandler m_ReindexingDelegate;
        public TableEventsDisp_ModifyingFieldsEventHandler m_ModifyingFieldsDelegate;
        public TableEventsDisp_BeforeDeleteEventHandler m_BeforeDeleteDelegate;

        /// <summary>
        /// Only this int is stored; what it means is up to the code that assigns it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The handler is read and then called, so if another thread clears the field in between,
        /// the call fails.
        /// </summary>
        public void Changed(OrgDbTableChangedEnum a)
        {
            if (m_ChangedDelegate != null)
                m_ChangedDelegate(a);
            return;
        }

        /// <summary>
        /// The handler gets a by ref, so its change reaches the caller. Without a handler, a
        /// returns unchanged.
        /// </summary>
        public void BeforeWrite(ref bool a)
        {
            if (m_BeforeWriteDelegate != null)
                m_BeforeWriteDelegate(ref a);
            return;
        }

        public void BeforeInsert(ref bool a)
        {
            if (m_BeforeInsertDelegate != null)
                m_BeforeInsertDelegate(ref a);
            return;
        }

        /// <summary>
        /// The text a goes to the handler as is, and b follows the same ref rule as BeforeWrite.
        /// </summary>
        public void SearchingText(string a, ref bool b)
        {
            if (m_SearchingTextDelegate != null)
                m_SearchingTextDelegate(a, ref b);
            return;
        }

        public void Reindexing(Index a, bool b)
        {
            if (m_ReindexingDelegate != null)
                m_ReindexingDelegate(a, b);
            return;
        }

        public void ModifyingFields(bool a)
        {
            if (m_ModifyingFieldsDelegate != null)
                m_ModifyingFieldsDelegate(a);
            return;
        }

        public void BeforeDelete(ref bool a)
        {
            if (m_BeforeDeleteDelegate != null)
                m_BeforeDeleteDelegate(ref a);
            return;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ParserEventsDisp_SinkHelper : ParserEventsDisp
    {
        internal ParserEventsDisp_SinkHelper()
        {
            m_dwCookie = 0;
            m_MsgBoxDelegate = null;
            m_ClientTextDelegate = null;
        }

        public ParserEventsDisp_MsgBoxEventHandler m_MsgBoxDelegate;
        public ParserEventsDisp_ClientTextEventHandler m_ClientTextDelegate;

        public int m_dwCookie;

        public void MsgBox(object a)
        {
            if (m_MsgBoxDelegate != null)
                m_MsgBoxDelegate(a);
            return;
        }

        public void ClientText(string a, out string b)
        {
            // An out parameter must be set on every path, so a caller that has no handler receives
            // null.
            b = null;
            if (m_ClientTextDelegate != null)
                m_ClientTextDelegate(a, out b);
            return;
        }
    }

    /// <summary>
    /// This class follows the same pattern as ParserEventsDisp_SinkHelper, but for the dual
    /// interface and its own delegate types.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ParserEventsDual_SinkHelper : ParserEventsDual
    {
        internal ParserEventsDual_SinkHelper()
        {
            m_dwCookie = 0;
            m_MsgBoxDelegate = null;
            m_ClientTextDelegate = null;
        }

        public ParserEventsDual_MsgBoxEventHandler m_MsgBoxDelegate;
        public ParserEventsDual_ClientTextEventHandler m_ClientTextDelegate;

        public int m_dwCookie;

        public void MsgBox(object a)
        {
            if (m_MsgBoxDelegate != null)
                m_MsgBoxDelegate(a);
            return;
        }

        public void ClientText(string a, out string b)
        {
            // As in the Disp helper, the caller gets null unless a handler assigns b.
            b = null;
            if (m_ClientTextDelegate != null)
                m_ClientTextDelegate(a, out b);
            return;
        }
    }
}
