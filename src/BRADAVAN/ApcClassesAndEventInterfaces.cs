/*
 * Declares how managed code reaches a set of COM objects and the callbacks they raise. ApcClass,
 * the two extender classes and ApcGlobalClass are imported classes, and the runtime forwards each
 * of their extern members to the COM object. Dispatch callers bind by DispId, so those ids must
 * match the object's own ids. ApcEvents, ApcControlEvents and ApcIdeEvents list the callbacks an
 * object fires, and each ComVisible(false) delegate repeats one callback's parameters so a .NET
 * event can carry it. ApcClass links the two sides: its ComSourceInterfaces names ApcEvents, and
 * its extern events are the .NET face of those callbacks.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace BRADAVAN {
	/// <summary>
	/// ClassInterfaceType.None stops the runtime from generating a class interface, so callers
	/// reach the members through IApc, Apc and ApcEvents_Event. The source-interface string is a
	/// list separated by null characters and ended by a double null, and here it names one
	/// interface. DefaultMember names HostName as the member late-bound callers use when they name
	/// none.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("76AF8375-4779-47CA-8D5F-A4A794AD9072")]
	[ComSourceInterfaces("BRADAVAN.ApcEvents\0\0")]
	[DefaultMember("HostName")]
	public class ApcClass : IApc, Apc, ApcEvents_Event {
		/// <summary>
		/// Sets the application object, which is marshaled as an IDispatch pointer. The let_ prefix
		/// is how a by-value property put shows up as an ordinary method.
		/// </summary>
		[DispId(1610743841)]
		public virtual extern void let_ApplicationObject([In][MarshalAs(UnmanagedType.IDispatch)] object ppApplicationObject);
		/// <summary>
		/// Expression is marshaled as a VARIANT, so any value or object can be passed. Format is
		/// optional and both shorts default to 1, so Format(x) sends no Format string and 1, 1 for
		/// the day and week arguments.
		/// </summary>
		[DispId(1610743863)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([In][MarshalAs(UnmanagedType.Struct)] object Expression, [In][Optional][MarshalAs(UnmanagedType.BStr)] string Format, [In] short firstdayofweek = 1, [In] short firstweekofyear = 1);
		[DispId(1610743864)]
		public virtual extern void BeginModalDialog();
		[DispId(1610743865)]
		public virtual extern void EndModalDialog();
		[DispId(1610743866)]
		public virtual extern void Break();
		[DispId(1610743867)]
		public virtual extern bool End();
		[DispId(1610743868)]
		public virtual extern void RegisterExtenderClass([MarshalAs(UnmanagedType.BStr)] string ClassName);
		[DispId(1610743869)]
		public virtual extern void ShowError([In] int Error = 0);
		[DispId(1610743870)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Scopes CreateScopes([In] bool AutoFill = true);
		/// <summary>
		/// Attaches a vtable sink of type IApcEvents and returns an int. UnadviseApcEvents takes an
		/// int Cookie to detach a sink, so keep the returned value for as long as the sink stays
		/// attached.
		/// </summary>
		[DispId(1610743871)]
		public virtual extern int AdviseApcEvents([In][MarshalAs(UnmanagedType.Interface)] IApcEvents EventSink);
		[DispId(1610743872)]
		public virtual extern void UnadviseApcEvents([In] int Cookie);
		/// <summary>
		/// This pair is hidden from type-library browsers but can still be called. It has the same
		/// shape as AdviseApcEvents: attach returns an int, and detach takes an int Cookie.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(1610743873)]
		public virtual extern int AdviseLegacyEvents([In][MarshalAs(UnmanagedType.Interface)] IApcLegacyEvents LegacyEvents);
		[DispId(1610743874)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void UnadviseLegacyEvents([In] int Cookie);
		[DispId(1610743875)]
		public virtual extern AxSecurityLevel ShowSecurityLevelDialog();
		[DispId(1610743876)]
		public virtual extern void SupportDesigner([In][MarshalAs(UnmanagedType.BStr)] string ClsidDesigner, [In] bool Supported);
		[DispId(1610743877)]
		public virtual extern bool CanTerminate();
		[DispId(1610743878)]
		public virtual extern void PreTerminate();
		/// <summary>
		/// Both version numbers default to 0 and AllowCommandLineExecution defaults to false. A
		/// call that passes only the four strings therefore sends 0, 0 and false.
		/// </summary>
		[DispId(1610743879)]
		public virtual extern void AddMTProjectType([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string RegistryPath, [In][MarshalAs(UnmanagedType.BStr)] string HostObjectName, [In][MarshalAs(UnmanagedType.BStr)] string HostApplicationName, [In] int MajorVersion = 0, [In] int MinorVersion = 0, [In] bool AllowCommandLineExecution = false);
		/// <summary>
		/// Read-only, because only a getter is declared. The result is marshaled as a COM interface
		/// pointer.
		/// </summary>
		public virtual extern IApcProjects Projects {
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Each extern event matches an ApcEvents callback by name. Subscribing goes through
		/// ApcEvents_Event, whose ComEventInterface attribute names the provider type that connects
		/// the handler to the COM object.
		/// </summary>
		public virtual extern event ApcEvents_BeforeRunEventHandler BeforeRun;
		public virtual extern event ApcEvents_AfterRunEventHandler AfterRun;
		public virtual extern event ApcEvents_BeforePauseEventHandler BeforePause;
		public virtual extern event ApcEvents_AfterPauseEventHandler AfterPause;
		public virtual extern event ApcEvents_BeforeModalDialogEventHandler BeforeModalDialog;
		public virtual extern event ApcEvents_AfterModalDialogEventHandler AfterModalDialog;
		public virtual extern event ApcEvents_ActivateEventHandler Activate;
		public virtual extern event ApcEvents_NameChangeEventHandler NameChange;
		public virtual extern event ApcEvents_OpenProjectEventHandler OpenProject;
		public virtual extern event ApcEvents_ShowHelpEventHandler ShowHelp;
		public virtual extern event ApcEvents_FindFileEventHandler FindFile;
		public virtual extern event ApcEvents_CreateMacroEventHandler CreateMacro;
		public virtual extern event ApcEvents_HostCheckReferenceEventHandler HostCheckReference;
	}

	/// <summary>
	/// Dispatch-only source interface. The object calls it through IDispatch by DispId, so the id,
	/// not the method name, is what has to match.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(4112)]
	[Guid("0FA14929-726C-4CB3-A3AD-7F0BFCAE46B0")]
	public interface ApcControlEvents {
		[DispId(1)]
		[PreserveSig]
		void Activate();
	}

	/// <summary>
	/// ComVisible(false) keeps the handler delegates out of COM's view; only .NET subscribers use
	/// them.
	/// </summary>
	[ComVisible(false)]
	public delegate void ApcControlEvents_ActivateEventHandler();

	/// <summary>
	/// ApcClass names this interface as its event source. The ids run 1 to 9 and 11 to 14, with no
	/// 10. A sink is matched on these ids, so renumbering breaks dispatch even when the names stay
	/// the same.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(4112)]
	[Guid("FCB69B5B-A5AB-4CF7-8073-B515638A2B98")]
	public interface ApcEvents {
		/// <summary>
		/// PreserveSig keeps each callback's signature as declared instead of rewriting it around a
		/// result code.
		/// </summary>
		[DispId(1)]
		[PreserveSig]
		void BeforeRun();
		[DispId(2)]
		[PreserveSig]
		void AfterRun();
		[DispId(3)]
		[PreserveSig]
		void BeforePause();
		[DispId(4)]
		[PreserveSig]
		void AfterPause();
		[DispId(5)]
		[PreserveSig]
		void BeforeModalDialog([In][MarshalAs(UnmanagedType.Interface)] Project Project);
		[DispId(6)]
		[PreserveSig]
		void AfterModalDialog([In][MarshalAs(UnmanagedType.Interface)] Project Project);
		/// <summary>
		/// In/out: whatever value a handler leaves in Activate is marshaled back to the object that
		/// raised the event.
		/// </summary>
		[DispId(7)]
		[PreserveSig]
		void Activate([In][Out] ref bool Activate);
		[DispId(8)]
		[PreserveSig]
		void NameChange([In][MarshalAs(UnmanagedType.Interface)] Project Project, [In][MarshalAs(UnmanagedType.BStr)] string OldName);
		/// <summary>
		/// ProjectFileName and ReferencingProject are inputs. Project is in/out, so a handler can
		/// replace the project reference that the raising object receives back.
		/// </summary>
		[DispId(9)]
		[PreserveSig]
		void OpenProject([In][MarshalAs(UnmanagedType.BStr)] string ProjectFileName, [MarshalAs(UnmanagedType.Interface)] Project ReferencingProject, [In][Out][MarshalAs(UnmanagedType.Interface)] ref Project Project);
		/// <summary>
		/// pbShowHelp is the only in/out value here. A handler's assignment to it is what goes back
		/// to the caller; the other four arguments are input only.
		/// </summary>
		[DispId(11)]
		[PreserveSig]
		void ShowHelp([In][MarshalAs(UnmanagedType.BStr)] string HelpFileName, [In] int Command, [In] int CommandData, [In] bool IsWinHelp, [In][Out] ref bool pbShowHelp);
		/// <summary>
		/// FullPath is an in/out BSTR, so a handler supplies a path by assigning to it.
		/// </summary>
		[DispId(12)]
		[PreserveSig]
		void FindFile([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string FullPath);
		[DispId(13)]
		[PreserveSig]
		void CreateMacro([In][MarshalAs(UnmanagedType.BStr)] string ProcedureName, [In][MarshalAs(UnmanagedType.Interface)] Scope CurrentScope, [In][MarshalAs(UnmanagedType.BStr)] string Description, [In][Out] ref bool Created);
		/// <summary>
		/// Saving and LibraryGuid are inputs. MajorVersion and MinorVersion are in/out ints, so a
		/// handler may rewrite either number and the caller reads back the updated pair.
		/// </summary>
		[DispId(14)]
		[PreserveSig]
		void HostCheckReference([In] bool Saving, [In][MarshalAs(UnmanagedType.BStr)] string LibraryGuid, [In][Out] ref int MajorVersion, [In][Out] ref int MinorVersion);
	}

	/// <summary>
	/// Each delegate below repeats its callback's parameters and marshaling exactly, so a handler
	/// sees the same in/out behaviour as the sink method.
	/// </summary>
	[ComVisible(false)]
	public delegate void ApcEvents_ActivateEventHandler([In][Out] ref bool Activate);

	[ComVisible(false)]
	public delegate void ApcEvents_AfterModalDialogEventHandler([In][MarshalAs(UnmanagedType.Interface)] Project Project);

	[ComVisible(false)]
	public delegate void ApcEvents_AfterPauseEventHandler();

	[ComVisible(false)]
	public delegate void ApcEvents_AfterRunEventHandler();

	[ComVisible(false)]
	public delegate void ApcEvents_BeforeModalDialogEventHandler([In][MarshalAs(UnmanagedType.Interface)] Project Project);

	[ComVisible(false)]
	public delegate void ApcEvents_BeforePauseEventHandler();

	[ComVisible(false)]
	public delegate void ApcEvents_BeforeRunEventHandler();

	[ComVisible(false)]
	public delegate void ApcEvents_CreateMacroEventHandler([In][MarshalAs(UnmanagedType.BStr)] string ProcedureName, [In][MarshalAs(UnmanagedType.Interface)] Scope CurrentScope, [In][MarshalAs(UnmanagedType.BStr)] string Description, [In][Out] ref bool Created);

	[ComVisible(false)]
	public delegate void ApcEvents_FindFileEventHandler([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string FullPath);

	[ComVisible(false)]
	public delegate void ApcEvents_HostCheckReferenceEventHandler([In] bool Saving, [In][MarshalAs(UnmanagedType.BStr)] string LibraryGuid, [In][Out] ref int MajorVersion, [In][Out] ref int MinorVersion);

	[ComVisible(false)]
	public delegate void ApcEvents_NameChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] Project Project, [In][MarshalAs(UnmanagedType.BStr)] string OldName);

	[ComVisible(false)]
	public delegate void ApcEvents_OpenProjectEventHandler([In][MarshalAs(UnmanagedType.BStr)] string ProjectFileName, [MarshalAs(UnmanagedType.Interface)] Project ReferencingProject, [In][Out][MarshalAs(UnmanagedType.Interface)] ref Project Project);

	[ComVisible(false)]
	public delegate void ApcEvents_ShowHelpEventHandler([In][MarshalAs(UnmanagedType.BStr)] string HelpFileName, [In] int Command, [In] int CommandData, [In] bool IsWinHelp, [In][Out] ref bool pbShowHelp);

	/// <summary>
	/// Hidden imported class with the same two members as ApcExtenderClass. Its dispatch interface
	/// is ApcExtenderDisp64 and its named event source is ApcExtenderEvents64.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("BRADAVAN.ApcExtenderEvents64\0\0")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[Guid("805A6343-18B0-430C-B2C7-97F08C2F43EC")]
	public class ApcExtender64Class : ApcExtenderDisp64, ApcExtender64, ApcExtenderEvents64_Event {
		/// <summary>
		/// Delete and Index use ids -801 and -804, the same ids ApcExtenderDisp64 declares. Both
		/// are hidden from browsers.
		/// </summary>
		[PreserveSig]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(-801)]
		public virtual extern void Delete();
		[PreserveSig]
		[DispId(-804)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void Index();
	}

	/// <summary>
	/// Counterpart of ApcExtender64Class, built on ApcExtenderDisp, ApcExtender and
	/// ApcExtenderEvents_Event.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("BRADAVAN.ApcExtenderEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[Guid("EAB38D5E-26DC-11D2-98C0-00104B24170B")]
	public class ApcExtenderClass : ApcExtenderDisp, ApcExtender, ApcExtenderEvents_Event {
		[DispId(-801)]
		[PreserveSig]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void Delete();
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[PreserveSig]
		[DispId(-804)]
		public virtual extern void Index();
	}

	/// <summary>
	/// Its GUID is also the one carried by the ApcExtender co-class interface, which makes this the
	/// interface that co-class interface stands for.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("EAB38D5C-26DC-11D2-98C0-00104B24170B")]
	[TypeLibType(4112)]
	[ComImport]
	public interface ApcExtenderDisp {
		[DispId(-801)]
		[PreserveSig]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void Delete();
		[PreserveSig]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(-804)]
		void Index();
	}

	[ComImport]
	[Guid("16E1F945-3B74-4D61-B181-A7DCDC969F22")]
	[TypeLibType(4112)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ApcExtenderDisp64 {
		[DispId(-801)]
		[PreserveSig]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void Delete();
		[PreserveSig]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(-804)]
		void Index();
	}

	/// <summary>
	/// Produces Storage objects. Each method returns a Storage interface pointer, built from a
	/// name, from an in-memory source or from another COM object.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("531D8306-9EE0-449D-BBF3-9C301CE9CC5A")]
	[TypeLibType(11)]
	public class ApcGlobalClass : IApcGlobal, ApcGlobal {
		/// <summary>
		/// Name is optional. AccessMode defaults to the AxAccessMode value 0, whichever member that
		/// is.
		/// </summary>
		[DispId(1610743808)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Storage CreateStorage([In][Optional][MarshalAs(UnmanagedType.BStr)] string Name, [In] AxAccessMode AccessMode = (AxAccessMode)0);
		[DispId(1610743809)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Storage OpenStorage([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] AxAccessMode AccessMode = (AxAccessMode)0, [In] bool inMemory = false);
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Storage CreateStorageInMemory([In] AxAccessMode AccessMode = (AxAccessMode)0);
		/// <summary>
		/// byteArray is passed as a VARIANT, so the caller hands over a boxed array rather than a
		/// typed buffer.
		/// </summary>
		[DispId(1610743811)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Storage OpenStorageInMemory([In][MarshalAs(UnmanagedType.Struct)] object byteArray, [In] AxAccessMode AccessMode = (AxAccessMode)0);
		/// <summary>
		/// The source is taken as IUnknown, so any COM object can be passed. The hidden flag only
		/// keeps the method out of browsers.
		/// </summary>
		[DispId(1610743812)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern Storage WrapStorage([In][MarshalAs(UnmanagedType.IUnknown)] object pSource);
	}

	/// <summary>
	/// Dispatch source for the IDE's notifications. Its ids 10 and 15 are bound by id in the same
	/// way as ApcEvents' ids.
	/// </summary>
	[ComImport]
	[Guid("1D9E2F1C-BACD-431D-991F-07854D263FCD")]
	[TypeLibType(4112)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ApcIdeEvents {
		[DispId(10)]
		[PreserveSig]
		void ShowHide([In] bool Visible);
		[DispId(15)]
		[PreserveSig]
		void ToolbarReset();
	}

	/// <summary>
	/// Handler delegates for the two ApcIdeEvents callbacks, with the same parameters and
	/// marshaling as the sink methods.
	/// </summary>
	[ComVisible(false)]
	public delegate void ApcIdeEvents_ShowHideEventHandler([In] bool Visible);

	[ComVisible(false)]
	public delegate void ApcIdeEvents_ToolbarResetEventHandler();
}
