/*
 * Gives each imported COM class a managed interface to program against. An interface with a
 * CoClass attribute lets C# code write new Apc() and receive an ApcClass instance, and the GUID it
 * carries is that of the class's default interface. Interfaces with no CoClass can't be created
 * with new; they only type objects returned by other calls, such as Storage from ApcGlobalClass.
 * The _Event interfaces declare the .NET events. ApcEvents_Event and ApcExtenderEvents_Event also
 * use ComEventInterface to name the source interface and the provider type that wires
 * subscriptions to the COM object.
 */
using System.Runtime.InteropServices;

namespace BRADAVAN
{
    // Co-class interfaces: each carries the IID of its class's default interface.
    [ComImport, Guid("2ABF0334-3DAB-4510-B5DF-C9D8B94DE023"), CoClass(typeof(ApcClass))]
    public interface Apc : IApc, ApcEvents_Event
    {
    }

    /// <summary>
    /// Through the CoClass attribute, new ApcGlobal() creates an ApcGlobalClass and returns it
    /// typed as this interface.
    /// </summary>
    [ComImport, Guid("248B3C1B-40FB-4CD6-8CC4-E34722B5E738"), CoClass(typeof(ApcGlobalClass))]
    public interface ApcGlobal : IApcGlobal
    {
    }

    /// <summary>
    /// Uses ApcExtenderDisp's GUID, so a cast to ApcExtender asks the object for the same interface
    /// as ApcExtenderDisp. It adds the event contract on top.
    /// </summary>
    [ComImport, Guid("EAB38D5C-26DC-11D2-98C0-00104B24170B"), CoClass(typeof(ApcExtenderClass))]
    public interface ApcExtender : ApcExtenderDisp, ApcExtenderEvents_Event
    {
    }

    /// <summary>
    /// Same pattern for the 64-bit extender: the GUID is ApcExtenderDisp64's, and new
    /// ApcExtender64() creates an ApcExtender64Class.
    /// </summary>
    [ComImport, Guid("16E1F945-3B74-4D61-B181-A7DCDC969F22"), CoClass(typeof(ApcExtender64Class))]
    public interface ApcExtender64 : ApcExtenderDisp64, ApcExtenderEvents64_Event
    {
    }

    [ComImport, Guid("741A92F5-12CE-4287-AF69-6A98B740B115"), CoClass(typeof(CategoriesClass))]
    public interface Categories : IApcCategories
    {
    }

    [ComImport, Guid("7288A55A-B1A4-4B07-8D5B-CB3798531A02"), CoClass(typeof(CategoryClass))]
    public interface Category : IApcCategory
    {
    }

    [ComImport, Guid("677ADEBA-0AF6-40CC-B582-439FBE4099B0"), CoClass(typeof(CollectionClass))]
    public interface Collection : IApcCollection
    {
    }

    /// <summary>
    /// Joins IApcControl and ApcControlEvents_Event, so an Activate method and an Activate event
    /// meet on one type. ControlClass settles that clash by implementing the method explicitly.
    /// </summary>
    [ComImport, Guid("B817297D-F361-4CB1-A9C2-E50D4F8CBE2C"), CoClass(typeof(ControlClass))]
    public interface Control : IApcControl, ApcControlEvents_Event
    {
    }

    [ComImport, Guid("01861DF9-89D3-4264-AB10-B94828024C14"), CoClass(typeof(ControlsClass))]
    public interface Controls : IApcControls
    {
    }

    [ComImport, Guid("EA9A1DDF-0BD9-45B9-BBCB-996908F65844"), CoClass(typeof(HostAddInsClass))]
    public interface HostAddIns : IApcHostAddIns
    {
    }

    [ComImport, Guid("606C40F8-4F9B-44C6-9A47-F4AD624F6C0E"), CoClass(typeof(IdeClass))]
    public interface Ide : IApcIde, ApcIdeEvents_Event
    {
    }

    [ComImport, Guid("9A7D3B28-8125-4CF0-9BF7-9933F89477DA"), CoClass(typeof(InstancesClass))]
    public interface Instances : IApcInstances
    {
    }

    [ComImport, Guid("F0F19656-A85F-4547-A6D6-F25B6B2E76C7"), CoClass(typeof(MacrosDialogClass))]
    public interface MacrosDialog : IApcMacrosDialog
    {
    }

    [ComImport, Guid("C9C3C015-633E-4DB2-9782-95AA07DA0AE8"), CoClass(typeof(MiniBitmapClass))]
    public interface MiniBitmap : IApcMiniBitmap
    {
    }

    [ComImport, Guid("4EED7229-639C-49C0-B96D-4BD250881CF1"), CoClass(typeof(MiniBitmapsClass))]
    public interface MiniBitmaps : IApcMiniBitmaps
    {
    }

    [ComImport, Guid("4DFE565A-E2F5-43B2-BE9F-B886B1FEDD20"), CoClass(typeof(ProcedureClass))]
    public interface Procedure : IApcProcedure
    {
    }

    [ComImport, Guid("1CD9EDA1-D58C-4628-8767-902044D2197C"), CoClass(typeof(ProceduresClass))]
    public interface Procedures : IApcProcedures
    {
    }

    /// <summary>
    /// Joins IApcProject with ApcProjectEvents_Event, so a Project reference from an event argument
    /// also exposes the project events.
    /// </summary>
    [ComImport, Guid("F863B3B2-FD80-4A52-9950-718F0ED5DACC"), CoClass(typeof(ProjectClass))]
    public interface Project : IApcProject, ApcProjectEvents_Event
    {
    }

