/*
 * Bridges raw native memory and managed Revit objects: most members read or write one 8-byte slot
 * behind a pointer, holding either a native address or a GCHandle that keeps a managed object
 * reachable from native code. The GCHandle helpers come in Init, Set, Get and Free groups for each
 * handle kind. A slot must hold a live handle before Set or Get is used on it, and Free zeroes the
 * slot after releasing the handle. Native objects are created with one shared pattern: allocate a
 * fixed-size block with @new, run a constructor inside try/finally, and free the raw block only if
 * that constructor throws. The remaining members forward license queries, draw-profile teardown,
 * JSON reads and presenter calls to other Module1 members, and register cleanup routines with
 * _atexit_m.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Replaces the properties object whose address is stored in the first eight bytes of the app.
    /// The old object is destroyed and freed only after the new one is built, so it can be the
    /// source of the copy, and a throwing copy leaves the app pointing at it.
    /// </summary>
    internal static unsafe void SetRevitProperties(CAtRevitApp* app, CAtRevitProperties* properties)
    {
        // The app's first slot is read here and written again only at the end. Until then, the old
        // object stays reachable through the app whatever happens in between.
        CAtRevitProperties* current = (CAtRevitProperties*)(*(long*)app);
        // The new properties block is 8 bytes: one pointer-sized slot that ConstructRevitProperties
        // fills with a draw context address.
        CAtRevitProperties* memory = (CAtRevitProperties*)@new(8uL);
        // This flag stays false only if ConstructRevitProperties throws. The finally block then frees
        // the raw block, so a failed construction does not leak it.
        bool constructed = false;
        CAtRevitProperties* created;
        try
        {
            if (memory != null)
            {
                // The two-pointer overload of ConstructRevitProperties allocates its own 72-byte
                // draw context and copy-constructs it from the one held by properties. The 8-byte
                // block here therefore holds only that pointer.
                created = ConstructRevitProperties(memory, properties);
                constructed = true;
            }
            else
            {
                // If allocation returned null, no constructor runs and the app slot is set to
                // null, not left pointing at the old object, which is freed below.
                created = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 8uL);
            }
        }
        // An app whose slot is still zero has nothing to dispose, so only the new pointer is
        // stored. Otherwise the old object is disposed and then released with the same 8-byte size
        // it was allocated with.
        if (current != null)
        {
            DisposeRevitProperties(current);
            delete(current, 8uL);
        }
        *(long*)app = (long)created;
    }

    /// <summary>
    /// Only the sender reaches OnDocumentEvent. The change details in pArgs are not read, and
    /// unlike the opened and created handlers, PrepareDocument is not run first.
    /// </summary>
    internal static void OnDocumentChanged(object pObj, Autodesk.Revit.DB.Events.DocumentChangedEventArgs pArgs)
    {
        Module1.OnDocumentEvent(pObj);
    }

    internal static void OnDocumentOpened(object pObj, Autodesk.Revit.DB.Events.DocumentOpenedEventArgs pArgs)
    {
        // Opened and created documents run PrepareDocument before OnDocumentEvent; a plain change runs only OnDocumentEvent. Keep
        // this order if the handlers are merged.
        Module1.PrepareDocument();
        Module1.OnDocumentEvent(pObj);
    }

    internal static void OnDocumentCreated(object pObj, Autodesk.Revit.DB.Events.DocumentCreatedEventArgs pArgs)
    {
        // PrepareDocument runs before OnDocumentEvent, in the same order as in OnDocumentOpened.
        Module1.PrepareDocument();
        Module1.OnDocumentEvent(pObj);
    }

    /// <summary>
    /// The slot is turned back into a GCHandle and retargeted. The slot must already hold a live
    /// handle, because converting a zero IntPtr to GCHandle throws InvalidOperationException. The
    /// holder pointer is returned unchanged so calls can be chained.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe UiDocumentHandle* SetUiDocument(UiDocumentHandle* holder, Autodesk.Revit.UI.UIDocument document)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        // Setting Target through this local GCHandle changes the handle's table entry itself.
        // Every later read of the same slot therefore sees the new document.
        handle.Target = document;
        return holder;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ApplicationHandle* SetApplication(ApplicationHandle* holder, Autodesk.Revit.ApplicationServices.Application application)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        // Same retargeting as SetUiDocument: the slot keeps the same handle value, and only the
        // object it refers to changes.
        handle.Target = application;
        return holder;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe DocumentHandle* SetDocument(DocumentHandle* holder, Autodesk.Revit.DB.Document document)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        handle.Target = document;
        return holder;
    }

    /// <summary>
    /// The cast throws InvalidCastException if the handle currently refers to an object of another
    /// type. A handle that was initialized but never set returns null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Cysarex.CSplashScreenInferace GetSplashScreen(SplashScreenHandle* holder)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        return (Cysarex.CSplashScreenInferace)handle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe SplashScreenHandle* SetSplashScreen(SplashScreenHandle* holder, Cysarex.CSplashScreenInferace screen)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        handle.Target = screen;
        return holder;
    }

    /// <summary>
    /// After Free, the slot is zeroed, so a later Get or Set on it throws instead of using a
    /// released handle. Calling Free twice on the same slot hits the zero value and throws as well.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeSplashScreenHandle(SplashScreenHandle* holder)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        handle.Free();
        *(long*)holder = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe SplashScreenHandle* InitSplashScreenHandle(SplashScreenHandle* holder)
    {
        // GCHandle.Alloc(null) makes a normal handle with no target yet, which a Set call fills
        // later. Init overwrites the slot without looking at its old value, so it belongs on a
        // slot that holds no live handle.
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(long*)holder = (long)value;
        return holder;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeGcHandle(GcHandleWrapper* holder)
    {
        // Releases the handle kind also used by GetTransaction and SetTransaction. The slot is
        // cleared afterwards, as with the other Free routines.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        handle.Free();
        *(long*)holder = 0L;
    }

    /// <summary>
    /// The app is disposed and then released with its 64-byte size. A zero slot does nothing. The
    /// slot itself is not cleared here, which is why TransferOwnership zeroes its source before a
    /// second destroy could reach the same pointer.
    /// </summary>
    internal static unsafe void DestroyRevitAppPointer(NativeLayouts.RevitAppPointer* buffer)
    {
        CAtRevitApp* app = (CAtRevitApp*)(*(long*)buffer);
        if (app != null)
        {
            DisposeRevitApp(app);
            delete(app, 64uL);
        }
    }

    internal static unsafe void FreeDirectoryNodeHolder(NativeLayouts.DirectoryNodeHolder* buffer)
    {
        // Releases exactly one 72-byte node, the one whose address is stored in the holder's slot.
        DeallocateNodes((void*)(*(long*)buffer), 1uL, 72uL);
    }

    /// <summary>
    /// Moves the pointer and zeroes the source, so only the target owns it afterwards. This keeps
    /// DestroyRevitAppPointer on the source from freeing it a second time.
    /// </summary>
    internal static unsafe NativeLayouts.nv* TransferOwnership(NativeLayouts.RevitAppPointer* source, NativeLayouts.nv* target)
    {
        *(long*)target = *(long*)source;
        *(long*)source = 0L;
        return target;
    }

    internal static unsafe void DestroyRevitDoc(CAtRevitDoc* doc)
    {
        // Releases the 16-byte block addressed by the slot. No dispose routine runs first, unlike
        // DestroyRevitAppPointer.
        delete((void*)(*(long*)doc), 16uL);
    }

    internal static unsafe void FreeEntryNodeHolder(NativeLayouts.EntryNodeHolder* buffer)
    {
        DeallocateNodes((void*)(*(long*)buffer), 1uL, 40uL);
    }

    /// <summary>
    /// The iterator is built from the list's first slot, copied as a raw 8-byte value. Both objects
    /// then refer to the same memory, and neither owns it.
    /// </summary>
    internal static unsafe NativeLayouts.EntryListIterator* GetEntryListBegin(NativeLayouts.EntryListBase* source, NativeLayouts.EntryListIterator* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Stores the address of value itself, not the int it points to. The iterator is valid only
    /// while that int stays in place.
    /// </summary>
    internal static unsafe NativeLayouts.EntryListConstIterator* InitEntryListIterator(NativeLayouts.EntryListConstIterator* holder, int* value)
    {
        *(long*)holder = (long)value;
        return holder;
    }

    /// <summary>
    /// Builds a properties object around a fresh, default-constructed 72-byte draw context. If
    /// allocation returns null, the properties slot is set to zero and no constructor runs.
    /// </summary>
    internal static unsafe CAtRevitProperties* ConstructRevitProperties(CAtRevitProperties* properties)
    {
        CAtRevitDrawContext* memory = (CAtRevitDrawContext*)@new(72uL);
        // Same guard as in SetRevitProperties: the raw block is freed only when construction
        // throws.
        bool constructed = false;
        CAtRevitDrawContext* context;
        try
        {
            if (memory != null)
            {
                context = ConstructDrawContext(memory);
                constructed = true;
            }
            else
            {
                context = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 72uL);
            }
        }
        *(long*)properties = (long)context;
        return properties;
    }

    /// <summary>
    /// Copy form used by SetRevitProperties. The new properties object gets its own 72-byte draw
    /// context, copy-constructed from other's context, so the two objects never share a draw
    /// context pointer.
    /// </summary>
    internal static unsafe CAtRevitProperties* ConstructRevitProperties(CAtRevitProperties* properties, CAtRevitProperties* other)
    {
        CAtRevitDrawContext* memory = (CAtRevitDrawContext*)@new(72uL);
        bool constructed = false;
        CAtRevitDrawContext* context;
        try
        {
            if (memory != null)
            {
                // other's single slot holds its draw context address. This is the same layout
                // every ConstructRevitProperties overload writes into properties.
                CAtRevitDrawContext* drawContext = (CAtRevitDrawContext*)(*(long*)other);
                context = ConstructDrawContext(memory, drawContext);
                constructed = true;
            }
            else
            {
                context = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 72uL);
            }
        }
        *(long*)properties = (long)context;
        return properties;
    }

    /// <summary>
    /// Same as the overload above, but takes the source draw context directly instead of reading
    /// it out of a properties slot.
    /// </summary>
    internal static unsafe CAtRevitProperties* ConstructRevitProperties(CAtRevitProperties* properties, CAtRevitDrawContext* drawContext)
    {
        CAtRevitDrawContext* memory = (CAtRevitDrawContext*)@new(72uL);
        bool constructed = false;
        CAtRevitDrawContext* context;
        try
        {
            if (memory != null)
            {
                context = ConstructDrawContext(memory, drawContext);
                constructed = true;
            }
            else
            {
                context = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 72uL);
            }
        }
        *(long*)properties = (long)context;
        return properties;
    }

    /// <summary>
    /// Same pattern as GetSplashScreen: reads the handle in the slot and casts its target. Null
    /// comes back if no view has been set yet.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Cysarex.Security.CRevitAuthorizationViewRef GetAuthorizationView(AuthorizationViewHandle* holder)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        return (Cysarex.Security.CRevitAuthorizationViewRef)handle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe AuthorizationViewHandle* SetAuthorizationView(AuthorizationViewHandle* holder, Cysarex.Security.CRevitAuthorizationViewRef view)
    {
        // The slot keeps its handle. Only the authorization view it refers to is replaced.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        handle.Target = view;
        return holder;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeAuthorizationViewHandle(AuthorizationViewHandle* holder)
    {
        // Releases the authorization view handle and zeroes the slot, so a later Get on this slot
        // throws instead of using a freed handle.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        handle.Free();
        *(long*)holder = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe AuthorizationViewHandle* InitAuthorizationViewHandle(AuthorizationViewHandle* holder)
    {
        // Starts the authorization view slot with an empty handle, ready for SetAuthorizationView.
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(long*)holder = (long)value;
        return holder;
    }

    [SecuritySafeCritical]
    internal static unsafe Cysarex.Security.CRevitMessageDlgRef GetMessageDlg(MessageDlgHandle* holder)
    {
        // Returns null for a handle that was initialized but never set, and throws
        // InvalidCastException if the target has another type.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        return (Cysarex.Security.CRevitMessageDlgRef)handle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe MessageDlgHandle* SetMessageDlg(MessageDlgHandle* holder, Cysarex.Security.CRevitMessageDlgRef dialog)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        handle.Target = dialog;
        return holder;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeMessageDlgHandle(MessageDlgHandle* holder)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        // Same release-and-zero sequence as the other Free routines, here for the message dialog
        // slot.
        handle.Free();
        *(long*)holder = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe MessageDlgHandle* InitMessageDlgHandle(MessageDlgHandle* holder)
    {
        // Creates the empty handle that SetMessageDlg later retargets.
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(long*)holder = (long)value;
        return holder;
    }

    [SecuritySafeCritical]
    internal static unsafe Cysarex.Security.IStringIdHandler GetStringIdHandler(StringIdHandlerHandle* holder)
    {
        // GetStringIdHandler and ReadStringIdHandler do the same read and cast, so either can be
        // used on a slot filled by SetStringIdHandler.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        return (Cysarex.Security.IStringIdHandler)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe StringIdHandlerHandle* SetStringIdHandler(StringIdHandlerHandle* holder, Cysarex.Security.IStringIdHandler handler)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        handle.Target = handler;
        return holder;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeStringIdHandlerHandle(StringIdHandlerHandle* holder)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        handle.Free();
        *(long*)holder = 0L;
    }

    internal static unsafe StringIdHandlerHandle* CopyStringIdHandlerHandle(StringIdHandlerHandle* holder, StringIdHandlerHandle* other)
    {
        // Reads the target of other's handle so the copy can refer to the same object.
        GCHandle source = (GCHandle)new IntPtr(*(long*)other);
        // A new, separate handle is allocated instead of copying other's handle value. The two
        // slots can then be freed independently. For example, freeing other later still leaves
        // holder's handle live, still pointing at the same handler.
        IntPtr value = (IntPtr)GCHandle.Alloc(source.Target);
        *(long*)holder = (long)value;
        return holder;
    }

    [SecuritySafeCritical]
    internal static unsafe Cysarex.Security.IStringIdHandler ReadStringIdHandler(StringIdHandlerHandle* holder)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        return (Cysarex.Security.IStringIdHandler)handle.Target;
    }

    internal static unsafe Cysarex.Security.ICheckoutView* CreateCheckoutView(Cysarex.Security.CRevitViewFactory* factory)
    {
        return null;
    }

    internal static unsafe Cysarex.Security.IUpgradeLicenseView* CreateUpgradeLicenseView(Cysarex.Security.CRevitViewFactory* factory)
    {
        return null;
    }

    internal static unsafe Cysarex.Security.IMoveProgramView* CreateMoveProgramView(Cysarex.Security.CRevitViewFactory* factory)
    {
        return null;
    }

    internal static unsafe Cysarex.Security.ILicenseAboutView* CreateLicenseAboutView(Cysarex.Security.CRevitViewFactory* factory)
    {
        return null;
    }

    [SecuritySafeCritical]
    internal static unsafe Cysarex.Security.CRevitViewFactoryRef GetViewFactory(ViewFactoryHandle* holder)
    {
        // Same read-and-cast as the other Get routines, for the view factory slot.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        return (Cysarex.Security.CRevitViewFactoryRef)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ViewFactoryHandle* SetViewFactory(ViewFactoryHandle* holder, Cysarex.Security.CRevitViewFactoryRef factory)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        // Only the handle's target changes here. A slot that was never initialized holds zero, and
        // the conversion above would throw on it.
        handle.Target = factory;
        return holder;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeViewFactoryHandle(ViewFactoryHandle* holder)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        handle.Free();
        *(long*)holder = 0L;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ViewFactoryHandle* InitViewFactoryHandle(ViewFactoryHandle* holder)
    {
        // Allocates the empty handle that SetViewFactory later fills.
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(long*)holder = (long)value;
        return holder;
    }

    internal static unsafe Cysarex.Security.IStringLookup* GetStringLookup()
    {
        // Returns the static StringLookup pointer as it stands. Nothing is allocated or checked
        // here.
        return Module1.StringLookup;
    }

    internal static unsafe CTsSecurityPresenter* GetSecurityPresenter()
    {
        // The presenter is created on first use and cached in Module1.hsp. Every later call
        // returns the same pointer without allocating again.
        if (Module1.hsp == null)
        {
            // The presenter block is 152 bytes. The same size is passed to delete if construction
            // throws, so both must change together.
            CTsSecurityPresenter* memory = (CTsSecurityPresenter*)@new(152uL);
            bool constructed = false;
            CTsSecurityPresenter* presenter;
            try
            {
                if (memory != null)
                {
                    // wke receives the raw block, and what it returns is what gets cached in hsp.
                    presenter = wke(memory);
                    constructed = true;
                }
                else
                {
                    presenter = null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory, 152uL);
                }
            }
            // If @new returned null, hsp stays null. The next call then tries to allocate again
            // instead of returning a cached failure.
            Module1.hsp = presenter;
        }
        return Module1.hsp;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLicenseValid(CTsSecurityPresenter* presenter)
    {
        // The presenter argument is not used. Every license query in this group reads its state
        // from the pointer that abvh returns.
        CTsSecurityClient* client = Module1.abvh();
        // A null client gives false. Otherwise only an abuo result of exactly 1 counts as valid,
        // so 0 or 2 both give false.
        return client != null && Module1.abuo(client) == 1;
    }

    internal static unsafe int GetLicenseType(CTsSecurityPresenter* presenter)
    {
        // Like the rest of this group, this query ignores presenter and passes abvh's result on
        // without the null test that IsLicenseValid makes.
        return (int)Module1.abul(Module1.abvh());
    }

    internal static unsafe int GetLicenseStatus(CTsSecurityPresenter* presenter)
    {
        return (int)Module1.abuk(Module1.abvh());
    }

    internal static unsafe int GetLicenseCount(CTsSecurityPresenter* presenter)
    {
        return Module1.abuj(Module1.abvh());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasFeature(CTsSecurityPresenter* presenter)
    {
        return Module1.abui(Module1.abvh());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTrialActive(CTsSecurityPresenter* presenter)
    {
        return Module1.abur(Module1.abvh());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNetworkLicense(CTsSecurityPresenter* presenter)
    {
        // Any non-zero value from abuh counts as true. For example, 1 and 2 both give true, and
        // only 0 gives false.
        return Module1.abuh(Module1.abvh()) != 0;
    }

    internal static unsafe int GetExpiryDays(CTsSecurityPresenter* presenter)
    {
        return Module1.abum(Module1.abvh());
    }

    internal static unsafe void SetHelpId(CTsSecurityPresenter* presenter, int helpID)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShowRequestAuthView(CTsSecurityPresenter* presenter, Cysarex.Security.IRequestAuthView* pView)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShowMapRenewalView(CTsSecurityPresenter* presenter, Cysarex.Security.IMapRenewalView* pView)
    {
        // pView is not passed on. Only presenter goes to wlp, and its result is returned
        // unchanged.
        return Module1.wlp(presenter);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRenewalRequired(CTsSecurityPresenter* presenter)
    {
        return Module1.abtw(Module1.abvh());
    }

    internal static unsafe void SetUpdateLicense(CTsSecurityPresenter* presenter, [MarshalAs(UnmanagedType.U1)] bool updateLicense)
    {
        // The flag is forwarded as given. The presenter argument is not used, as in the other
        // queries.
        Module1.abtv(Module1.abvh(), updateLicense);
    }

    internal static void ResetState()
    {
    }

    internal static unsafe void ClearDrawProfileTable(CDrawProfileTable* table)
    {
        // The table is cast to its CDrawProfile base pointer, so the same DisposeDrawProfile
        // routine serves tables and vehicles alike.
        Module1.DisposeDrawProfile((CDrawProfile*)table);
    }

    internal static unsafe void DisposeRangeList(boost.RangeList* list)
    {
        Module1.DisposeRangeListCore(list);
    }

    internal static unsafe NativeLayouts.py* CopyPwPointer(NativeLayouts.pw* source, NativeLayouts.py* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe void ReleaseGrBuffer(NativeLayouts.TStringVector* list)
    {
        Module1.DisposeGrBuffer(list);
    }

    internal static unsafe void FreeStdNodeBuffer(ProfileNodeHolder* buffer)
    {
        DeallocateNodes((void*)(*(long*)buffer), 1uL, 72uL);
    }

    internal static unsafe void DisposePathFollowForward(CCmdPathFollowForward* command)
    {
        // The forward and reverse commands both end in DisposeCmdPathFollow through a base-pointer
        // cast.
        Module1.DisposeCmdPathFollow((CCmdPathFollow*)command);
    }

    internal static unsafe void DisposePathFollowReverse(CCmdPathFollowReverse* command)
    {
        Module1.DisposeCmdPathFollow((CCmdPathFollow*)command);
    }

    internal static unsafe void DisposeRegenerate(CCmdRegenerate* command)
    {
        // The regenerate command is disposed through its CTsDirectorBase base.
        Module1.DisposeDirectorBase((CTsDirectorBase*)command);
    }

    internal static unsafe void ReleaseStdIterator(StdIterator* iterator)
    {
        Module1.DisposeStdIterator(iterator);
    }

    internal static unsafe void FreeStdHeader(ListNodeHolder* buffer)
    {
        DeallocateNodes((void*)(*(long*)buffer), 1uL, 72uL);
    }

    /// <summary>
    /// Only node is released. The buffer argument is not read.
    /// </summary>
    internal static unsafe void FreeStdSingleNodeHeader(ListNodeHolder* buffer, ListNode* node)
    {
        DeallocateNodes(node, 1uL, 72uL);
    }

    internal static unsafe SharedEntryRef* CopyStdPointer(SharedEntryPointer* source, SharedEntryRef* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe StringIterator* InitStdStringIterator(StringIterator* holder, StringHandle* value)
    {
        *(long*)holder = (long)value;
        return holder;
    }

    internal static unsafe void ClearDrawProfileVehicle(CDrawProfileVehicle* vehicle)
    {
        Module1.DisposeDrawProfile((CDrawProfile*)vehicle);
    }

    /// <summary>
    /// Returns the count from TryRemoveDrawProfile. Only when it reaches zero is the table torn down by RemoveDrawProfileElements and then
    /// RemoveDrawProfileTableRows. Any non-zero count leaves the object alive, so callers must not touch it after a zero
    /// result.
    /// </summary>
    internal static unsafe int TryRemoveDrawProfileTable(CDrawProfileTable* table)
    {
        // For example, a count of 2 returns 2 and removes nothing. A count of 0 removes the
        // elements before the rows, then returns 0.
        int count = Module1.TryRemoveDrawProfile((CDrawProfile*)table);
        if (count == 0)
        {
            Module1.RemoveDrawProfileElements((CDrawProfile*)table);
            Module1.RemoveDrawProfileTableRows(table);
        }
        return count;
    }

    /// <summary>
    /// Like TryRemoveDrawProfileTable, but at zero only RemoveDrawProfileElements runs. No RemoveDrawProfileTableRows step is taken for vehicles.
    /// </summary>
    internal static unsafe int TryRemoveDrawProfileVehicle(CDrawProfileVehicle* vehicle)
    {
        int count = Module1.TryRemoveDrawProfile((CDrawProfile*)vehicle);
        if (count == 0)
        {
            Module1.RemoveDrawProfileElements((CDrawProfile*)vehicle);
        }
        return count;
    }

    internal static unsafe TreeCursor* CopyStdIterator(TreeBase* source, TreeCursor* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe void FreeStdBuffer(TreeNodeHolder* buffer)
    {
        DeallocateNodes((void*)(*(long*)buffer), 1uL, 72uL);
    }

    internal static unsafe NativeLayouts.ri* CopyKwPointer(NativeLayouts.NativeBlock14* source, NativeLayouts.ri* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe NativeLayouts.rj* CopyJaPointer(NativeLayouts.NativeBlock17* source, NativeLayouts.rj* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe void SetDatabasePath(AtRevitGuiNative.CAtRevitGuiPresenter* presenter, StringHandle* dbPath)
    {
        // The presenter's first slot is read as a raw address and passed on as a long, together
        // with the unchanged path handle.
        SetPresenterDatabasePath(*(long*)presenter, dbPath);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasDatabaseConnection(AtRevitGuiNative.CAtRevitGuiPresenter* presenter)
    {
        // Answers through PresenterHasDatabaseConnection, using the same address read from the
        // presenter's first slot.
        return PresenterHasDatabaseConnection(*(long*)presenter);
    }

    internal static unsafe void SetDatabasePassword(AtRevitGuiNative.CAtRevitGuiPresenter* presenter, StringHandle* dbPass)
    {
        SetPresenterDatabasePassword(*(long*)presenter, dbPass);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LoadVehicleAssembly(AtRevitGuiNative.CAtRevitGuiPresenter* presenter, StringHandle* vehicle, StringHandle* library, Cysarex.Engine.CAssembly* vehicleData)
    {
        // The boolean result of LoadPresenterVehicleAssembly is returned as is. vehicleData is
        // handed on for that call to fill.
        return LoadPresenterVehicleAssembly(*(long*)presenter, vehicle, library, vehicleData);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LoadAssemblyUnitDetails(AtRevitGuiNative.CAtRevitGuiPresenter* presenter, StringHandle* vehicle, StringHandle* library, int* unitIndex, Cysarex.Vehicle.CAsmUnitDrawDetails* unitData)
    {
        // unitIndex is passed by pointer, so the callee reads the index through it. unitData is
        // handed on for that call to fill.
        return LoadPresenterAssemblyUnitDetails(*(long*)presenter, vehicle, library, unitIndex, unitData);
    }

    internal static unsafe MapCursor* CopyStdMapIterator(MapTree* source, MapCursor* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe void FreeStdSetBuffer(MapNodeHolder* buffer)
    {
        // Releases one 40-byte node, the one addressed by the holder's slot.
        DeallocateNodes((void*)(*(long*)buffer), 1uL, 40uL);
    }

    [SecuritySafeCritical]
    internal static unsafe AtRevitGuiWrapper.CAtRevitGuiViewRef GetViewRef(ViewRefHandle* holder)
    {
        // Reads the view reference held by the handle in the slot. Null comes back if SetViewRef
        // was never called on it.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        return (AtRevitGuiWrapper.CAtRevitGuiViewRef)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ViewRefHandle* SetViewRef(ViewRefHandle* holder, AtRevitGuiWrapper.CAtRevitGuiViewRef view)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        handle.Target = view;
        return holder;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeViewRef(ViewRefHandle* holder)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        // Releases the view reference handle and zeroes the slot. AllocViewRef is the matching
        // routine that creates it.
        handle.Free();
        *(long*)holder = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ViewRefHandle* AllocViewRef(ViewRefHandle* holder)
    {
        // Starts the slot with an empty handle, so GetViewRef returns null until SetViewRef is
        // called.
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(long*)holder = (long)value;
        return holder;
    }

    [SecuritySafeCritical]
    internal static unsafe Autodesk.Revit.DB.Transaction GetTransaction(GcHandleWrapper* holder)
    {
        // Uses the same GcHandleWrapper slot that FreeGcHandle releases. A transaction set here
        // stays reachable until that call.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        return (Autodesk.Revit.DB.Transaction)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe GcHandleWrapper* SetTransaction(GcHandleWrapper* holder, Autodesk.Revit.DB.Transaction transaction)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        handle.Target = transaction;
        return holder;
    }

    internal static unsafe CDirectorPathFollowForward* CreatePathFollowForward()
    {
        // The block is 56 bytes. A null result means the allocation failed, and callers must check
        // for it before use.
        CDirectorPathFollowForward* memory = (CDirectorPathFollowForward*)@new(56uL);
        bool constructed = false;
        CDirectorPathFollowForward* director;
        try
        {
            if (memory != null)
            {
                director = ConstructPathFollowForward(memory);
                constructed = true;
            }
            else
            {
                director = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 56uL);
            }
        }
        return director;
    }

    internal static unsafe CDirectorPathFollowReverse* CreatePathFollowReverse()
    {
        // The reverse director takes 64 bytes, eight more than the forward one. The delete below
        // must use the same size.
        CDirectorPathFollowReverse* memory = (CDirectorPathFollowReverse*)@new(64uL);
        bool constructed = false;
        CDirectorPathFollowReverse* director;
        try
        {
            if (memory != null)
            {
                director = ConstructPathFollowReverse(memory);
                constructed = true;
            }
            else
            {
                director = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 64uL);
            }
        }
        return director;
    }

    internal static unsafe CCmdInsertProfile* CreateInsertProfile()
    {
        // The insert-profile command block is 184 bytes. A throwing ConstructInsertProfile frees
        // it here, and null is returned if allocation fails.
        CCmdInsertProfile* memory = (CCmdInsertProfile*)@new(184uL);
        bool constructed = false;
        CCmdInsertProfile* command;
        try
        {
            if (memory != null)
            {
                command = ConstructInsertProfile(memory);
                constructed = true;
            }
            else
            {
                command = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 184uL);
            }
        }
        return command;
    }

    internal static unsafe CCmdRegenerate* CreateRegenerate()
    {
        // Same 56-byte size as the forward director. The allocate, construct and free-on-throw
        // sequence is the same as in the other factories.
        CCmdRegenerate* memory = (CCmdRegenerate*)@new(56uL);
        bool constructed = false;
        CCmdRegenerate* command;
        try
        {
            if (memory != null)
            {
                command = ConstructRegenerate(memory);
                constructed = true;
            }
            else
            {
                command = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 56uL);
            }
        }
        return command;
    }

    /// <summary>
    /// Registers CleanupDraw to run at process exit. Calling this more than once registers it more than
    /// once.
    /// </summary>
    internal static unsafe void RegisterDrawCleanup()
    {
        _atexit_m(&CleanupDraw);
    }

    /// <summary>
    /// The lock functions are fixed stubs: status, owner and request results are always 0, and
    /// IsDocumentLocked always returns true, so locking never blocks a caller.
    /// </summary>
    internal static unsafe int GetLockState(CGrRevitLockDoc* lockDoc)
    {
        return 0;
    }

    internal static unsafe int GetLockOwner(CGrRevitLockDoc* lockDoc)
    {
        return 0;
    }

    internal static unsafe int LockDocument(CGrRevitLockDoc* lockDoc, [MarshalAs(UnmanagedType.U1)] bool forceLock)
    {
        return 0;
    }

    internal static unsafe int UnlockDocument(CGrRevitLockDoc* lockDoc, [MarshalAs(UnmanagedType.U1)] bool forceUnlock)
    {
        return 0;
    }

    internal static unsafe int GetLockStatus(CGrRevitLockDoc* lockDoc)
    {
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDocumentLocked(CGrRevitLockDoc* lockDoc)
    {
        return true;
    }

    internal static unsafe void RegisterGrCleanup()
    {
        // Registers CleanupGr with _atexit_m. As with RegisterDrawCleanup, each call adds another
        // registration.
        _atexit_m(&CleanupGr);
    }

    internal static unsafe void DisposeRevitEvent(CTsRevitEvent* revitEvent)
    {
        // The Revit event is disposed through its CTsEvent base with a pointer cast.
        Module1.DisposeEvent((CTsEvent*)revitEvent);
    }

    [SecuritySafeCritical]
    internal static unsafe Autodesk.Revit.UI.UIDocument GetActiveUIDocument(UiDocumentHandle* holder)
    {
        // Pairs with SetUiDocument on the same slot. A handle with no target yet returns null.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)holder);
        return (Autodesk.Revit.UI.UIDocument)handle.Target;
    }

    internal static unsafe NativeLayouts.tr* CopyElementVectorPointer(GrElementVector* source, NativeLayouts.tr* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe void ClearElementList(GrElementVector* source)
    {
        // Passes the vector straight to TidyElementVector, which does the clearing.
        Module1.TidyElementVector(source);
    }

    internal static unsafe void FreeStdVector(ElementBlockHolder* buffer)
    {
        DeallocateNodes((void*)(*(long*)buffer), 1uL, 40uL);
    }

    internal static unsafe void FreeElementBlockNode(ElementBlockHolder* buffer, ElementBlockNode* node)
    {
        // Only node is released, sized at 40 bytes. buffer is not read.
        DeallocateNodes(node, 1uL, 40uL);
    }

    internal static unsafe NativeLayouts.tn* CopyTdPointer(NativeLayouts.td* source, NativeLayouts.tn* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe void DisposeCommandPlatform(CTsRevitCommandPlatform* platform)
    {
        // The Revit platform is disposed through its CTsCommandPlatform base.
        Module1.DisposeCommandPlatformBase((CTsCommandPlatform*)platform);
    }

    internal static unsafe void InitCommandPlatform(CTsRevitCommandPlatform* platform)
    {
    }

    internal static unsafe void LoadCommandTable(CTsRevitCommandPlatform* platform, int* pCommandTable)
    {
    }

    internal static unsafe void ResetCommandPlatform(CTsRevitCommandPlatform* platform)
    {
    }

    internal static unsafe int RegisterCommand(CTsRevitCommandPlatform* platform, CTsDirectorBase* pCommand)
    {
        return 0;
    }

    internal static unsafe int GetCommandCount(CTsRevitCommandPlatform* platform)
    {
        return 0;
    }

    internal static unsafe int GetCommandAbbrev(CTsRevitCommandPlatform* platform, ATL.ShellItem* abbrev)
    {
        return 0;
    }

    internal static unsafe void RegisterCommandCleanup()
    {
        // Each call registers CleanupCommand with _atexit_m once more.
        _atexit_m(&CleanupCommand);
    }

    internal static unsafe void ClearEventList(EventList* list)
    {
        Module1.TidyEventList(list);
    }

    internal static unsafe void RegisterEventCleanup()
    {
        // Each call registers CleanupEvent with _atexit_m once more.
        _atexit_m(&CleanupEvent);
    }

    internal static unsafe NativeLayouts.tv* CopyUePointer(NativeLayouts.ue* source, NativeLayouts.tv* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe NativeLayouts.uf* CopyUhPointer(NativeLayouts.uh* source, NativeLayouts.uf* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe void FreeStdEventBuffer(EventBufferHolder* buffer)
    {
        // Event buffer nodes are 56 bytes, and event record nodes below are 80 bytes. Each free
        // must use the size its node kind was allocated with.
        DeallocateNodes((void*)(*(long*)buffer), 1uL, 56uL);
    }

    internal static unsafe void FreeStdEventHeader(EventRecordHolder* buffer)
    {
        DeallocateNodes((void*)(*(long*)buffer), 1uL, 80uL);
    }

    internal static unsafe void ResetPlatformState(CTsCommandPlatform* platform)
    {
    }

    internal static unsafe void ShutdownPlatform(CTsCommandPlatform* platform)
    {
    }

    internal static unsafe void LoadPlatformCommands(CTsCommandPlatform* platform, int* cmds)
    {
    }

    internal static unsafe void LoadPlatformTable(CTsCommandPlatform* platform, int* pCommandTable)
    {
    }

    /// <summary>
    /// The JSON readers look up key with GetJsonMemberByKey and overwrite *val unconditionally. A missing key
    /// therefore yields whatever GetJsonMemberByKey and the converter produce, not the caller's previous value.
    /// </summary>
    internal static unsafe void ReadJsonValue(GrJson.Value* root, StringHandle* key, int* val)
    {
        *val = GetJsonInt(GetJsonMemberByKey(root, key));
    }

    /// <summary>
    /// Same lookup as the int overload, with the member converted by GetJsonUInt.
    /// </summary>
    internal static unsafe void ReadJsonValue(GrJson.Value* root, StringHandle* key, uint* val)
    {
        *val = GetJsonUInt(GetJsonMemberByKey(root, key));
    }

    internal static unsafe void ReadJsonValue(GrJson.Value* root, StringHandle* key, double* val)
    {
        *val = GetJsonDouble(GetJsonMemberByKey(root, key));
    }

    internal static unsafe void ReadJsonValue(GrJson.Value* root, StringHandle* key, bool* val)
    {
        *val = GetJsonBool(GetJsonMemberByKey(root, key));
    }

    internal static unsafe void ReleaseJsonString(GrJson.DefaultValueAllocator* allocator, char* value)
    {
        // A null value is skipped. allocator is not used, and the string is released with free.
        if (value != null)
        {
            free(value);
        }
    }

    internal static unsafe GrJson.Value* GetJsonFirstValue(GrJson.ValueIteratorBase* iterator)
    {
        // Returns an address, not a copy: the node address in the iterator's first slot plus 48.
        // For example, a slot holding 1000 gives 1048.
        return (GrJson.Value*)(*(long*)iterator + 48L);
    }

    internal static unsafe void DisposeJsonIterator(GrJson.ValueIteratorBase* iterator)
    {
        Module1.DisposeJsonNodeIterator((JsonNodeIterator*)iterator);
    }

    internal static unsafe GrJson.Value.CommentInfo* ClearJsonComment(GrJson.Value.CommentInfo* comment)
    {
        *(long*)comment = 0L;
        return comment;
    }

    internal static unsafe char* GetJsonStringValue(GrJson.Value* value)
    {
        // The value's first slot is returned as a char pointer. No type check is made, so the
        // caller must know the value holds a string.
        return (char*)(*(long*)value);
    }

    internal static unsafe GrJson.Value* GetJsonMember(GrJson.Value* value, char* key)
    {
        // The false argument is passed to ResolveJsonMember with every lookup.
        return Module1.ResolveJsonMember(value, key, false);
    }

    internal static unsafe JsonCursor* CopyStdJsonIterator(JsonTree* source, JsonCursor* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe void FreeJsonBuffer(JsonNodeHolder* buffer)
    {
        DeallocateNodes((void*)(*(long*)buffer), 1uL, 72uL);
    }

    internal static unsafe NativeLayouts.ux* CopyJsonTreePointer(JsonTree* source, NativeLayouts.ux* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RangeEquals(NativeLayouts.ux first1, NativeLayouts.ux last1, NativeLayouts.ux first2, NativeLayouts.io* predicate)
    {
        // The ux arguments are passed to aaha as JsonNodeIterator.
        JsonNodeIterator last = last1;
        JsonNodeIterator second = first2;
        // first1 is passed as a ux, while the other two arguments go through their
        // JsonNodeIterator copies.
        return aaha(first1, last, second, predicate);
    }

    internal static unsafe CGrElement.ElementType GetElementType(CGrElementBlock* block)
    {
        // Returns Block for every argument. The block itself is never read.
        return CGrElement.ElementType.Block;
    }
}
