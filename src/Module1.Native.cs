// Declarations of the native functions that Module1 calls. They bind to the native library
// (CysarexNative); its stand-in in stubs/native gives plain answers. Names and signatures follow
// the call sites.
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using NativeLayouts;
using Ts.Engine;

internal partial class Module1
{
    /// <summary>
    /// Every declaration in this class binds by its exact name to an export of CysarexNative, which
    /// the runtime looks for with the platform suffix added (.dll on Windows) and loads on the
    /// first call, not at startup. A missing library or export therefore shows up only then, as
    /// DllNotFoundException or EntryPointNotFoundException. Cdecl has the caller pop the arguments;
    /// in a 64-bit process it has no effect, since there is only one native convention there. The
    /// size goes out as an unsigned 64-bit value, and the result is an untyped pointer that records
    /// no size.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* AllocateLargeBlock(ulong param0);

    /// <summary>
    /// MarshalAs U1 reads the result as a one-byte bool. Without it, the default four-byte BOOL
    /// rule would also read the upper bytes of the result register, which a one-byte bool leaves
    /// unset, so a false could arrive as true. The same attribute sits on every bool result and
    /// bool parameter in this class and has to stay on each one.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool CheckMapRenewal(void* param0);

    /// <summary>
    /// It takes nothing and returns nothing, so whatever it releases is state the native library
    /// keeps for itself. The same holds for CleanupDraw, CleanupEvent, CleanupFactory and
    /// CleanupGr, and for the exit handlers and the numbered cleanup functions further down.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CleanupCommand();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CleanupDraw();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CleanupEvent();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CleanupFactory();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CleanupGr();

    /// <summary>
    /// Neither this overload nor the Group overload sets an EntryPoint, so both bind to the one
    /// export named ConstructElementBlock. The C# overloads differ only in the declared type of the
    /// second argument. The first argument is untyped, so nothing here checks what it points at.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrElementBlock* ConstructElementBlock(void* param0, void* param1);

    /// <summary>
    /// Group here is the Revit API class from Autodesk.Revit.DB, imported at the top of the file;
    /// it is not one of the field-less native structs.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrElementBlock* ConstructElementBlock(void* param0, Group param1);

    /// <summary>
    /// ConstructGrArc, ConstructGrCircle and ConstructGrLine share one shape: an untyped first
    /// argument, a Revit Element and a Revit Curve, returning a typed pointer. They differ only in
    /// which native type the result points at.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrArc* ConstructGrArc(void* param0, Element param1, Curve param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrCircle* ConstructGrCircle(void* param0, Element param1, Curve param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrLine* ConstructGrLine(void* param0, Element param1, Curve param2);

    /// <summary>
    /// Unlike the arc, circle and line constructors, this one takes a Revit TextNote in place of an
    /// Element and Curve pair.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrText* ConstructGrText(void* param0, TextNote param1);

    /// <summary>
    /// The typed result lets callers hold the object without a cast. The pointed-at types have no
    /// fields, so the object can only be handed on to other native functions, never read from C#.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CCmdInsertProfile* ConstructInsertProfile(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CDirectorPathFollowForward* ConstructPathFollowForward(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CDirectorPathFollowReverse* ConstructPathFollowReverse(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CCmdRegenerate* ConstructRegenerate(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrRevitUnits* ConstructRevitUnits(void* param0);

    /// <summary>
    /// Nothing in the declaration ties the pointer to the size passed with it, so keeping the two
    /// in agreement is up to each caller.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DeallocateBlock(void* param0, ulong param1);

    /// <summary>
    /// The three unsigned 64-bit values after the pointer match, in number and type, the three that
    /// AllocateNodes takes.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DeallocateNodes(void* param0, ulong param1, ulong param2, ulong param3);

