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
    internal static unsafe Blob64_54* yog(ulong _Count, Blob64_54* hint) {
        void* memory = null;
        // A zero count allocates nothing and returns null without calling aewv. Callers must treat
        // null as an empty block here, not as a failure.
        if (_Count != 0ul) {
            // The cap is (2^64 - 1) / 64 rounded down, so _Count * 64 cannot wrap past ulong. At
            // the cap the request is 18446744073709551552 bytes. A larger count leaves memory null
            // and takes the failure branch instead of asking for a wrapped, too-small block.
            if (_Count <= 288230376151711743ul) {
                memory = @new(_Count * 64ul);
            }
            // This branch covers both a count above the cap and an allocation that @new could not
            // satisfy.
            if (memory == null) {
                aewv();
                return null;
            }
        }
        return (Blob64_54*)memory;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe pd* ytk(pd* pThis) {
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void ytl(pd* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe pd* ytm(pd* pThis, CRevitMapReminderViewRef t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = (object)t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CRevitMapReminderViewRef ytn(pd* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CRevitMapReminderViewRef)gcHandle.Target;
    }

    internal static unsafe void yto(msclr.interop.details.pe* pThis) {
        aexc(*(long*)pThis);
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe pf* yty(pf* pThis) {
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ytz(pf* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe pf* yua(pf* pThis, CRevitRentalExtendViewRef t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = (object)t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CRevitRentalExtendViewRef yub(pf* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CRevitRentalExtendViewRef)gcHandle.Target;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe pg* yuc(pg* pThis) {
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void yud(pg* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe pg* yue(pg* pThis, CRevitRentalNotifyViewRef t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = (object)t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CRevitRentalNotifyViewRef yuf(pg* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CRevitRentalNotifyViewRef)gcHandle.Target;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ph* yuv(ph* pThis) {
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void yuw(ph* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ph* yux(ph* pThis, CRevitRequestAuthViewRef t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = (object)t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CRevitRequestAuthViewRef yuy(ph* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CRevitRequestAuthViewRef)gcHandle.Target;
    }

    internal static unsafe void yvg() {
        _atexit_m(&yvh);
    }

    internal static int yvp() {
        return Module1.m_type;
    }

    /// <summary>
    /// The old properties are destroyed and freed only after the copy is built, so they can be its
    /// source, and a throwing copy leaves the slot as it was.
    /// </summary>
    internal static unsafe void yvs(CAtRevitApp* a, CAtRevitProperties* properties) {
        CAtRevitProperties* existing = *(CAtRevitProperties**)a;
        CAtRevitProperties* memory = (CAtRevitProperties*)@new(8ul);
        // The flag stays false only if zqi throws. In that case the finally block frees the raw
        // block so it does not leak, and the exception still propagates.
        bool constructed = false;
        CAtRevitProperties* created;
        try {
            if (memory != null) {
                created = zqi(memory, properties);
                constructed = true;
            } else {
                created = null;
                constructed = true;
            }
        } finally {
            if (!constructed) {
                delete((void*)memory);
            }
        }
        if (existing != null) {
            zqj(existing);
            delete((void*)existing);
        }
        *(CAtRevitProperties**)a = created;
    }

    /// <summary>
    /// The event arguments are not used, and only the sender is passed on.
    /// </summary>
    internal static void yvy(object pObj, DocumentChangedEventArgs pArgs) {
        yvx(pObj);
    }

    /// <summary>
    /// Opened and created documents run adsu before the shared handler. Ordinary change events skip
    /// it and go straight to yvx.
    /// </summary>
    internal static void yvz(object pObj, DocumentOpenedEventArgs pArgs) {
        adsu();
        yvx(pObj);
    }

    internal static void ywa(object pObj, DocumentCreatedEventArgs pArgs) {
        adsu();
        yvx(pObj);
    }

    /// <summary>
    /// yvk runs before the memory is released, so the app is torn down while it is still valid. A
    /// null app is skipped.
    /// </summary>
    internal static unsafe void ywf(Blob8_122* pThis) {
        CAtRevitApp* app = *(CAtRevitApp**)pThis;
        if (app != null) {
            yvk(app);
            delete((void*)app);
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void ywg(ev* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe pl* ywh(pl* pThis) {
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ywi(pl* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe pl* ywj(pl* pThis, CSplashScreenInferace t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = (object)t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CSplashScreenInferace ywk(pl* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CSplashScreenInferace)gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe kx* ywl(kx* pThis, Document t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = (object)t;
        return pThis;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ky* ywm(ky* pThis, Autodesk.Revit.ApplicationServices.Application t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = (object)t;
        return pThis;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe kz* ywn(kz* pThis, UIDocument t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = (object)t;
        return pThis;
    }

    internal static unsafe void ywo(Blob16_21* pThis) {
        delete(*(void**)pThis);
    }

    internal static unsafe void ywv(CAtRevitDoc* a) {
        delete(*(void**)a);
    }

    internal static unsafe void zgi(Blob16_23* pThis) {
        delete(*(void**)pThis);
    }

    /// <summary>
    /// Only the first 8 bytes are copied into result, which is the node pointer of the iterator.
    /// </summary>
    internal static unsafe Blob8_47* zgj(std.pp* pThis, Blob8_47* result) {
        *(long*)result = *(long*)pThis;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool zgl(Blob8_36* pThis, Blob8_36* _Right) {
        return *(long*)pThis == *(long*)_Right;
    }

    internal static unsafe void zgp(Blob16_03* pThis, Blob40_58* _Pnode) {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Only the node pointer is kept in the iterator.
    /// </summary>
    internal static unsafe Blob8_70* zgu(Blob8_70* pThis, Blob40_58* _Pnode, Blob16_82* _Plist) {
        *(Blob40_58**)pThis = _Pnode;
        return pThis;
    }

    internal static unsafe Blob40_58* zgx(ulong _Count, Blob40_58* hint) {
        void* memory = null;
        // A zero count returns null without reporting an error, as in the 64-byte variant.
        if (_Count != 0ul) {
            // The cap is (2^64 - 1) / 40 rounded down, so _Count * 40 stays within ulong. For
            // example, 461168601842738790 * 40 = 18446744073709551600, which is below 2^64.
            if (_Count <= 461168601842738790ul) {
                memory = @new(_Count * 40ul);
            }
            if (memory == null) {
                aewv();
                return null;
            }
        }
        return (Blob40_58*)memory;
    }

    internal static unsafe void zha(std.pp* pThis, Blob40_58* _Newnode) {
        delete((void*)_Newnode);
    }

    /// <summary>
    /// Each zqi overload owns a newly allocated 72-byte draw context. The source context in the
    /// copying overloads is only read, never shared.
    /// </summary>
    internal static unsafe CAtRevitProperties* zqi(CAtRevitProperties* pThis) {
        CAtRevitDrawContext* memory = (CAtRevitDrawContext*)@new(72ul);
        bool constructed = false;
        CAtRevitDrawContext* context;
        try {
            if (memory != null) {
                context = zfz(memory);
                constructed = true;
            } else {
                context = null;
                constructed = true;
            }
        } finally {
            // The 72-byte block is released only when zfz throws. On success it becomes owned
            // through pThis.
            if (!constructed) {
                delete((void*)memory);
            }
        }
        *(CAtRevitDrawContext**)pThis = context;
        return pThis;
    }

    [SpecialName]
    internal static unsafe CAtRevitProperties* zqi(CAtRevitProperties* pThis, CAtRevitProperties* properties) {
        CAtRevitDrawContext* memory = (CAtRevitDrawContext*)@new(72ul);
        bool constructed = false;
        CAtRevitDrawContext* context;
        try {
            if (memory != null) {
                CAtRevitDrawContext* source = *(CAtRevitDrawContext**)properties;
                context = zfz(memory, source);
                constructed = true;
            } else {
                context = null;
                constructed = true;
            }
        } finally {
            if (!constructed) {
                delete((void*)memory);
            }
        }
        *(CAtRevitDrawContext**)pThis = context;
        return pThis;
    }

    internal static unsafe CAtRevitProperties* zqi(CAtRevitProperties* pThis, CAtRevitDrawContext* drawContext) {
        CAtRevitDrawContext* memory = (CAtRevitDrawContext*)@new(72ul);
        bool constructed = false;
        CAtRevitDrawContext* context;
        try {
            if (memory != null) {
                context = zfz(memory, drawContext);
                constructed = true;
            } else {
                context = null;
                constructed = true;
            }
        } finally {
            if (!constructed) {
                delete((void*)memory);
            }
        }
        *(CAtRevitDrawContext**)pThis = context;
        return pThis;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe qe* zrg(qe* pThis) {
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void zrh(qe* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe qe* zri(qe* pThis, CRevitAuthorizationViewRef t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = (object)t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CRevitAuthorizationViewRef zrj(qe* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CRevitAuthorizationViewRef)gcHandle.Target;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe qf* zrq(qf* pThis) {
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void zrr(qf* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe qf* zrs(qf* pThis, CRevitMessageDlgRef t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = (object)t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CRevitMessageDlgRef zrt(qf* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CRevitMessageDlgRef)gcHandle.Target;
    }

    /// <summary>
    /// This copy allocates a second GCHandle to the same target instead of sharing r's handle. Each
    /// slot then owns and frees its own handle, and freeing one leaves the other valid.
    /// </summary>
    [SpecialName]
    internal static unsafe qh* zsb(qh* pThis, qh* r) {
        // r must already hold a live handle. The cast from IntPtr to GCHandle throws if the slot
        // was freed or never set.
        IntPtr handle = new IntPtr(*(void**)r);
        GCHandle gcHandle = (GCHandle)handle;
        IntPtr copy = (IntPtr)GCHandle.Alloc(gcHandle.Target);
        *(void**)pThis = copy.ToPointer();
        return pThis;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void zsc(qh* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe qh* zsd(qh* pThis, IStringIdHandler t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = (object)t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe IStringIdHandler zse(qh* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (IStringIdHandler)gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe IStringIdHandler zsi(qh* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (IStringIdHandler)gcHandle.Target;
    }

    /// <summary>
    /// This factory never supplies a checkout view, so callers receive null.
    /// </summary>
    internal static unsafe ICheckoutView* zsr(CRevitViewFactory* pThis) {
        return null;
    }

    internal static unsafe IUpgradeLicenseView* zsu(CRevitViewFactory* pThis) {
        return null;
    }

    internal static unsafe IMoveProgramView* zsv(CRevitViewFactory* pThis) {
        return null;
    }

    internal static unsafe ILicenseAboutView* zsw(CRevitViewFactory* pThis) {
        return null;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe qi* zsz(qi* pThis) {
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(void**)pThis = handle.ToPointer();
        return pThis;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void zta(qi* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        ((GCHandle)handle).Free();
        *(void**)pThis = null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe qi* ztb(qi* pThis, CRevitViewFactoryRef t) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        gcHandle.Target = (object)t;
        return pThis;
    }

    [SecuritySafeCritical]
    internal static unsafe CRevitViewFactoryRef ztc(qi* pThis) {
        IntPtr handle = new IntPtr(*(void**)pThis);
        GCHandle gcHandle = (GCHandle)handle;
        return (CRevitViewFactoryRef)gcHandle.Target;
    }

    internal static unsafe IStringLookup* ztd() {
        return Module1.jkc;
    }

    /// <summary>
    /// The presenter is built on the first call and the same instance is returned afterwards. If
    /// allocation gives null, jlt stays null and the next call tries again.
    /// </summary>
    internal static unsafe CTsSecurityPresenter* zth() {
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
                // If ztf throws, jlt is left unset and the 152-byte block is freed.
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
        // A missing security client counts as false, and afeh is called only when a client exists.
        CTsSecurityClient* client = affa();
        return !((IntPtr)client == IntPtr.Zero) && afeh(client) == 1;
    }

    internal static unsafe int ztq(CTsSecurityPresenter* pThis) {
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
        return zuq(pThis) != false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool zut(CTsSecurityPresenter* pThis) {
        return afdp(affa());
    }

    internal static unsafe void zuu(CTsSecurityPresenter* pThis, [MarshalAs(UnmanagedType.U1)] bool updateLicense) {
        afdo(affa(), updateLicense);
    }

    internal static unsafe void zvn(CDrawProfileTable* a) {
        aasf((CDrawProfile*)a);
    }

    internal static unsafe void zvo(boost.qu* pThis) {
        zvq(pThis);
    }

    internal static unsafe void aafr(std.rq* pThis) {
        sns((std.az*)pThis, true, (ulong)0L);
    }

    /// <summary>
    /// Self-assignment is skipped, so uhf does not clear the contents before aagj copies them from
    /// the same object.
    /// </summary>
    internal static unsafe std.fq* aagf(std.fq* pThis, std.fq* _Right) {
        if (pThis != _Right) {
            uhf(pThis);
            aagj(pThis, _Right);
        }
        return pThis;
    }

    internal static unsafe void aagg(Blob16_24* pThis) {
        delete(*(void**)pThis);
    }

    internal static unsafe Blob8_71* aagn(Blob8_71* pThis, Blob72_59* _Pnode, Blob16_83* _Plist) {
        *(Blob72_59**)pThis = _Pnode;
        return pThis;
    }

    internal static unsafe Blob8_103* aago(Blob8_103* pThis, std.az* _Parg, std._Container_base0* _Pvector) {
        *(std.az**)pThis = _Parg;
        return pThis;
    }

    internal static unsafe Blob72_59* aagu(ulong _Count, Blob72_59* hint) {
        void* memory = null;
        // A zero count yields null and skips aewv.
        if (_Count != 0ul) {
            // The cap is (2^64 - 1) / 72 rounded down, so _Count * 72 cannot overflow. The 734,
            // 800 and 861 checks use the same rule for their element sizes.
            if (_Count <= 256204778801521550ul) {
                memory = @new(_Count * 72ul);
            }
            if (memory == null) {
                aewv();
                return null;
            }
        }
        return (Blob72_59*)memory;
    }

    internal static unsafe void aaht(CCmdPathFollowForward* pThis) {
        aafo((CCmdPathFollow*)pThis);
    }

    internal static unsafe void aaic(CCmdPathFollowReverse* pThis) {
        aafo((CCmdPathFollow*)pThis);
    }

    internal static unsafe void aail(CCmdRegenerate* pThis) {
        adhi((CTsDirectorBase*)pThis);
    }

    internal static unsafe void aasl(std.sp* pThis) {
        aasv(pThis);
    }

    internal static unsafe void aaso(std.sq* pThis) {
        sns((std.az*)pThis, true, (ulong)0L);
    }

    internal static unsafe void aasp(Blob16_25* pThis) {
        delete(*(void**)pThis);
    }

    internal static unsafe Blob8_49* aasr(std.so* pThis, Blob8_49* result) {
        *(long*)result = *(long*)pThis;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aasw(Blob8_38* pThis, Blob8_38* _Right) {
        return *(long*)pThis == *(long*)_Right;
    }

    internal static unsafe void aata(Blob16_05* pThis, Blob72_60* _Pnode) {
        delete((void*)_Pnode);
    }

    internal static unsafe Blob8_72* aatg(Blob8_72* pThis, Blob72_60* _Pnode, Blob16_84* _Plist) {
        *(Blob72_60**)pThis = _Pnode;
        return pThis;
    }

    internal static unsafe Blob72_60* aatk(ulong _Count, Blob72_60* hint) {
        void* memory = null;
        if (_Count != 0ul) {
            if (_Count <= 256204778801521550ul) {
                memory = @new(_Count * 72ul);
            }
            if (memory == null) {
                aewv();
                return null;
            }
        }
        return (Blob72_60*)memory;
    }

    internal static unsafe std.td* aatq(std.td* pThis, std.td* _Right) {
        return _Right;
    }

    internal static unsafe void aaud(CDrawProfileVehicle* a) {
        aasf((CDrawProfile*)a);
    }

    /// <summary>
    /// Follow-up steps run only when aasg returns 0. The status is returned unchanged either way,
    /// so callers can see a non-zero result.
    /// </summary>
    internal static unsafe int aauj(CDrawProfileTable* a) {
        int status = aasg((CDrawProfile*)a);
        if (status == 0) {
            aash((CDrawProfile*)a);
            aauk(a);
        }
        return status;
    }

    /// <summary>
    /// This is the same rule as for tables, but without the table-specific aauk step.
    /// </summary>
    internal static unsafe int aaus(CDrawProfileVehicle* a) {
        int status = aasg((CDrawProfile*)a);
        if (status == 0) {
            aash((CDrawProfile*)a);
        }
        return status;
    }

    internal static unsafe Blob8_50* absw(std.tl* pThis, Blob8_50* result) {
        *(long*)result = *(long*)pThis;
        return result;
    }

    internal static unsafe void absy(std.tq* pThis) {
        sns((std.az*)pThis, true, (ulong)0L);
    }

    internal static unsafe void absz(Blob16_26* pThis) {
        delete(*(void**)pThis);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool abtd(Blob8_39* pThis, Blob8_39* _Right) {
        return *(long*)pThis == *(long*)_Right;
    }

    internal static unsafe void abtg(Blob16_06* pThis, Blob72_61* _Pnode) {
        delete((void*)_Pnode);
    }

    internal static unsafe Blob8_73* abth(Blob8_73* pThis, Blob72_61* _Pnode, Blob16_85* _Plist) {
        *(Blob72_61**)pThis = _Pnode;
        return pThis;
    }

    internal static unsafe Blob72_61* abtm(ulong _Count, Blob72_61* hint) {
        void* memory = null;
        if (_Count != 0ul) {
            if (_Count <= 256204778801521550ul) {
                memory = @new(_Count * 72ul);
            }
            if (memory == null) {
                aewv();
                return null;
            }
        }
        return (Blob72_61*)memory;
    }

    /// <summary>
    /// A default non-scalar pointer tag is passed so that acax takes its element-by-element copy
    /// path.
    /// </summary>
    internal static unsafe CAsmUnitData* acaw(CAsmUnitData* _First, CAsmUnitData* _Last, CAsmUnitData* _Dest, std.mz* _Al) {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return acax(_First, _Last, _Dest, _Al, category);
    }

    internal static unsafe void acqd(CAtRevitGuiPresenter* pThis, std.az* dbPath) {
        // The first 8 bytes of the presenter are a handle passed to the native call, so the
        // presenter must be initialised before any of these forwarders run.
        abzw(*(long*)pThis, dbPath);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool acqo(CAtRevitGuiPresenter* pThis) {
        return acaj(*(long*)pThis);
    }

    internal static unsafe void acqp(CAtRevitGuiPresenter* pThis, std.az* dbPass) {
        abzx(*(long*)pThis, dbPass);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool acqz(CAtRevitGuiPresenter* pThis, std.az* vehicle, std.az* library, CAssembly* vehicleData) {
        return acaq(*(long*)pThis, vehicle, library, vehicleData);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool acra(CAtRevitGuiPresenter* pThis, std.az* vehicle, std.az* library, int* unitIndex, CAsmUnitDrawDetails* unitData) {
        return acar(*(long*)pThis, vehicle, library, unitIndex, unitData);
    }

    internal static unsafe Blob8_46* acrh(std.ud* pThis, Blob8_46* result) {
        *(long*)result = *(long*)pThis;
        return result;
    }

    internal static unsafe void acrj(Blob16_22* pThis) {
        delete(*(void**)pThis);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool acrm(Blob8_35* pThis, Blob8_35* _Right) {
        return *(long*)pThis == *(long*)_Right;
    }

    internal static unsafe Blob8_69* acrq(Blob8_69* pThis, Blob40_57* _Pnode, Blob16_81* _Plist) {
        *(Blob40_57**)pThis = _Pnode;
        return pThis;
    }

    internal static unsafe Blob40_57* acrv(ulong _Count, Blob40_57* hint) {
        void* memory = null;
        if (_Count != 0ul) {
            if (_Count <= 461168601842738790ul) {
                memory = @new(_Count * 40ul);
            }
            if (memory == null) {
                aewv();
                return null;
            }
        }
        return (Blob40_57*)memory;
    }
}
