/*
 * Declares the read-only COM view of one function that a Parser provides. It exposes the
 * function's name, its argument types as an array and its return type as an OrgDbValTypesEnum,
 * along with a hidden object id and the owning CoreFunctions collection. Unlike CustomFunction it
 * has no Drop and no source code, so no member here changes the function.
 */
namespace OrgDbServer31
{
    using OrgDbServer31;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Guid("772A9B98-4FCA-47D5-B276-2EA229603D73")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface CoreFunction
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
        CoreFunctions Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743809)]
            get;
        }

        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            get;
        }

        [DispId(1610743811)]
        Array ArgumentTypes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            get;
        }

        [DispId(1610743812)]
        OrgDbValTypesEnum ReturnType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            get;
        }
    }
}