    /// <summary>
    /// Every Dispose, Tidy, Release, Remove and Clear function here takes one untyped pointer and
    /// returns nothing. The managed side therefore learns nothing about success, and the compiler
    /// accepts a pointer of any type. Handing an object to the wrong one of them is not caught
    /// before the native code runs.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeCmdPathFollow(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeCommandPlatformBase(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeDirectorBase(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeDrawProfile(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeElementVectorBase(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeEvent(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeEventNodeContainerBase(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeEventQueueBase(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeGrBuffer(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeGrFactory(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeJsonNodeIterator(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeMapTree(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeProfileTree(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeRangeListCore(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeTreeBase(void* param0);

    /// <summary>
    /// It returns an untyped pointer that callers cast to whatever they expect, with no check that
    /// the cast fits. GetGrLineData, GetGrPolylineData, GetGrTextData, GetGrCircleData and
    /// GetGrArcData further down work the same way.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* GetElementBlockData(void* param0);

    /// <summary>
    /// In this file Value means the global Value struct, not GrJson.Value, because the GrJson
    /// namespace is not imported.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool GetJsonBool(Value* param0);

    /// <summary>
    /// GetJsonDouble, GetJsonInt and GetJsonUInt return the number by value, so the managed side
    /// holds nothing inside the JSON data once the call returns.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe double GetJsonDouble(Value* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int GetJsonInt(Value* param0);

    /// <summary>
    /// StringHandle here resolves to the global struct, not NativeLayouts.StringHandle. Types
    /// declared in the enclosing namespace win over those brought in by a using directive, so
    /// adding a global type with an imported name silently changes these signatures.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe Value* GetJsonMemberByKey(Value* param0, StringHandle* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe uint GetJsonUInt(Value* param0);

    /// <summary>
    /// Unlike most declarations here, the argument is typed, so only a CTsSecurityClient pointer
    /// compiles without a cast. acdq through acdz below take the same pointer type.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IsLicenseValid(CTsSecurityClient* param0);

    /// <summary>
    /// The first argument is a long, a 64-bit integer, rather than a pointer.
    /// LoadPresenterVehicleAssembly, PresenterHasDatabaseConnection and the two
    /// SetPresenterDatabase functions take the same kind of first argument.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool LoadPresenterAssemblyUnitDetails(long param0, void* param1, void* param2, void* param3, void* param4);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool LoadPresenterVehicleAssembly(long param0, void* param1, void* param2, void* param3);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool PresenterHasDatabaseConnection(long param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void ReleaseColorList(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeStdIterator(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void ReleaseSharedEntry(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void RemoveDrawProfileElements(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void RemoveDrawProfileTableRows(void* param0);

    /// <summary>
    /// The trailing bool goes out as a single byte because of MarshalAs U1. The result is a pointer
    /// to the global Value struct, the same type the GetJson functions read.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe Value* ResolveJsonMember(void* param0, void* param1, [MarshalAs(UnmanagedType.U1)] bool param2);

    /// <summary>
    /// The text arrives as an untyped pointer, so the declaration fixes neither its character width
    /// nor which side frees it. SetPresenterDatabasePath below has the same shape.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void SetPresenterDatabasePassword(long param0, void* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void SetPresenterDatabasePath(long param0, void* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void TidyElementVector(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void TidyEventList(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int TryRemoveDrawProfile(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DestroySentryBase(void* param0);

    /// <summary>
    /// Each Copy function takes two untyped pointers and returns a typed one. The declaration does
    /// not say which argument is the source, so the order at each call site is what decides the
    /// direction of the copy.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrLine* CopyGrLine(void* param0, void* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* GetGrLineData(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrPolyline* CopyGrPolyline(void* param0, void* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* GetGrPolylineData(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void TidyCurveList(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrText* CopyGrText(void* param0, void* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* GetGrTextData(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrCircle* CopyGrCircle(void* param0, void* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* GetGrCircleData(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrTextStyle* CopyGrTextStyle(void* param0, void* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrArc* CopyGrArc(void* param0, void* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* GetGrArcData(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ExitHandler();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void AssignElementId(void* param0, void* param1);