    // Interfaces without a class of their own in this library.
    [ComImport, Guid("1FCF18FE-637E-4A6D-8A1C-F6932A5291B2")]
    public interface ProjectItem : IApcProjectItem
    {
    }

    /// <summary>
    /// Has no CoClass, so new Scope() does not compile. Instances arrive from the COM side, for
    /// example as CreateMacro's CurrentScope.
    /// </summary>
    [ComImport, Guid("14806B15-3A6D-4035-9193-086E36E540B9")]
    public interface Scope : IApcScope
    {
    }

    [ComImport, Guid("424F8008-AF1E-4E67-945A-0E928664F707")]
    public interface Scopes : IApcScopes
    {
    }

    /// <summary>
    /// Returned by each ApcGlobalClass factory method. There is no CoClass, so it cannot be created
    /// directly.
    /// </summary>
    [ComImport, Guid("166E02DB-7419-41E5-BEA4-84BA22D5E67F")]
    public interface Storage : IApcStorage
    {
    }

    [ComImport, Guid("285EA833-CD47-44FA-818E-81195684B13B")]
    public interface Stream : IApcStream
    {
    }

    [ComImport, Guid("36B9B62E-6213-4E8E-BB7C-3C1D3B5BE105")]
    public interface RequiredClass : IApcRequiredClass
    {
    }

    // Source interfaces of the extenders; they declare no event. The IID of the first is the one
    // ApcExtenderEvents_EventProvider looks up; the 64-bit one's IID is not known here.
    [ComImport, Guid("EAB38D5D-26DC-11D2-98C0-00104B24170B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ApcExtenderEvents
    {
    }

    /// <summary>
    /// Dispatch interface with no members. ApcExtender64Class names it by its full-name string in
    /// ComSourceInterfaces.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ApcExtenderEvents64
    {
    }

    // Event interfaces: .NET events over the source interfaces.
    [ComEventInterface(typeof(ApcEvents), typeof(ApcEvents_EventProvider)), ComVisible(false)]
    public interface ApcEvents_Event
    {
        /// <summary>
        /// ApcClass implements this interface, so these names and delegate types must match its
        /// extern events one for one. Each delegate fixes its handler's parameters.
        /// </summary>
        event ApcEvents_BeforeRunEventHandler BeforeRun;
        event ApcEvents_AfterRunEventHandler AfterRun;
        event ApcEvents_BeforePauseEventHandler BeforePause;
        event ApcEvents_AfterPauseEventHandler AfterPause;
        event ApcEvents_BeforeModalDialogEventHandler BeforeModalDialog;
        event ApcEvents_AfterModalDialogEventHandler AfterModalDialog;
        event ApcEvents_ActivateEventHandler Activate;
        event ApcEvents_NameChangeEventHandler NameChange;
        event ApcEvents_OpenProjectEventHandler OpenProject;
        event ApcEvents_ShowHelpEventHandler ShowHelp;
        event ApcEvents_FindFileEventHandler FindFile;
        event ApcEvents_CreateMacroEventHandler CreateMacro;
        event ApcEvents_HostCheckReferenceEventHandler HostCheckReference;
    }

    /// <summary>
    /// ControlClass implements this interface with its extern Activate event.
    /// </summary>
    [ComVisible(false)]
    public interface ApcControlEvents_Event
    {
        event ApcControlEvents_ActivateEventHandler Activate;
    }

    [ComVisible(false)]
    public interface ApcIdeEvents_Event
    {
        /// <summary>
        /// Events paired with the ApcIdeEvents callbacks of the same names.
        /// </summary>
        event ApcIdeEvents_ShowHideEventHandler ShowHide;
        event ApcIdeEvents_ToolbarResetEventHandler ToolbarReset;
    }

    [ComVisible(false)]
    public interface ApcProjectEvents_Event
    {
        /// <summary>
        /// Eleven project events; Project exposes them alongside IApcProject.
        /// </summary>
        event ApcProjectEvents_ResetEventHandler Reset;
        event ApcProjectEvents_SaveEventHandler Save;
        event ApcProjectEvents_ProjectItemCreatedEventHandler ProjectItemCreated;
        event ApcProjectEvents_ProjectItemDeleteEventHandler ProjectItemDelete;
        event ApcProjectEvents_ModeChangeEventHandler ModeChange;
        event ApcProjectEvents_NameChangeEventHandler NameChange;
        event ApcProjectEvents_ProcedureAddEventHandler ProcedureAdd;
        event ApcProjectEvents_ProcedureDeleteEventHandler ProcedureDelete;
        event ApcProjectEvents_ModuleChangeEventHandler ModuleChange;
        event ApcProjectEvents_OpenProjectItemEventHandler OpenProjectItem;
        event ApcProjectEvents_ModuleDirtyChangeEventHandler ModuleDirtyChange;
    }

    /// <summary>
    /// Declares no events, yet ApcExtenderClass and the ApcExtender interface implement it. Its
    /// attribute names ApcExtenderEvents as the source and ApcExtenderEvents_EventProvider as the
    /// provider.
    /// </summary>
    [ComEventInterface(typeof(ApcExtenderEvents), typeof(ApcExtenderEvents_EventProvider)), ComVisible(false)]
    public interface ApcExtenderEvents_Event
    {
    }

    /// <summary>
    /// Declares no events; ApcExtender64Class and ApcExtender64 implement it.
    /// </summary>
    [ComVisible(false)]
    public interface ApcExtenderEvents64_Event
    {
    }
}
