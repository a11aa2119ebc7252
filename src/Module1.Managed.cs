// Module1 members that the add-in's classes call: the native globals, the managed handlers that
// hand Revit's events to the native layer, and the functions of the native document context,
// settings and licence presenter.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.UI.Events;
using Cysarex.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps a static value-type field at one address for its whole lifetime.
    /// A pointer to the field itself therefore stays valid.
    /// </summary>
    [FixedAddressValueType]
    internal static CTsSecurityPresenter* hva;

    /// <summary>
    /// This stays null until SetStringIdHandler runs for the first time, which allocates the
    /// holder.
    /// </summary>
    [FixedAddressValueType]
    internal static IStringLookup* StringLookup;

    [FixedAddressValueType]
    internal static int ModuleType;

    /// <summary>
    /// The three doubles below share the fixed-address form.
    /// </summary>
    [FixedAddressValueType]
    internal static double AngleTolerance;

    [FixedAddressValueType]
    internal static double MinSteeringSine;

    [FixedAddressValueType]
    internal static double MaxTurningRadius;

    /// <summary>
    /// Holds the view factory that CreateViewFactory hands to the security presenter.
    /// </summary>
    [FixedAddressValueType]
    internal static ViewFactoryHandle* ViewFactory;

    /// <summary>
    /// The shared handler of the document events: the sender (the host application) is passed to
    /// the native document context in a GCHandle, the way the handles in this class hold managed
    /// objects.
    /// </summary>
    internal static void OnDocumentEvent(object pObj)
    {
        // A strong handle keeps pObj from being collected while the native side holds the handle
        // value.
        GCHandle handle = GCHandle.Alloc(pObj);
        try
        {
            // The handle is widened to a long so that the address of this local can be passed as
            // an ApplicationHandle*. That address is valid only during the call.
            long slot = (long)GCHandle.ToIntPtr(handle);
            // The draw context is fetched on each event through GetDrawContext rather than being
            // kept in a field.
            NotifyDocumentEvent(GetDrawContext(), (ApplicationHandle*)&slot);
        }
        finally
        {
            // Freeing in finally releases the handle even if the native call throws. Because of
            // this, native code must not keep the handle after NotifyDocumentEvent returns.
            handle.Free();
        }
    }

    /// <summary>
    /// Hands the document of the activated view to the native document context.
    /// </summary>
    internal static void OnViewActivated(object pObj, ViewActivatedEventArgs pArgs)
    {
        // The handle is made for the event's Document, not for the sender, so the native side
        // receives the activated document.
        GCHandle handle = GCHandle.Alloc(pArgs.Document);
        try
        {
            long slot = (long)GCHandle.ToIntPtr(handle);
            // The DocumentHandle* points at a local slot and is valid only for this call.
            ActivateRevitView(GetDrawContext(), (DocumentHandle*)&slot);
        }
        finally
        {
            // The handle is freed in finally, for the same reason as in OnDocumentEvent.
            handle.Free();
        }
    }

    /// <summary>
    /// Keeps the handler in the string id holder, made on first use, which is the string lookup
    /// that GetStringLookup gives, and hands that to the security presenter.
    /// </summary>
    internal static void SetStringIdHandler(IStringIdHandler stringIdHandler)
    {
        // Only the first call allocates. Later calls reuse the same holder and only replace the
        // handler stored in it.
        if (StringLookup == null)
        {
            // The next line writes into the 8-byte block from @new the IntPtr of a handle
            // allocated for null. The holder therefore starts as a valid handle with no target.
            StringLookup = (IStringLookup*)@new(8uL);
            *(long*)StringLookup = (long)(nint)GCHandle.Alloc(null);
        }
        // The holder is reinterpreted as a StringIdHandlerHandle*, so one 8-byte slot serves as
        // both the handler holder and the lookup.
        SetStringIdHandler((StringIdHandlerHandle*)StringLookup, stringIdHandler);
        // The handler is stored before the presenter receives the lookup, so the presenter never
        // gets a holder without the new handler.
        SetSecurityStringLookup(GetSecurityPresenter(), GetStringLookup());
    }

    /// <summary>
    /// Keeps the factory in a view factory holder and hands the holder to the native view factory
    /// of the security presenter.
    /// </summary>
    internal static void CreateViewFactory(CRevitViewFactoryRef factory)
    {
        // InitViewFactoryHandle receives a fresh 8-byte block, and its result becomes ViewFactory.
        // Each call allocates a new holder.
        ViewFactory = InitViewFactoryHandle((ViewFactoryHandle*)@new(8uL));
        // The factory is put into the holder before the presenter is handed that holder.
        SetViewFactory(ViewFactory, factory);
        SetSecurityViewFactory(GetSecurityPresenter(), ViewFactory);
    }

    /// <summary>
    /// delegate*&lt;void&gt; is a managed function pointer to a static method with no parameters
    /// and no result.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int _atexit_m(delegate*<void> param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void NotifyDocumentEvent(CAtRevitDrawContext* param0, ApplicationHandle* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void PrepareDocument();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ActivateRevitView(CAtRevitDrawContext* param0, DocumentHandle* param1);

    /// <summary>
    /// This takes no arguments. Both event handlers above call it and pass its result straight on.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern CAtRevitDrawContext* GetDrawContext();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void EnableRibbon(CAtRevitDrawContext* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ClearRevitDrawContext(CAtRevitDrawContext* param0);

    /// <summary>
    /// The CAtRevitDoc* returned here is the type that the current-vehicle getters and setters in
    /// the GUI members take.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern CAtRevitDoc* GetRevitDoc(CAtRevitDrawContext* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetCurrentUnitType(CAtRevitDoc* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetDatabaseType();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int SetLocale(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int RestoreLocale(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern CTsSecurityPresenter* wrs(CTsSecurityPresenter* param0);

    /// <summary>
    /// Two bools are sent as one byte each, and the result comes back as one byte.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool RunCommand(CTsSecurityPresenter* param0, [MarshalAs(UnmanagedType.U1)] bool param1, [MarshalAs(UnmanagedType.U1)] bool param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool CheckAuthorization(CTsSecurityPresenter* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int CheckAdminAccess(CTsSecurityPresenter* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetSecurityViewFactory(CTsSecurityPresenter* param0, ViewFactoryHandle* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int ReadJsonFile(NativeLayouts.StringHandle* param0, GrJson.Value* param1, [MarshalAs(UnmanagedType.U1)] bool param2);

    /// <summary>
    /// The uint* lets the caller supply a location alongside the two one-byte bools.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int WriteJsonFile(NativeLayouts.StringHandle* param0, GrJson.Value* param1, [MarshalAs(UnmanagedType.U1)] bool param2, [MarshalAs(UnmanagedType.U1)] bool param3, uint* param4);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReportErrorMessage(NativeLayouts.StringHandle* param0, NativeLayouts.StringHandle* param1, Cysarex.CErrMsg.ErrType param2);

    /// <summary>
    /// The CAtRevitGuiView* created here is what the library view members take. DestroyGuiView
    /// takes the same pointer type.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern CAtRevitGuiView* CreateGuiView(ViewRefHandle* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void DestroyGuiView(CAtRevitGuiView* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern ulong GetHelpTopicId(CAtRevitGuiView* param0, int param1);

    /// <summary>
    /// Together with GetStringVectorItem, this reads the TStringVector* lists that the view
    /// returns, one int-indexed item at a time.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetStringVectorSize(NativeLayouts.TStringVector* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetStringVectorItem(NativeLayouts.TStringVector* param0, int param1);

    /// <summary>
    /// Each Destroy call takes the pointer type of one creator. DestroyAsmDetails pairs with
    /// RetrieveVehicleData, DestroyElementBlock with the generators, DestroyAsm with
    /// CreateCurrentVehicle, and DestroyRevitSettings with CreateRevitSettings.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void DestroyAsmDetails(Cysarex.Vehicle.CAsmDetails* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void DestroyElementBlock(CGrElementBlock* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void DestroyAsm(Ts.Vehicle.CAsm* param0);

    /// <summary>
    /// The settings object is created from a draw context. Its pointer is what the settings getters
    /// and setters take.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern CAtRevitSettings* CreateRevitSettings(CAtRevitDrawContext* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void DestroyRevitSettings(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern Ts.Engine.CTsRevitCommandPlatform* GetCommandPlatform(CAtRevitDrawContext* param0);

    /// <summary>
    /// This takes an int* together with a separate int, as well as a document handle in the same
    /// form OnViewActivated passes.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void UpdatePathElements(CAtRevitDrawContext* param0, DocumentHandle* param1, int* param2, int param3);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool InitializeSecurity(CTsSecurityPresenter* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetSecuritySplashScreen(CTsSecurityPresenter* param0, SplashScreenHandle* param1);

    /// <summary>
    /// This is the call SetStringIdHandler makes after storing the handler.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetSecurityStringLookup(CTsSecurityPresenter* param0, IStringLookup* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int RequestAuthorization(CRevitAuthorizationView* param0);

    /// <summary>
    /// The key arrives as a raw char* that must stay fixed for the call. The result is a one-byte
    /// bool.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool AuthorizeKey(CRevitAuthorizationView* param0, char* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool BypassAuthorization(CRevitAuthorizationView* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CancelAuthorization(CRevitAuthorizationView* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool SendRequestAuth(CRevitRequestAuthView* param0);

    /// <summary>
    /// The authorization, rental and renewal calls below each take their own view pointer type,
    /// with U1 bools where they return one.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool CancelRequestAuth(CRevitRequestAuthView* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void PurchaseRental(CRevitRentalView* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool RequestRentalAuth(CRevitRentalView* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool AuthorizeRental(CRevitRentalView* param0, char* param1);

    /// <summary>
    /// This takes only the renewal view pointer and reports success as a one-byte bool.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool RenewMap(CRevitMapRenewalView* param0);
}