    /// <summary>
    /// Both pointers are typed, so only a CGrElement and a CGrDcParams pointer compile here without
    /// a cast. The bool between them goes out as one byte.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int DrawElement(CGrElement* param0, [MarshalAs(UnmanagedType.U1)] bool param1, CGrDcParams* param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void PostExitHandler();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeRevitLineStyle(void* param0);

    /// <summary>
    /// Container is named in full as NativeLayouts.Container. The tag argument is a struct with no
    /// fields, passed by value; it carries no data and only matches the declared signature.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void CopyContainer(NativeLayouts.Container* param0, NativeLayouts.Container* param1, NativeLayouts.Container._Copy_tag param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrCliDcParams* CopyGrCliDcParams(void* param0, void* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CGrGroup* CopyGrGroup(void* param0, void* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void GroupExitHandler();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe Element GetLineDcElement(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe Element GetArcDcElement(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe Element GetCircleDcElement(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe Element GetPolylineDcElement(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe Element GetBlockDcElement(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe Element GetTextDcElement(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DeleteBuffer(void* param0);

    /// <summary>
    /// acdq and acdz return a one-byte bool, while acdr, acds, acdt and acdw return an int. All six
    /// take a CTsSecurityClient pointer.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool acdq(CTsSecurityClient* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int acdr(CTsSecurityClient* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int acds(CTsSecurityClient* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int acdt(CTsSecurityClient* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int acdw(CTsSecurityClient* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool acdz(CTsSecurityClient* param0);

    /// <summary>
    /// It returns an untyped pointer built from three unsigned 64-bit counts, the same three that
    /// DeallocateNodes takes after its pointer.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* AllocateNodes(ulong param0, ulong param1, ulong param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeDrawableObj(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void FillColorList(void* param0);

    /// <summary>
    /// It takes and returns plain doubles, so no memory is shared with the native side.
    /// GetDefaultSuperelevation below has the same shape.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe double GetDefaultFriction(double param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe double GetDefaultSuperelevation(double param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeJsonNodeBase(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void TidyAsmUnitDataVector(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void TidyTagInfoVector(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void TidyLongVector(void* param0);

    /// <summary>
    /// Three untyped pointers come first, then a typed allocator pointer. The two trailing tag
    /// structs have no fields and are passed by value only to match the signature.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void UninitializedMoveTagInfo(void* param0, void* param1, void* param2, NativeLayouts.TagInfoAllocator* param3, NativeLayouts._General_ptr_iterator_tag param4, NativeLayouts._Unused_parameter param5);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SecondCleanup();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ThirdCleanup();

    /// <summary>
    /// The global:: prefix makes the name resolve from the root namespace, so no nearer type or
    /// namespace called Cysarex can capture it. ConstructSqlDbQuery, ConstructDrawContext and wrs
    /// use the same prefix.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe global::Cysarex.Vehicle.CSqlDbUnitQuery* ConstructSqlDbUnitQuery(void* param0, void* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe global::Cysarex.Vehicle.CSqlDbQuery* ConstructSqlDbQuery(void* param0, void* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void TidyStringList(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void FourthCleanup();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeRevitApp(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void TidyDirectoryList(void* param0);

    /// <summary>
    /// With no EntryPoint set, both ConstructDrawContext overloads bind to one export; they differ
    /// only in passing one or two untyped pointers.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe global::CAtRevitDrawContext* ConstructDrawContext(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe global::CAtRevitDrawContext* ConstructDrawContext(void* param0, void* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void TidyEntryList(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void ClearContainer(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DisposeRevitProperties(void* param0);

    /// <summary>
    /// wrs takes one untyped pointer and returns a typed CTsSecurityPresenter pointer.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe global::CTsSecurityPresenter* wrs(void* param0);
}
