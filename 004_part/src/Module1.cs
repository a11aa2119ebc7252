/*
 * Bridges native memory layouts and managed objects for a Revit add-in. It allocates and frees raw
 * node blocks, builds and replaces a properties object that owns a draw context, and keeps managed
 * views, dialogs and Revit objects reachable from native structs through GCHandles stored in each
 * struct's first pointer-sized slot. Each handle slot follows the order Init, then Set and Get,
 * then Free, and Set and Get reuse whatever handle is already in the slot. Document events all
 * reach OnDocumentEvent, and opened or created documents pass through PrepareDocument first. A
 * presenter created on first use and cached in Module1.jlt comes with small methods that forward
 * to the object affa() returns, and most other methods forward to presenter, profile and string
 * helpers.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using AtRevitGuiNative;
using Cysarex;
using Ts.Engine;
using Cysarex.Security;
using Ts.Vehicle;

internal partial class Module1 {
    internal static unsafe NativeLayouts.StringListNode* AllocateStringNodes(ulong _Count, NativeLayouts.StringListNode* hint) {
        void* memory = null;
        // A zero count allocates nothing and returns null without calling ThrowBadAlloc. Callers must treat
        // null as an empty block here, not as a failure.
        if (_Count != 0ul) {
            if (_Count <= 288230376151711743ul) {
                memory = @new(_Count * 64ul);
            }
            if (memory == null) {
                ThrowBadAlloc();
                // The return after ThrowBadAlloc runs only if that call comes back without
                // throwing, and the caller then gets null.
                return null;
            }
        }
        return (NativeLayouts.StringListNode*)memory;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe MapReminderViewHandle* InitMapReminderViewHandle(MapReminderViewHandle* pThis) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeMapReminderViewHandle(MapReminderViewHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe MapReminderViewHandle* SetMapReminderView(MapReminderViewHandle* pThis, CRevitMapReminderViewRef t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CRevitMapReminderViewRef GetMapReminderView(MapReminderViewHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CRevitMapReminderViewRef)gcHandle.Target;
    }

    internal static unsafe void FreeNativeBuffer(msclr.interop.details.NativeBuffer* pThis) {
        // The first eight bytes of the buffer object are read as a long and handed to
        // DeleteBuffer, and the struct itself is not freed here.
        DeleteBuffer(*(long*)pThis);
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe RentalExtendViewHandle* InitRentalExtendViewHandle(RentalExtendViewHandle* pThis) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeRentalExtendViewHandle(RentalExtendViewHandle* pThis) {
        // After Free the slot is zero, so this slot needs a new Init before it is used again.
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe RentalExtendViewHandle* SetRentalExtendView(RentalExtendViewHandle* pThis, CRevitRentalExtendViewRef t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CRevitRentalExtendViewRef GetRentalExtendView(RentalExtendViewHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CRevitRentalExtendViewRef)gcHandle.Target;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe RentalNotifyViewHandle* InitRentalNotifyViewHandle(RentalNotifyViewHandle* pThis) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeRentalNotifyViewHandle(RentalNotifyViewHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe RentalNotifyViewHandle* SetRentalNotifyView(RentalNotifyViewHandle* pThis, CRevitRentalNotifyViewRef t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CRevitRentalNotifyViewRef GetRentalNotifyView(RentalNotifyViewHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CRevitRentalNotifyViewRef)gcHandle.Target;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe RequestAuthViewHandle* InitRequestAuthViewHandle(RequestAuthViewHandle* pThis) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeRequestAuthViewHandle(RequestAuthViewHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe RequestAuthViewHandle* SetRequestAuthView(RequestAuthViewHandle* pThis, CRevitRequestAuthViewRef t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CRevitRequestAuthViewRef GetRequestAuthView(RequestAuthViewHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CRevitRequestAuthViewRef)gcHandle.Target;
    }

    internal static unsafe void RegisterFourthCleanup() {
        // Registers FourthCleanup through _atexit_m so that it runs as part of the module's
        // exit-time cleanup.
        _atexit_m(&FourthCleanup);
    }

    internal static int GetModuleType() {
        return Module1.ModuleType;
    }

    /// <summary>
    /// The old properties are destroyed and freed only after the copy is built, so they can be its
    /// source, and a throwing copy leaves the slot as it was.
    /// </summary>
    internal static unsafe void SetRevitProperties(CAtRevitApp* app, CAtRevitProperties* properties) {
        // The app's first pointer-sized field is its properties slot. The old pointer is read
        // before anything is allocated, so it can still be freed after the slot is overwritten.
        CAtRevitProperties* existing = *(CAtRevitProperties**)app;
        // Eight bytes is exactly what every ConstructRevitProperties overload fills: one
        // draw-context pointer.
        CAtRevitProperties* memory = (CAtRevitProperties*)@new(8ul);
        // The flag stays false only if ConstructRevitProperties throws. In that case the finally block frees the raw
        // block so it does not leak, and the exception still propagates.
        bool constructed = false;
        CAtRevitProperties* created;
        try {
            if (memory != null) {
                created = ConstructRevitProperties(memory, properties);
                constructed = true;
            } else {
                // If @new returns null, created is null, and the slot ends up null once the old
                // properties are released.
                created = null;
                constructed = true;
            }
        } finally {
            if (!constructed) {
                delete(memory);
            }
        }
        if (existing != null) {
            // Teardown calls DisposeRevitProperties before delete, the same order
            // DestroyRevitAppPointer uses for the app.
            DisposeRevitProperties(existing);
            delete(existing);
        }
        *(CAtRevitProperties**)app = created;
    }

    internal static void OnDocumentChanged(object pObj, DocumentChangedEventArgs pArgs) {
        // Only the sender reaches OnDocumentEvent; the change arguments are not read.
        OnDocumentEvent(pObj);
    }

    /// <summary>
    /// Opened and created documents run PrepareDocument before the shared handler. Ordinary change events skip
    /// it and go straight to OnDocumentEvent.
    /// </summary>
    internal static void OnDocumentOpened(object pObj, DocumentOpenedEventArgs pArgs) {
        PrepareDocument();
        OnDocumentEvent(pObj);
    }

    internal static void OnDocumentCreated(object pObj, DocumentCreatedEventArgs pArgs) {
        PrepareDocument();
        OnDocumentEvent(pObj);
    }

    /// <summary>
    /// DisposeRevitApp runs before the memory is released, so the app is torn down while it is still valid. A
    /// null app is skipped.
    /// </summary>
    internal static unsafe void DestroyRevitAppPointer(NativeLayouts.RevitAppPointer* pThis) {
        CAtRevitApp* app = *(CAtRevitApp**)pThis;
        if (app != null) {
            DisposeRevitApp(app);
            delete(app);
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeGcHandle(GcHandleWrapper* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe SplashScreenHandle* InitSplashScreenHandle(SplashScreenHandle* pThis) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeSplashScreenHandle(SplashScreenHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe SplashScreenHandle* SetSplashScreen(SplashScreenHandle* pThis, CSplashScreenInferace t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CSplashScreenInferace GetSplashScreen(SplashScreenHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CSplashScreenInferace)gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe DocumentHandle* SetDocument(DocumentHandle* pThis, Document t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = t;
        return pThis;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ApplicationHandle* SetApplication(ApplicationHandle* pThis, Autodesk.Revit.ApplicationServices.Application t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = t;
        return pThis;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe UiDocumentHandle* SetUiDocument(UiDocumentHandle* pThis, UIDocument t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = t;
        return pThis;
    }

    internal static unsafe void FreeDirectoryNodeHolder(NativeLayouts.DirectoryNodeHolder* pThis) {
        // Deletes the block whose address is stored at the start of the holder; the holder itself
        // is not freed.
        delete(*(void**)pThis);
    }

    internal static unsafe void DestroyRevitDoc(CAtRevitDoc* doc) {
        // Only the pointer stored at the start of doc is deleted, not doc itself.
        delete(*(void**)doc);
    }

    internal static unsafe void FreeEntryNodeHolder(NativeLayouts.EntryNodeHolder* pThis) {
        delete(*(void**)pThis);
    }

    /// <summary>
    /// The list's first eight bytes are copied into result as the begin position, and result is
    /// also returned so calls can be chained.
    /// </summary>
    internal static unsafe NativeLayouts.EntryListIterator* GetEntryListBegin(NativeLayouts.EntryListBase* pThis, NativeLayouts.EntryListIterator* result) {
        *(long*)result = *(long*)pThis;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool zgl(Blob8_36* pThis, Blob8_36* _Right) {
        return *(long*)pThis == *(long*)_Right;
    }

    internal static unsafe void FreeEntryNode(NativeLayouts.EntryNodeHolder* pThis, NativeLayouts.EntryListNode* _Pnode) {
        // Deletes the node directly; the holder argument is not used.
        delete(_Pnode);
    }

    internal static unsafe NativeLayouts.EntryListConstIterator* InitEntryListIterator(NativeLayouts.EntryListConstIterator* pThis, NativeLayouts.EntryListNode* _Pnode, NativeLayouts.EntryListData* _Plist) {
        *(NativeLayouts.EntryListNode**)pThis = _Pnode;
        return pThis;
    }

    /// <summary>
    /// Entry nodes are 40 bytes. 461168601842738790 × 40 = 18446744073709551600, the largest
    /// multiple of 40 that fits in a ulong, so the product cannot wrap, and 5 nodes request 200
    /// bytes. A zero count returns null without ThrowBadAlloc.
    /// </summary>
    internal static unsafe NativeLayouts.EntryListNode* AllocateEntryNodes(ulong _Count, NativeLayouts.EntryListNode* hint) {
        void* memory = null;
        if (_Count != 0ul) {
            if (_Count <= 461168601842738790ul) {
                memory = @new(_Count * 40ul);
            }
            if (memory == null) {
                ThrowBadAlloc();
                return null;
            }
        }
        return (NativeLayouts.EntryListNode*)memory;
    }

    internal static unsafe void FreeNewEntryNode(NativeLayouts.EntryListBase* pThis, NativeLayouts.EntryListNode* _Newnode) {
        // Deletes the new node itself; the list base is left untouched.
        delete(_Newnode);
    }

    /// <summary>
    /// Each ConstructRevitProperties overload owns a newly allocated 72-byte draw context. The source context in the
    /// copying overloads is only read, never shared.
    /// </summary>
    internal static unsafe CAtRevitProperties* ConstructRevitProperties(CAtRevitProperties* pThis) {
        // The 72-byte block goes to ConstructDrawContext. If @new returns null, null is stored in
        // pThis and nothing is thrown here.
        CAtRevitDrawContext* memory = (CAtRevitDrawContext*)@new(72ul);
        bool constructed = false;
        CAtRevitDrawContext* context;
        try {
            if (memory != null) {
                context = ConstructDrawContext(memory);
                constructed = true;
            } else {
                context = null;
                constructed = true;
            }
        } finally {
            // The 72-byte block is released only when ConstructDrawContext throws. On success it becomes owned
            // through pThis.
            if (!constructed) {
                delete(memory);
            }
        }
        *(CAtRevitDrawContext**)pThis = context;
        return pThis;
    }

    [SpecialName]
    internal static unsafe CAtRevitProperties* ConstructRevitProperties(CAtRevitProperties* pThis, CAtRevitProperties* properties) {
        CAtRevitDrawContext* memory = (CAtRevitDrawContext*)@new(72ul);
        bool constructed = false;
        CAtRevitDrawContext* context;
        try {
            if (memory != null) {
                // properties is dereferenced only inside the non-null branch, so it must be valid
                // whenever @new succeeds. Its stored draw context becomes the copy source.
                CAtRevitDrawContext* source = *(CAtRevitDrawContext**)properties;
                context = ConstructDrawContext(memory, source);
                constructed = true;
            } else {
                context = null;
                constructed = true;
            }
        } finally {
            if (!constructed) {
                delete(memory);
            }
        }
        *(CAtRevitDrawContext**)pThis = context;
        return pThis;
    }

    internal static unsafe CAtRevitProperties* ConstructRevitProperties(CAtRevitProperties* pThis, CAtRevitDrawContext* drawContext) {
        CAtRevitDrawContext* memory = (CAtRevitDrawContext*)@new(72ul);
        bool constructed = false;
        CAtRevitDrawContext* context;
        try {
            if (memory != null) {
                // Takes the source draw context directly instead of reading it from another
                // properties object.
                context = ConstructDrawContext(memory, drawContext);
                constructed = true;
            } else {
                context = null;
                constructed = true;
            }
        } finally {
            if (!constructed) {
                delete(memory);
            }
        }
        *(CAtRevitDrawContext**)pThis = context;
        return pThis;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe AuthorizationViewHandle* InitAuthorizationViewHandle(AuthorizationViewHandle* pThis) {
        // This slot holds the CRevitAuthorizationViewRef object, created with a null target and
        // used through Set and Get until Free.
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeAuthorizationViewHandle(AuthorizationViewHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe AuthorizationViewHandle* SetAuthorizationView(AuthorizationViewHandle* pThis, CRevitAuthorizationViewRef t) {
        // The authorization view is kept reachable from native memory until this target is
        // replaced or the handle is freed.
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CRevitAuthorizationViewRef GetAuthorizationView(AuthorizationViewHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CRevitAuthorizationViewRef)gcHandle.Target;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe MessageDlgHandle* InitMessageDlgHandle(MessageDlgHandle* pThis) {
        // This slot holds the CRevitMessageDlgRef object; the first pointer-sized field carries
        // the handle for its whole lifetime.
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeMessageDlgHandle(MessageDlgHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe MessageDlgHandle* SetMessageDlg(MessageDlgHandle* pThis, CRevitMessageDlgRef t) {
        // The target is changed in place, so the slot keeps the same handle value.
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CRevitMessageDlgRef GetMessageDlg(MessageDlgHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CRevitMessageDlgRef)gcHandle.Target;
    }

    [SpecialName]
    internal static unsafe StringIdHandlerHandle* CopyStringIdHandlerHandle(StringIdHandlerHandle* pThis, StringIdHandlerHandle* r) {
        // The copy allocates a separate GCHandle to the same target instead of sharing r's handle,
        // so each copy is freed on its own by FreeStringIdHandlerHandle, and the target stays
        // reachable until both are freed. A null target copies as a new handle with a null target.
        IntPtr handle = new IntPtr(*(void**)r);
        GCHandle gcHandle = (GCHandle)handle;
        IntPtr copy = (IntPtr)GCHandle.Alloc(gcHandle.Target);
        *(void**)pThis = copy.ToPointer();
        return pThis;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeStringIdHandlerHandle(StringIdHandlerHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe StringIdHandlerHandle* SetStringIdHandler(StringIdHandlerHandle* pThis, IStringIdHandler t) {
        // The handler object stays reachable through this handle until it is replaced or freed.
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe IStringIdHandler GetStringIdHandler(StringIdHandlerHandle* pThis) {
        // Returns the stored IStringIdHandler, or null if none has been set; a target of another
        // type throws InvalidCastException.
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (IStringIdHandler)gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe IStringIdHandler ReadStringIdHandler(StringIdHandlerHandle* pThis) {
        // Reads the slot exactly as GetStringIdHandler does and returns the same value.
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (IStringIdHandler)gcHandle.Target;
    }

    internal static unsafe ICheckoutView* CreateCheckoutView(CRevitViewFactory* pThis) {
        return null;
    }

    internal static unsafe IUpgradeLicenseView* CreateUpgradeLicenseView(CRevitViewFactory* pThis) {
        return null;
    }

    internal static unsafe IMoveProgramView* CreateMoveProgramView(CRevitViewFactory* pThis) {
        return null;
    }

    internal static unsafe ILicenseAboutView* CreateLicenseAboutView(CRevitViewFactory* pThis) {
        return null;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ViewFactoryHandle* InitViewFactoryHandle(ViewFactoryHandle* pThis) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeViewFactoryHandle(ViewFactoryHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ViewFactoryHandle* SetViewFactory(ViewFactoryHandle* pThis, CRevitViewFactoryRef t) {
        // The factory object is kept reachable through this handle while native code holds the
        // slot.
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CRevitViewFactoryRef GetViewFactory(ViewFactoryHandle* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CRevitViewFactoryRef)gcHandle.Target;
    }

    internal static unsafe IStringLookup* GetStringLookup() {
        // Returns the pointer held in Module1.StringLookup without creating one.
        return Module1.StringLookup;
    }

    internal static unsafe CTsSecurityPresenter* zth() {
        // Builds the 152-byte presenter on the first call and caches it in Module1.jlt, and later
        // calls return the cached pointer without calling ztf. If @new returns null, jlt stays
        // null and the next call tries again.
        if (Module1.jlt == null) {
            CTsSecurityPresenter* memory = (CTsSecurityPresenter*)@new(152ul);
            bool constructed = false;
            CTsSecurityPresenter* presenter;
            try {
                if (memory != null) {
                    presenter = ztf(memory);
                    constructed = true;
                } else {
                    presenter = null;
                    constructed = true;
                }
            } finally {
                // A throw from ztf frees the raw block and leaves jlt null, so the exception
                // propagates and nothing is cached.
                if (!constructed) {
                    delete((void*)memory);
                }
            }
            Module1.jlt = presenter;
        }
        return Module1.jlt;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ztk(CTsSecurityPresenter* pThis) {
        // Yields false when affa() returns null, and true only when afeh reports exactly 1; any
        // other value counts as false.
        CTsSecurityClient* client = affa();
        return !((IntPtr)client == IntPtr.Zero) && afeh(client) == 1;
    }

    internal static unsafe int ztq(CTsSecurityPresenter* pThis) {
        // ztq, ztr, zts and ztw each cast to int the value one accessor reads from the affa()
        // object; pThis is not used.
        return (int)afee(affa());
    }

    internal static unsafe int ztr(CTsSecurityPresenter* pThis) {
        return (int)afed(affa());
    }

    internal static unsafe int zts(CTsSecurityPresenter* pThis) {
        return (int)afec(affa());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ztt(CTsSecurityPresenter* pThis) {
        return afeb(affa());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ztu(CTsSecurityPresenter* pThis) {
        return afek(affa());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ztv(CTsSecurityPresenter* pThis) {
        // Any non-zero value from afea counts as true.
        return afea(affa()) != 0;
    }

    internal static unsafe int ztw(CTsSecurityPresenter* pThis) {
        return (int)afef(affa());
    }

    internal static unsafe void zuc(CTsSecurityPresenter* pThis, int helpID) {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool zun(CTsSecurityPresenter* pThis, IRequestAuthView* pView) {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool zuo(CTsSecurityPresenter* pThis, IMapRenewalView* pView) {
        // Returns zuq's result; pView is not consulted.
        return zuq(pThis) != false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool zut(CTsSecurityPresenter* pThis) {
        return afdp(affa());
    }

    internal static unsafe void zuu(CTsSecurityPresenter* pThis, [MarshalAs(UnmanagedType.U1)] bool updateLicense) {
        // updateLicense is passed through unchanged to afdo on the affa() object.
        afdo(affa(), updateLicense);
    }

    internal static unsafe void ClearDrawProfileTable(CDrawProfileTable* table) {
        // Tables and vehicles share the DisposeDrawProfile path through a cast to CDrawProfile, so
        // both are treated as starting with a CDrawProfile layout.
        DisposeDrawProfile((CDrawProfile*)table);
    }

    internal static unsafe void DisposeRangeList(boost.RangeList* pThis) {
        DisposeRangeListCore(pThis);
    }

    internal static unsafe void aafr(std.rq* pThis) {
        // aafr, aaso and absy share this body: each hands its object to TidyString as a
        // StringHandle with the arguments true and 0.
        TidyString((StringHandle*)pThis, true, 0uL);
    }

    internal static unsafe std.fq* aagf(std.fq* pThis, std.fq* _Right) {
        // When pThis and _Right are the same object, both steps are skipped, so aagj never reads
        // from an object uhf has just processed; the result is pThis either way.
        if (pThis != _Right) {
            uhf(pThis);
            aagj(pThis, _Right);
        }
        return pThis;
    }

    internal static unsafe void FreeStdNodeBuffer(ProfileNodeHolder* pThis) {
        delete(*(void**)pThis);
    }

    internal static unsafe ProfileNodeIterator* InitStdIterator(ProfileNodeIterator* pThis, ProfileNode* _Pnode, ProfileNodeList* _Plist) {
        *(ProfileNode**)pThis = _Pnode;
        return pThis;
    }

    internal static unsafe StringIterator* InitStdStringIterator(StringIterator* pThis, StringHandle* _Parg, _Container_base0* _Pvector) {
        *(StringHandle**)pThis = _Parg;
        return pThis;
    }

    internal static unsafe ProfileNode* AllocateProfileNodes(ulong _Count, ProfileNode* hint) {
        void* memory = null;
        // A zero count yields null and skips ThrowBadAlloc.
        if (_Count != 0ul) {
            // Profile nodes are 72 bytes. 256204778801521550 × 72 = 18446744073709551600, the
            // largest multiple of 72 within a ulong, so 2 nodes request 144 bytes and no count up
            // to the bound wraps.
            if (_Count <= 256204778801521550ul) {
                memory = @new(_Count * 72ul);
            }
            if (memory == null) {
                ThrowBadAlloc();
                return null;
            }
        }
        return (ProfileNode*)memory;
    }

    internal static unsafe void DisposePathFollowForward(CCmdPathFollowForward* pThis) {
        // Forward and reverse path-follow commands both tear down through the shared
        // DisposeCmdPathFollow via a pointer cast.
        DisposeCmdPathFollow((CCmdPathFollow*)pThis);
    }

    internal static unsafe void DisposePathFollowReverse(CCmdPathFollowReverse* pThis) {
        DisposeCmdPathFollow((CCmdPathFollow*)pThis);
    }

    internal static unsafe void DisposeRegenerate(CCmdRegenerate* pThis) {
        // Regenerate has no teardown of its own here and relies on the director base.
        DisposeDirectorBase((CTsDirectorBase*)pThis);
    }

    internal static unsafe void ReleaseStdIterator(StdIterator* pThis) {
        DisposeStdIterator(pThis);
    }

    internal static unsafe void aaso(std.sq* pThis) {
        TidyString((StringHandle*)pThis, true, 0uL);
    }

    internal static unsafe void FreeStdHeader(ListNodeHolder* pThis) {
        delete(*(void**)pThis);
    }

    internal static unsafe SharedEntryRef* CopyStdPointer(SharedEntryPointer* pThis, SharedEntryRef* result) {
        *(long*)result = *(long*)pThis;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aasw(Blob8_38* pThis, Blob8_38* _Right) {
        // Like zgl, only the leading eight bytes take part in the comparison.
        return *(long*)pThis == *(long*)_Right;
    }

    internal static unsafe void FreeStdSingleNodeHeader(ListNodeHolder* pThis, ListNode* _Pnode) {
        delete(_Pnode);
    }

    internal static unsafe ListNodeIterator* InitStdNodeIterator(ListNodeIterator* pThis, ListNode* _Pnode, NodeList* _Plist) {
        *(ListNode**)pThis = _Pnode;
        return pThis;
    }

    /// <summary>
    /// Uses the same 72-byte size and count bound as AllocateProfileNodes, and a zero count returns
    /// null.
    /// </summary>
    internal static unsafe ListNode* AllocateListNodes(ulong _Count, ListNode* hint) {
        void* memory = null;
        if (_Count != 0ul) {
            if (_Count <= 256204778801521550ul) {
                memory = @new(_Count * 72ul);
            }
            if (memory == null) {
                ThrowBadAlloc();
                return null;
            }
        }
        return (ListNode*)memory;
    }

    internal static unsafe std.td* aatq(std.td* pThis, std.td* _Right) {
        return _Right;
    }

    internal static unsafe void ClearDrawProfileVehicle(CDrawProfileVehicle* vehicle) {
        DisposeDrawProfile((CDrawProfile*)vehicle);
    }

    /// <summary>
    /// Follow-up steps run only when TryRemoveDrawProfile returns 0. The status is returned unchanged either way,
    /// so callers can see a non-zero result.
    /// </summary>
    internal static unsafe int TryRemoveDrawProfileTable(CDrawProfileTable* table) {
        // For example, a status of 0 runs both removal steps and returns 0, while a status of 3
        // runs neither and returns 3.
        int status = TryRemoveDrawProfile((CDrawProfile*)table);
        if (status == 0) {
            RemoveDrawProfileElements((CDrawProfile*)table);
            RemoveDrawProfileTableRows(table);
        }
        return status;
    }

    /// <summary>
    /// This is the same rule as for tables, but without the table-specific RemoveDrawProfileTableRows step.
    /// </summary>
    internal static unsafe int TryRemoveDrawProfileVehicle(CDrawProfileVehicle* vehicle) {
        int status = TryRemoveDrawProfile((CDrawProfile*)vehicle);
        if (status == 0) {
            RemoveDrawProfileElements((CDrawProfile*)vehicle);
        }
        return status;
    }

    internal static unsafe TreeCursor* CopyStdIterator(TreeBase* pThis, TreeCursor* result) {
        *(long*)result = *(long*)pThis;
        return result;
    }

    internal static unsafe void absy(std.tq* pThis) {
        TidyString((StringHandle*)pThis, true, 0uL);
    }

    internal static unsafe void FreeStdBuffer(TreeNodeHolder* pThis) {
        delete(*(void**)pThis);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool abtd(Blob8_39* pThis, Blob8_39* _Right) {
        // Equality again depends only on the first eight bytes of each blob.
        return *(long*)pThis == *(long*)_Right;
    }

    internal static unsafe void FreeStdTreeNode(TreeNodeHolder* pThis, TreeNode* _Pnode) {
        delete(_Pnode);
    }

    internal static unsafe TreeNodeIterator* InitStdTreeIterator(TreeNodeIterator* pThis, TreeNode* _Pnode, TreeNodeList* _Plist) {
        *(TreeNode**)pThis = _Pnode;
        return pThis;
    }

    /// <summary>
    /// Uses the same 72-byte size and bound as the profile and list allocators.
    /// </summary>
    internal static unsafe TreeNode* AllocateTreeNodes(ulong _Count, TreeNode* hint) {
        void* memory = null;
        if (_Count != 0ul) {
            if (_Count <= 256204778801521550ul) {
                memory = @new(_Count * 72ul);
            }
            if (memory == null) {
                ThrowBadAlloc();
                return null;
            }
        }
        return (TreeNode*)memory;
    }

    internal static unsafe CAsmUnitData* acaw(CAsmUnitData* _First, CAsmUnitData* _Last, CAsmUnitData* _Dest, std.mz* _Al) {
        // The default tag carries no data; its type only picks the acax overload for non-scalar
        // element pointers.
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return acax(_First, _Last, _Dest, _Al, category);
    }

    internal static unsafe void SetDatabasePath(CAtRevitGuiPresenter* pThis, StringHandle* dbPath) {
        // Each presenter method reads the presenter's first eight bytes as a long and passes it
        // with the other arguments unchanged, so every result comes straight from the matching
        // Presenter call.
        SetPresenterDatabasePath(*(long*)pThis, dbPath);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasDatabaseConnection(CAtRevitGuiPresenter* pThis) {
        return PresenterHasDatabaseConnection(*(long*)pThis);
    }

    internal static unsafe void SetDatabasePassword(CAtRevitGuiPresenter* pThis, StringHandle* dbPass) {
        SetPresenterDatabasePassword(*(long*)pThis, dbPass);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LoadVehicleAssembly(CAtRevitGuiPresenter* pThis, StringHandle* vehicle, StringHandle* library, CAssembly* vehicleData) {
        return LoadPresenterVehicleAssembly(*(long*)pThis, vehicle, library, vehicleData);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LoadAssemblyUnitDetails(CAtRevitGuiPresenter* pThis, StringHandle* vehicle, StringHandle* library, int* unitIndex, CAsmUnitDrawDetails* unitData) {
        return LoadPresenterAssemblyUnitDetails(*(long*)pThis, vehicle, library, unitIndex, unitData);
    }

    internal static unsafe MapCursor* CopyStdMapIterator(MapTree* pThis, MapCursor* result) {
        *(long*)result = *(long*)pThis;
        return result;
    }

    internal static unsafe void FreeStdSetBuffer(MapNodeHolder* pThis) {
        delete(*(void**)pThis);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool acrm(Blob8_35* pThis, Blob8_35* _Right) {
        return *(long*)pThis == *(long*)_Right;
    }

    internal static unsafe MapNodeIterator* InitStdSetIterator(MapNodeIterator* pThis, MapNode* _Pnode, MapNodeList* _Plist) {
        *(MapNode**)pThis = _Pnode;
        return pThis;
    }

    /// <summary>
    /// Map nodes are 40 bytes with the same bound as AllocateEntryNodes, so 4 nodes request 160
    /// bytes and a zero count returns null.
    /// </summary>
    internal static unsafe MapNode* AllocateMapNodes(ulong _Count, MapNode* hint) {
        void* memory = null;
        if (_Count != 0ul) {
            if (_Count <= 461168601842738790ul) {
                memory = @new(_Count * 40ul);
            }
            if (memory == null) {
                ThrowBadAlloc();
                return null;
            }
        }
        return (MapNode*)memory;
    }
}
