/*
 * Declares the COM interface for a user-defined function owned by a CustomFunctions collection.
 * Besides name, argument types and return type, it exposes editable SourceCode, reports
 * ErrorNumber and ErrorPosition, and can be removed with Drop. Because Drop comes right after
 * Parent, Name and the later members sit one id higher than in CoreFunction. For example,
 * ArgumentTypes is 1610743812 here but 1610743811 there.
 */
namespace OrgDbServer31
{
    using OrgDbServer31;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Guid("E3601596-BD36-4542-B450-D953664BFEF0")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface CustomFunction
    {
        [DispId(1610743808)]
        string _Oid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [TypeLibFunc(64)]
            [DispId(1610743808)]
            get;
        }

        [DispId(1610743809)]
        CustomFunctions Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743809)]
            get;
        }

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Drop();

        [DispId(1610743811)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743811)]
            get;
        }

        [DispId(1610743812)]
        Array ArgumentTypes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            get;
        }

        [DispId(1610743813)]
        OrgDbValTypesEnum ReturnType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743813)]
            get;
        }

        /// <summary>
        /// SourceCode is read-write, so its get and set share DispId 1610743814, and ErrorNumber
        /// follows at 1610743816.
        /// </summary>
        [DispId(1610743814)]
        string SourceCode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743814)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743814)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// ErrorNumber and ErrorPosition are getters only. Their values come from the server, and
        /// this interface assigns them no meaning.
        /// </summary>
        [DispId(1610743816)]
        int ErrorNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743816)]
            get;
        }

        [DispId(1610743817)]
        int ErrorPosition
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743817)]
            get;
        }
    }
}
