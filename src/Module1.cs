/*
 * Declares the process-wide static state and the native entry points that the managed side of
 * Module1 uses for memory and string helpers, COM variants and object creation, GDI drawing, C
 * runtime file and stream I/O, locale and code-conversion facets, geometry objects (points,
 * vectors, arcs, polylines), shell strings and items, registry and file-system calls, and a
 * security client. No method here has a managed body, so every call goes straight into native code
 * with raw pointers that the caller must keep valid, and pinned if they point into managed memory,
 * for the whole call. The static fields carry FixedAddressValueType so their storage stays put
 * while native code may hold their addresses. Many objects set up through an Init, Create, Open or
 * Acquire declaration have a release-shaped counterpart declared alongside, and callers must keep
 * that pairing and its order themselves.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Like every static field in this class, it carries FixedAddressValueType, which keeps the
    /// field's storage at one address for its whole lifetime. A pointer taken to it and handed to
    /// native code therefore stays valid while the runtime compacts memory.
    /// </summary>
    [FixedAddressValueType]
    internal static GdiHandle GdiPenCache;

    /// <summary>
    /// DefaultPen and the other Default fields start as the default value of their types. They are
    /// plain statics, so every thread sees and can overwrite the same instance, and nothing in this
    /// class synchronizes access to them.
    /// </summary>
    [FixedAddressValueType]
    internal static PenHandle DefaultPen;

    [FixedAddressValueType]
    internal static BrushHandle DefaultBrush;

    [FixedAddressValueType]
    internal static FontHandle DefaultFont;

    [FixedAddressValueType]
    internal static TextFormat DefaultTextFormat;

    [FixedAddressValueType]
    internal static ImageList DefaultImageList;

    /// <summary>
    /// The Secondary, Alt, Accent, Highlight, Shadow, Border and Text groups each pair drawing or
    /// string fields with resource-style fields. Each field is an independent static, and nothing
    /// in this class ties one field's lifetime or contents to another's.
    /// </summary>
    [FixedAddressValueType]
    internal static FontHandle SecondaryFont;

    [FixedAddressValueType]
    internal static StringTable SecondaryStrings;

    [FixedAddressValueType]
    internal static ResourceBlock SecondaryResource;

    [FixedAddressValueType]
    internal static ColorPalette SecondaryPalette;

    [FixedAddressValueType]
    internal static PenHandle AltPen;

    [FixedAddressValueType]
    internal static BrushHandle AltBrush;

    [FixedAddressValueType]
    internal static ResourceBlock AltResource;

    [FixedAddressValueType]
    internal static BrushHandle AltBrushCache;

    /// <summary>
    /// ResourceCache and AltBrushCache are ordinary statics like their neighbours. Nothing in this
    /// class fills or invalidates them.
    /// </summary>
    [FixedAddressValueType]
    internal static ResourceBlock ResourceCache;

    [FixedAddressValueType]
    internal static BrushHandle AccentBrush;

    [FixedAddressValueType]
    internal static ResourceBlock AccentResource;

    [FixedAddressValueType]
    internal static BrushHandle HighlightBrush;

    [FixedAddressValueType]
    internal static ResourceBlock HighlightResource;

    [FixedAddressValueType]
    internal static BrushHandle ShadowBrush;

    [FixedAddressValueType]
    internal static ResourceBlock ShadowResource;

    [FixedAddressValueType]
    internal static BrushHandle BorderBrush;

    [FixedAddressValueType]
    internal static ResourceBlock BorderResource;

    [FixedAddressValueType]
    internal static BrushHandle TextBrush;

    [FixedAddressValueType]
    internal static StringTable TextStrings;

    /// <summary>
    /// BackgroundHandle shares its GdiHandle type with GdiPenCache. These two are the only
    /// GdiHandle fields in this class.
    /// </summary>
    [FixedAddressValueType]
    internal static GdiHandle BackgroundHandle;

    [FixedAddressValueType]
    internal static ResourceBlock ForegroundResource;

    /// <summary>
    /// Starts at 0. PenCount, BrushCount and WindowCount are plain ints, so an increment is a
    /// separate read and write, and concurrent updates from several threads can be lost unless they
    /// go through Interlocked.
    /// </summary>
    [FixedAddressValueType]
    internal static int PenCount;

    /// <summary>
    /// The four Ui.Progress statics begin at their default value and are shared by all threads;
    /// they are not tied to the drawing fields above.
    /// </summary>
    [FixedAddressValueType]
    internal static Ui.Progress PrimaryProgress;

    [FixedAddressValueType]
    internal static Ui.Progress SecondaryProgress;

    [FixedAddressValueType]
    internal static int BrushCount;

    /// <summary>
    /// Starts false. A managed bool occupies one byte, so native code that reads this field through
    /// its fixed address must read a single byte, not a four-byte Win32 BOOL.
    /// </summary>
    [FixedAddressValueType]
    internal static bool IsInitialized;

    [FixedAddressValueType]
    internal static Ui.Progress TertiaryProgress;

    [FixedAddressValueType]
    internal static Ui.Progress QuaternaryProgress;

    /// <summary>
    /// A raw untyped pointer that starts null. The runtime neither tracks nor frees what it points
    /// to, so whoever stores a value here is responsible for the target's lifetime and for
    /// resetting the field when that target goes away.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* WindowHandle;

    [FixedAddressValueType]
    internal static int WindowCount;

    /// <summary>
    /// Each DllImport here binds by method name to an export of the CysarexNative library using
    /// cdecl, so the caller removes the arguments from the stack. SetLastError makes the runtime
    /// save the thread's last error right after the call; read it with Marshal.GetLastWin32Error
    /// before making any other such call, which would overwrite it. SuppressUnmanagedCodeSecurity
    /// skips the per-call code-access-security stack walk on the .NET Framework and has no effect
    /// on runtimes without that model.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseTypeName(sbyte* param0);

    /// <summary>
    /// The argument is a raw CException pointer. The runtime passes the address through unchanged,
    /// without copying or pinning anything, so the object must stay alive in native memory until
    /// the call returns.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteException(CException* param0);

    /// <summary>
    /// The signature matches OLE Automation VariantInit: the VARIANT to set up is passed by
    /// pointer. A tagVARIANT held in a local on the managed stack can be passed with the address-of
    /// operator without fixed, because stack locals do not move.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VariantInit(tagVARIANT* param0);

    /// <summary>
    /// The size is a 64-bit unsigned byte count. A negative int cast to it becomes a huge request:
    /// for example, (ulong)(-1) is 18446744073709551615. The returned block is meant to go back
    /// through CoTaskMemRealloc or CoTaskMemFree, both declared below.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* CoTaskMemAlloc(ulong param0);

    /// <summary>
    /// Destination first, source second. Because PreserveSig is the DllImport default, the int
    /// comes back as a raw HRESULT and is never turned into an exception. Zero or positive means
    /// success and negative means failure, so test the sign rather than comparing with 1.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VariantCopy(tagVARIANT* param0, tagVARIANT* param1);

    /// <summary>
    /// The second argument is the address of an interface pointer that the callee fills in. Under
    /// COM rules, the caller owns any non-null interface it receives and must release it through
    /// that interface.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetErrorInfo(uint param0, IErrorInfo** param1);

    /// <summary>
    /// The @ only lets C# use the keyword as an identifier, so the export looked up is named new.
    /// The size is a 64-bit unsigned byte count, and the result is an untyped pointer owned by the
    /// caller.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(ulong param0);

    /// <summary>
    /// Takes no arguments and returns nothing, so all of its effect is inside native state.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ReleaseTypeNames();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    /// <summary>
    /// Arguments follow the C library order: destination, source, byte count. Unlike memcpy, the
    /// source and destination ranges may overlap, and the returned pointer is the destination.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* param0, void* param1, ulong param2);

    /// <summary>
    /// This declaration and every later one that carries only the Unmanaged and PreserveSig options
    /// have no DllImport attribute. They therefore name no library or calling convention here and
    /// do not ask the runtime to save the last error. This one takes a pointer and a 64-bit
    /// unsigned count.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CopyBlock(void* param0, ulong param1);

    /// <summary>
    /// This sized overload leaves SetLastError off, so Marshal.GetLastWin32Error does not reflect
    /// it. The single-argument delete declared further down keeps SetLastError on. C# picks between
    /// the two by argument count.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* param0, ulong param1);

    /// <summary>
    /// The parameters match Win32 WideCharToMultiByte: code page, flags, wide source, source length
    /// in UTF-16 units, narrow destination, destination size in bytes, default-character pointer,
    /// and an int pointer that reports whether the default was used. A source length of -1 counts
    /// the terminating zero, so for "abc" in a single-byte code page the result is 4. A destination
    /// size of 0 returns only the required byte count.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WideCharToMultiByte(uint param0, uint param1, char* param2, int param3, sbyte* param4, int param5, sbyte* param6, int* param7);

    /// <summary>
    /// Returns the raw HRESULT-style int unchanged, with negative values meaning failure.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SafeArrayDestroy(tagSAFEARRAY* param0);

    /// <summary>
    /// Takes a 64-bit unsigned size and returns an untyped pointer that the caller owns; FreeBlock,
    /// declared below, is the Block-named release that takes an untyped pointer.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* AllocateBlock(ulong param0);

    /// <summary>
    /// Takes the old block and the new size. The result may be a different address, so store the
    /// result in place of the old pointer. On failure the result is null and the original block is
    /// left intact, so keep the old pointer until success is confirmed.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* CoTaskMemRealloc(void* param0, ulong param1);

    /// <summary>
    /// Reads a zero-terminated UTF-16 string through a raw pointer. A managed string pinned with
    /// fixed already has a terminating zero in memory, so it can be passed directly. The returned
    /// BSTR is released with SysFreeString, declared below.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* SysAllocString(char* param0);

    /// <summary>
    /// This is the reverse of WideCharToMultiByte: code page, flags, narrow source, its byte
    /// length, wide destination, and destination size in UTF-16 units. A destination size of 0 asks
    /// only for the required length, and -1 as the source length includes the terminator in the
    /// count.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MultiByteToWideChar(uint param0, uint param1, sbyte* param2, int param3, char* param4, int param5);

    /// <summary>
    /// Takes the BSTR pointer that SysAllocString returned. Once the call returns, that pointer is
    /// dangling and must be cleared by the holder.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SysFreeString(char* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowMemoryException();

    /// <summary>
    /// Takes a raw int status code by value.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowOleException(int param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CoTaskMemFree(void* param0);

    /// <summary>
    /// VariantInit, VariantCopy and VariantClear are the only declarations here that take a
    /// tagVARIANT pointer. This call returns a raw HRESULT-style int.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VariantClear(tagVARIANT* param0);

    /// <summary>
    /// Takes an untyped pointer; the caller should clear its own copy afterwards so the block is
    /// not freed twice.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeBlock(void* param0);

    /// <summary>
    /// Reads a zero-terminated wide ProgID and writes the class id into the _GUID named by the
    /// second pointer. That struct must already exist in caller storage, because the call only
    /// fills it. The result can then be passed as CoCreateInstance's first argument.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CLSIDFromProgID(char* param0, _GUID* param1);

    /// <summary>
    /// Parameters in order: class id, outer object for aggregation (null when not aggregating),
    /// context flags, interface id, and the address of a pointer that receives the interface. The
    /// int is a raw HRESULT, and the out pointer is meaningful only when the HRESULT is zero or
    /// positive.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CoCreateInstance(_GUID* param0, IUnknown* param1, uint param2, _GUID* param3, void** param4);

    /// <summary>
    /// Takes the StreamBuffer by raw pointer. InitStreamBuffer is the only other declaration here
    /// that takes this type.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseStreamBuffer(StreamBuffer* param0);

    /// <summary>
    /// Five overloads differ only in the pointee type: double, long, uint, int or bool. Each
    /// returns a Collator pointer. C# picks one from the static type of the pointer expression, so
    /// &amp;count for an int local selects the int overload.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Collator* AppendCollatorValue(Collator* param0, double* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Collator* AppendCollatorValue(Collator* param0, long* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Collator* AppendCollatorValue(Collator* param0, uint* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Collator* AppendCollatorValue(Collator* param0, int* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Collator* AppendCollatorValue(Collator* param0, bool* param1);

    /// <summary>
    /// Takes a LocaleFacet pointer. CreateLocaleFacet, ReleaseLocaleFacet and the many Get and Set
    /// facet calls below share this type.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyLocaleFacet(LocaleFacet* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyCodeConverter(CodeConverter* param0);

    /// <summary>
    /// Takes the buffer through its first argument, along with a locale facet and an int, and
    /// returns a StreamBuffer pointer. The caller supplies the object's storage through that first
    /// argument.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe StreamBuffer* InitStreamBuffer(StreamBuffer* param0, LocaleFacet* param1, int param2);

    /// <summary>
    /// This getter and the GetFacet read and write getters below each take only the facet and
    /// return a wide char pointer, so none of them changes the facet through its arguments.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetFacetBegin(LocaleFacet* param0);

    /// <summary>
    /// Two SetFacetRange overloads exist, one taking three char pointers and one taking two. C#
    /// selects between them by argument count.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetFacetRange(LocaleFacet* param0, char* param1, char* param2, char* param3);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetFacetRange(LocaleFacet* param0, char* param1, char* param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetFacetNext(LocaleFacet* param0);

    /// <summary>
    /// Takes three wide char pointers after the facet, like the three-pointer SetFacetRange
    /// overload above.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetFacetBuffer(LocaleFacet* param0, char* param1, char* param2, char* param3);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetFacetEnd(LocaleFacet* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetFacetWriteBegin(LocaleFacet* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetFacetWriteNext(LocaleFacet* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetFacetWriteEnd(LocaleFacet* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetFacetWriteLimit(LocaleFacet* param0);

    /// <summary>
    /// Takes and returns a CodeConverter pointer. CreateLocaleFacet below follows the same shape
    /// for LocaleFacet.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CodeConverter* CreateCodeConverter(CodeConverter* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe LocaleFacet* CreateLocaleFacet(LocaleFacet* param0);

    /// <summary>
    /// Seven WriteToStream overloads share a Stream pointer first parameter and differ in the value
    /// type: double, long, uint, int, bool, ushort and short. C# chooses by the argument's static
    /// type. An unsuffixed integer literal selects int, 5L selects long, 5u selects uint, and a
    /// char argument with no cast converts best to ushort.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Stream* WriteToStream(Stream* param0, double param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Stream* WriteToStream(Stream* param0, long param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Stream* WriteToStream(Stream* param0, uint param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Stream* WriteToStream(Stream* param0, int param1);

    /// <summary>
    /// The bool is marshaled as one byte, 1 or 0, not as the default four-byte Win32 BOOL.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Stream* WriteToStream(Stream* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    /// <summary>
    /// Returns a wide char pointer into the ShellString. The pointer is only as long-lived as the
    /// string object it came from.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetShellStringBuffer(ShellString* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseShellItem(ShellItem* param0);

    /// <summary>
    /// Four CreateShellItem overloads take the item plus nothing, a wide string, another ShellItem,
    /// or an IAtlStringMgr pointer. C# picks by the static type of the second argument.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ShellItem* CreateShellItem(ShellItem* param0);

    /// <summary>
    /// Takes a C runtime locale category int and a zero-terminated narrow locale name, returning a
    /// locale pointer.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe __crt_locale_pointers* _create_locale(int param0, sbyte* param1);

    /// <summary>
    /// Returns a 32-bit unsigned millisecond count that wraps to 0 after 4294967295 ms, about 49.7
    /// days. An elapsed time computed as later minus earlier in unchecked uint arithmetic stays
    /// correct across one wrap. For example, 5 - 4294967290 gives 11.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetTickCount();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ShellItem* CreateShellItem(ShellItem* param0, char* param1);

    /// <summary>
    /// Two InitPolyline overloads exist: this one takes a second polyline, and the one below takes
    /// a one-byte bool and an int. Both return the polyline pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsPolyline* InitPolyline(CTsPolyline* param0, CTsPolyline* param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsPolyline* AssignPolyline(CTsPolyline* param0, CTsPolyline* param1);

    /// <summary>
    /// Takes nothing and, like the C library function, returns a non-negative pseudo-random int no
    /// larger than RAND_MAX.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int rand();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsPolyline* InitPolyline(CTsPolyline* param0, [MarshalAs(UnmanagedType.U1)] bool param1, int param2);

    /// <summary>
    /// Takes a line and two points. The one-argument ResetLine overload further down takes only the
    /// line.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsLine* ResetLine(CTsLine* param0, CTsPoint* param1, CTsPoint* param2);

    /// <summary>
    /// Two ScalePoint overloads exist: this one takes only the point, and the later one adds a
    /// double passed by pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsPoint* ScalePoint(CTsPoint* param0);

    /// <summary>
    /// The uint goes by value, so the call cannot report a position back through it. GetFirstCurve,
    /// by contrast, takes its uint by pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ITsCurve* GetPolylineCurve(CTsPolyline* param0, uint param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseNarrowString(sbyte* param0);

    /// <summary>
    /// Matches GDI Polyline: device context, a contiguous tagPOINT array, and its count. The count
    /// is in points, not bytes. A managed tagPOINT array must be pinned with fixed for the call,
    /// and a zero result means failure.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int Polyline(HDC__* param0, tagPOINT* param1, int param2);

    /// <summary>
    /// After the pen object come two ints and a uint colour, the same shape as CreatePen below.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CPen* CreatePenObject(CPen* param0, int param1, int param2, uint param3);

    /// <summary>
    /// Same arguments as Polyline. GDI Polygon closes the outline from the last point back to the
    /// first and fills it with the selected brush.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int Polygon(HDC__* param0, tagPOINT* param1, int param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetDeviceCaps(CDC* param0);

    /// <summary>
    /// Two SelectGdiObject overloads exist, one for CBrush and one for CPen. Each returns a pointer
    /// of the type passed in, and C# selects the overload by that pointer type.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CBrush* SelectGdiObject(CDC* param0, CBrush* param1);

    /// <summary>
    /// The uint is a COLORREF with red in the low byte, then green, then blue. Pure red is 255
    /// (0x000000FF) and pure blue is 16711680 (0x00FF0000).
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HBRUSH__* CreateSolidBrush(uint param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CPen* SelectGdiObject(CDC* param0, CPen* param1);

    /// <summary>
    /// Matches GDI CreatePen: style, width and COLORREF. The result is a raw pen handle pointer,
    /// with null meaning failure.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HPEN__* CreatePen(int param0, int param1, uint param2);

    /// <summary>
    /// The final uint is a COLORREF in the same byte order as CreateSolidBrush.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FillSolidRect(CDC* param0, int param1, int param2, int param3, int param4, uint param5);

    /// <summary>
    /// The window comes first and the DC second. A DC obtained from GetDC, declared below, is meant
    /// to come back here with the same window pointer it was obtained for.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ReleaseDC(HWND__* param0, HDC__* param1);

    /// <summary>
    /// Takes a device context and an untyped pointer and returns a CGdiObject pointer.
    /// AttachGdiObject and DeleteGdiObject are the other calls here that take CGdiObject.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CGdiObject* GetGdiObject(HDC__* param0, void* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AttachGdiObject(CGdiObject* param0, void* param1);

    /// <summary>
    /// Width comes before height, both as int, and the bitmap is compatible with the given DC.
    /// Passing a memory DC from CreateCompatibleDC yields a one-bit monochrome bitmap in GDI, so
    /// the source is usually a window or screen DC.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HBITMAP__* CreateCompatibleBitmap(HDC__* param0, int param1, int param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AttachDeviceContext(CDC* param0, HDC__* param1);

    /// <summary>
    /// A null argument asks GDI for a memory DC compatible with the current screen.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HDC__* CreateCompatibleDC(HDC__* param0);

    /// <summary>
    /// Maps a raw device context to a CDC pointer.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CDC* FromHandle(HDC__* param0);

    /// <summary>
    /// In the Win32 function of this name, a null window pointer returns a DC for the whole screen.
    /// The DC must later go back through ReleaseDC.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HDC__* GetDC(HWND__* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWnd* GetWindowWrapper(HWND__* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HWND__* GetDesktopWindow();

    /// <summary>
    /// Takes a CGdiObject and returns an int status.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DeleteGdiObject(CGdiObject* param0);

    /// <summary>
    /// Text as a zero-terminated wide string, followed by two uint values; returns an int.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AfxMessageBox(char* param0, uint param1, uint param2);

    /// <summary>
    /// Single-argument delete. Unlike the sized overload above, it keeps SetLastError on.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseDeviceContext(CDC* param0);

    /// <summary>
    /// Takes and returns a CDC pointer. ReleaseDeviceContext above is the matching release for the
    /// same type.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CDC* CreateDeviceContext(CDC* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CloseFile(CFile* param0);

    /// <summary>
    /// Takes the file, an untyped data pointer and a 32-bit unsigned value.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void WriteFile(CFile* param0, void* param1, uint param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AbortFile(CFile* param0);

    /// <summary>
    /// OpenFile, WriteFile, CloseFile and AbortFile are the only declarations here that take a
    /// CFile pointer. OpenFile takes a wide path and a uint.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CFile* OpenFile(CFile* param0, char* param1, uint param2);

    /// <summary>
    /// Takes the bitmap, a byte count as int, and an untyped buffer that must hold at least that
    /// many bytes; returns the bytes copied, 0 on failure. A 100 by 50 bitmap at 32 bits per pixel
    /// needs 100 * 4 * 50 = 20000 bytes.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetBitmapBits(HBITMAP__* param0, int param1, void* param2);

    /// <summary>
    /// Handle, buffer size in bytes, then buffer. With a null buffer, the Win32 function returns
    /// the size it needs.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetObjectW(void* param0, int param1, void* param2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ResetTransform(CTsTransform* param0);

    /// <summary>
    /// Takes and returns a CTsTransform pointer. ResetTransform above and FreeTransform below are
    /// the only other calls here on this type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsTransform* InitTransform(CTsTransform* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ClearPolyline(CTsPolyline* param0);

    /// <summary>
    /// Takes the polyline and a caller-supplied point and returns a point pointer. The caller
    /// provides the storage for the second argument, so it must be a valid CTsPoint.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsPoint* GetPolylineStart(CTsPolyline* param0, CTsPoint* param1);

    /// <summary>
    /// Takes an ITsCurve pointer. ArcAsCurve and GetPolylineCurve below both return that type, so
    /// an arc can be appended after being viewed as a curve.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AppendCurve(CTsPolyline* param0, ITsCurve* param1);

    /// <summary>
    /// Returns the vector's length as a double by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double VectorLength(CTsVector* param0);

    /// <summary>
    /// The uint goes by pointer, so the callee can write a value back into the caller's variable.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ITsCurve* GetFirstCurve(CTsPolyline* param0, uint* param1);

    /// <summary>
    /// Two AssignShellItem overloads exist, taking either a raw wide string or a ShellString
    /// pointer as the source.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ShellItem* AssignShellItem(ShellItem* param0, char* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ShellItem* AssignShellItem(ShellItem* param0, ShellString* param1);

    /// <summary>
    /// Two AppendShellItem overloads exist, taking either a raw wide string or another ShellItem.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ShellItem* AppendShellItem(ShellItem* param0, char* param1);

    /// <summary>
    /// Returns nonzero on success. On a zero result, the saved last error holds the reason, such as
    /// 2 for a missing file.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DeleteFileW(char* param0);

    /// <summary>
    /// The buffer length in UTF-16 units comes first and the buffer second, the reverse of most
    /// calls here. On success it returns the length without the terminator. If the result is larger
    /// than the length passed, the buffer was too small and the result is the size needed. For a
    /// five-character path, a 3-unit buffer returns 6.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetTempPathW(uint param0, char* param1);

    /// <summary>
    /// Takes the polyline and the curve to remove, both as raw pointers.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void RemoveCurve(CTsPolyline* param0, ITsCurve* param1);

    /// <summary>
    /// Sets a point from two doubles passed by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetPointCoordinates(CTsPoint* param0, double param1, double param2);

    /// <summary>
    /// Despite sharing its name with the Win32 function, this takes a CMutex pointer rather than a
    /// kernel handle. CreateMutexObject is the only other declaration here that uses CMutex.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseMutex(CMutex* param0);

    /// <summary>
    /// Shaped like GetPolylineStart: polyline plus caller-supplied point, returning a point
    /// pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsPoint* GetPolylineEnd(CTsPolyline* param0, CTsPoint* param1);

    /// <summary>
    /// Two InitVector overloads exist: this one builds from a point, and the one-argument form
    /// further down takes only the vector.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsVector* InitVector(CTsVector* param0, CTsPoint* param1);

    /// <summary>
    /// Four CreateArcFromPoints overloads exist: arc plus three points and a bool; arc, point,
    /// three doubles and a bool; arc, point and three doubles; and the arc alone. C# picks by count
    /// and types. Dropping the final bool from the six-argument form selects the five-argument
    /// double overload. Each bool goes as one byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsArc* CreateArcFromPoints(CTsArc* param0, CTsPoint* param1, CTsPoint* param2, CTsPoint* param3, [MarshalAs(UnmanagedType.U1)] bool param4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsArc* CreateArcFromPoints(CTsArc* param0, CTsPoint* param1, double param2, double param3, double param4, [MarshalAs(UnmanagedType.U1)] bool param5);

    /// <summary>
    /// Scales the vector by a double passed by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ScaleVector(CTsVector* param0, double param1);

    /// <summary>
    /// Takes two polylines, both as raw pointers.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void JoinPolylines(CTsPolyline* param0, CTsPolyline* param1);

    /// <summary>
    /// Sets the centre from a vector. SetArcCenterPoint below takes a point instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetArcCenter(CTsArc* param0, CTsVector* param1);

    /// <summary>
    /// Takes the polyline and a vector, both by raw pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OffsetPolyline(CTsPolyline* param0, CTsVector* param1);

    /// <summary>
    /// Takes a polyline, a point and a double. RotatePoint below has the same point-point-double
    /// shape.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void TransformPolyline(CTsPolyline* param0, CTsPoint* param1, double param2);

    /// <summary>
    /// Returns the polyline's length as a double by value. ArcLength below returns the same kind of
    /// value for arcs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double PolylineLength(CTsPolyline* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ScaleArc(CTsArc* param0, double param1);

    /// <summary>
    /// The arc and a caller-supplied vector go in, and a vector pointer comes back. GetArcEndVector
    /// below has the same shape.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsVector* GetArcStartVector(CTsArc* param0, CTsVector* param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ResetArc(CTsArc* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReversePolyline(CTsPolyline* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void RotatePoint(CTsPoint* param0, CTsPoint* param1, double param2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsVector* InitVector(CTsVector* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsVector* GetArcEndVector(CTsArc* param0, CTsVector* param1);

    /// <summary>
    /// SetArcStartAngle and SetArcEndAngle each take one double by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetArcStartAngle(CTsArc* param0, double param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetArcEndAngle(CTsArc* param0, double param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetArcCenterPoint(CTsArc* param0, CTsPoint* param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsArc* CreateArcFromPoints(CTsArc* param0);

    /// <summary>
    /// Arc, caller-supplied point and a double; returns a point pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsPoint* GetArcPointAt(CTsArc* param0, CTsPoint* param1, double param2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsPoint* GetArcCenterPoint(CTsArc* param0, CTsPoint* param1);

    /// <summary>
    /// Returns the arc as an ITsCurve pointer, the type that AppendCurve and RemoveCurve take for
    /// polylines.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ITsCurve* ArcAsCurve(CTsArc* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double ArcLength(CTsArc* param0);

    /// <summary>
    /// Target item, item to insert, and an int; returns the target item.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ShellItem* InsertShellItem(ShellItem* param0, ShellItem* param1, int param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ShellItem* TrimShellItem(ShellItem* param0);

    /// <summary>
    /// Takes one ShellItem and returns a ShellItem pointer.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ShellItem* ShellItemClone(ShellItem* param0);

    /// <summary>
    /// The return value is marshaled as one 16-bit UTF-16 unit, and the index is an int.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U2)]
    internal static extern unsafe char GetShellStringChar(ShellString* param0, int param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ShellItem* AppendShellItem(ShellItem* param0, ShellItem* param1);

    /// <summary>
    /// Returns an int. Together with GetShellStringChar, it gives index-based access to the string.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetShellStringLength(ShellString* param0);

    /// <summary>
    /// Parses leading decimal digits from a zero-terminated narrow string. "42abc" gives 42 and
    /// "abc" gives 0, so a result of 0 cannot distinguish a failed parse from a real zero.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int atoi(sbyte* param0);

    /// <summary>
    /// Same idea for doubles: "3.5x" gives 3.5. The decimal separator follows the C runtime locale,
    /// which setlocale below can change.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double atof(sbyte* param0);

    /// <summary>
    /// Message, file name, then a uint line number, the argument order of the C runtime assertion
    /// routine of this name.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _wassert(char* param0, char* param1, uint param2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsArc* CreateArcFromPoints(CTsArc* param0, CTsPoint* param1, double param2, double param3, double param4);

    /// <summary>
    /// Returns an IAtlStringMgr pointer of the kind that InitShellString and one CreateShellItem
    /// overload accept.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

    /// <summary>
    /// InitShellString and ReleaseShellString bracket a ShellString's life, with the string manager
    /// passed as the second argument here.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ShellString* InitShellString(ShellString* param0, ATL.IAtlStringMgr* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseShellString(ShellString* param0);

    /// <summary>
    /// Takes an int category and a narrow name. The matching release for this type is
    /// ReleaseLocaleInfo.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts._Locinfo* InitLocaleInfo(NativeLayouts._Locinfo* param0, int param1, sbyte* param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseLocaleInfo(NativeLayouts._Locinfo* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetLocaleInfoName(NativeLayouts._Locinfo* param0);

    /// <summary>
    /// Returns a 64-bit unsigned id read from the locale id object.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong GetLocaleId(NativeLayouts.locale.id* param0);

    /// <summary>
    /// The bool result is marshaled as one byte.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IsCodecvtPartial(NativeLayouts.codecvt_base* param0);

    /// <summary>
    /// Eight arguments in the pattern of a codecvt conversion: converter, state, narrow source
    /// begin and end, address of a source-next pointer, wide destination begin and end, and address
    /// of a destination-next pointer. The double pointers let the callee report progress, so after
    /// the call the next pointer minus the begin pointer gives the units consumed or written. The
    /// int result is a status.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ConvertStringBuffer(NativeLayouts.WideConverter* param0, _Mbstatet* param1, sbyte* param2, sbyte* param3, sbyte** param4, char* param5, char* param6, char** param7);

    /// <summary>
    /// The mirror of ConvertStringBuffer: wide source, narrow destination, with the same
    /// next-pointer out arguments.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ConvertWideStringBuffer(NativeLayouts.WideConverter* param0, _Mbstatet* param1, char* param2, char* param3, char** param4, sbyte* param5, sbyte* param6, sbyte** param7);

    /// <summary>
    /// Takes a state, a narrow source range and a source-next pointer address, but no destination.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetCodecvtLength(NativeLayouts.WideConverter* param0, _Mbstatet* param1, sbyte* param2, sbyte* param3, sbyte** param4);

    /// <summary>
    /// Takes the address of a facet pointer and a locale, and returns a 64-bit unsigned value.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong GetLocaleFacetIndex(NativeLayouts.locale.facet** param0, NativeLayouts.locale* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IsStreamBaseFixed(NativeLayouts.ios_base* param0);

    /// <summary>
    /// Returns an int read from the stream base. The width getters below return 64-bit values
    /// instead.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetStreamBasePrecision(NativeLayouts.ios_base* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long GetStreamBaseWidth(NativeLayouts.ios_base* param0);

    /// <summary>
    /// This overload adds a 64-bit argument to the width getter above.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long GetStreamBaseWidth(NativeLayouts.ios_base* param0, long param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.StreamSource* OpenStringStream(NativeLayouts.StreamSource* param0, sbyte* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ResetStream(Stream* param0);

    /// <summary>
    /// The length is a 64-bit signed long, so it can describe strings beyond 2 GB.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.OutputString* WriteStreamString(NativeLayouts.OutputString* param0, sbyte* param1, long param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ClearStreamString(NativeLayouts.OutputString* param0);

    /// <summary>
    /// Takes a StreamString and a StreamPosition and returns a StreamPosition pointer.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.StreamPosition* ConcatStreamString(NativeLayouts.StreamString* param0, NativeLayouts.StreamPosition* param1);

    /// <summary>
    /// Takes a StreamString, a 64-bit length and an int.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.StreamString* ResizeStreamString(NativeLayouts.StreamString* param0, long param1, int param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.StreamString* AssignStreamString(NativeLayouts.StreamString* param0, sbyte* param1, long param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ResetStreamString(NativeLayouts.StreamString* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseStringBuffer(NativeLayouts.StringBuffer* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ResetStringStream(NativeLayouts.StringStream* param0);

    /// <summary>
    /// Same eight-argument next-pointer pattern as ConvertStringBuffer, but narrow to narrow.
    /// ConvertMultibyteBuffer below has the identical signature.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ConvertMultibyteString(NativeLayouts.MultibyteConverter* param0, _Mbstatet* param1, sbyte* param2, sbyte* param3, sbyte** param4, sbyte* param5, sbyte* param6, sbyte** param7);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ConvertMultibyteBuffer(NativeLayouts.MultibyteConverter* param0, _Mbstatet* param1, sbyte* param2, sbyte* param3, sbyte** param4, sbyte* param5, sbyte* param6, sbyte** param7);

    /// <summary>
    /// The bool goes as one byte, followed by an int.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Stream* WriteLocaleStream(Stream* param0, LocaleFacet* param1, [MarshalAs(UnmanagedType.U1)] bool param2, int param3);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetLocaleFacetCategory(LocaleFacet* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetLocaleFacetName(LocaleFacet* param0);

    /// <summary>
    /// SetCodeConverterMode and SetCodeConverterFlag share the same shape: converter, int, one-byte
    /// bool.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetCodeConverterMode(CodeConverter* param0, int param1, [MarshalAs(UnmanagedType.U1)] bool param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetCodeConverterFlag(CodeConverter* param0, int param1, [MarshalAs(UnmanagedType.U1)] bool param2);

    /// <summary>
    /// WriteStringBuffer and WriteStringStream take the same buffer, one-byte bool and int, but
    /// work on different target types.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.OutputString* WriteStringBuffer(NativeLayouts.OutputString* param0, NativeLayouts.StringBuffer* param1, [MarshalAs(UnmanagedType.U1)] bool param2, int param3);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.StreamString* WriteStringStream(NativeLayouts.StreamString* param0, NativeLayouts.StringBuffer* param1, [MarshalAs(UnmanagedType.U1)] bool param2, int param3);

    /// <summary>
    /// This getter and the other StringBuffer getters below each take only the buffer and return a
    /// narrow char pointer into it.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetStringBufferPointer(NativeLayouts.StringBuffer* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetStringBufferData(NativeLayouts.StringBuffer* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetStringBufferSize(NativeLayouts.StringBuffer* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetStringBufferCapacity(NativeLayouts.StringBuffer* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetStringBufferEnd(NativeLayouts.StringBuffer* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetStringBufferBegin(NativeLayouts.StringBuffer* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetStringBufferNext(NativeLayouts.StringBuffer* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetStringBufferPrev(NativeLayouts.StringBuffer* param0);

    /// <summary>
    /// Takes and returns a StringStream pointer.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.StringStream* CloneStringStream(NativeLayouts.StringStream* param0);

    /// <summary>
    /// SetStringStreamFlag and ClearStringStreamFlag take the same stream, int and one-byte bool
    /// arguments.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetStringStreamFlag(NativeLayouts.StringStream* param0, int param1, [MarshalAs(UnmanagedType.U1)] bool param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ClearStringStreamFlag(NativeLayouts.StringStream* param0, int param1, [MarshalAs(UnmanagedType.U1)] bool param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ConvertMultibyteSequence(NativeLayouts.MultibyteConverter* param0, _Mbstatet* param1, sbyte* param2, sbyte* param3, sbyte** param4);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseLocaleFacet(LocaleFacet* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.locale* ImbueLocaleFacet(LocaleFacet* param0, NativeLayouts.locale* param1);

    /// <summary>
    /// This overload takes the buffer plus six pointer arguments, four of them pointer-to-pointer
    /// and two int pointers, which the callee can write through. The one-argument overload below
    /// takes only the buffer.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ResetStringBuffer(NativeLayouts.StringBuffer* param0, sbyte** param1, sbyte** param2, int* param3, sbyte** param4, sbyte** param5, int* param6);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ResetStringBuffer(NativeLayouts.StringBuffer* param0);

    /// <summary>
    /// Takes the buffer and three narrow char pointers.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AppendStringBuffer(NativeLayouts.StringBuffer* param0, sbyte* param1, sbyte* param2, sbyte* param3);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.locale* ImbueStringBuffer(NativeLayouts.StringBuffer* param0, NativeLayouts.locale* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.StringBuffer* CloneStringBuffer(NativeLayouts.StringBuffer* param0);

    /// <summary>
    /// The char goes as one 16-bit unit and the result comes back as a ushort.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort IsLocaleChar(LocaleFacet* param0, [MarshalAs(UnmanagedType.U2)] char param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong GetLocaleFacetId(NativeLayouts.locale.facet** param0, NativeLayouts.locale* param1);

    /// <summary>
    /// A wide char pointer with a 64-bit count.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long ScanLocaleChars(LocaleFacet* param0, char* param1, long param2);

    /// <summary>
    /// Two GetCodeConverterChar overloads exist: this one takes only the converter, and the later
    /// one also takes a char. Both return one 16-bit unit.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U2)]
    internal static extern unsafe char GetCodeConverterChar(CodeConverter* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe LocaleFacet* GetCodeConverterFacet(CodeConverter* param0);

    /// <summary>
    /// Takes and returns a Stream pointer.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Stream* CloneStream(Stream* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FlushStream(Stream* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Stream* ConvertToStream(CodeConverter* param0);

    /// <summary>
    /// Takes a wide name and two ints, and returns an _iobuf pointer. That pointer is what fclose,
    /// fwrite, fgetc and the other C runtime stream calls below accept.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _iobuf* OpenStreamBuffer(char* param0, int param1, int param2);

    /// <summary>
    /// Returns 0 on success and EOF (-1) on failure. The stream pointer must not be used after this
    /// call.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fclose(_iobuf* param0);

    /// <summary>
    /// Each of the three out arguments is the address of a pointer slot that the callee fills.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _get_stream_buffer_pointers(_iobuf* param0, sbyte*** param1, sbyte*** param2, int** param3);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetStreamState();

    /// <summary>
    /// Each _lock_file needs a matching _unlock_file on the same stream from the same thread,
    /// including on paths that throw; otherwise other threads using that stream block.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _lock_file(_iobuf* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _unlock_file(_iobuf* param0);

    /// <summary>
    /// Buffer, item size, item count, stream. It returns how many whole items were written, so
    /// writing 3 items of 8 bytes returns 3 on success, and bytes written equal the result times 8.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong fwrite(void* param0, ulong param1, ulong param2, _iobuf* param3);

    /// <summary>
    /// The position is an opaque 64-bit value. Only a value obtained from fgetpos should be passed
    /// to fsetpos.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgetpos(_iobuf* param0, long* param1);

    /// <summary>
    /// The origin int follows the C convention: 0 for the start, 1 for the current position and 2
    /// for the end. The offset is 64-bit, so files beyond 2 GB are reachable.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _fseeki64(_iobuf* param0, long param1, int param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fsetpos(_iobuf* param0, long* param1);

    /// <summary>
    /// Stream, narrow buffer, int and a 64-bit unsigned size.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetStreamBuffer(_iobuf* param0, sbyte* param1, int param2, ulong param3);

    /// <summary>
    /// Returns 0 on success. A null stream flushes all output streams in the C runtime.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fflush(_iobuf* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.locale* CopyLocale(NativeLayouts.locale* param0, NativeLayouts.locale* param1);

    /// <summary>
    /// The int pointer lets the callee both read a capacity and write back a result length, while
    /// the last argument is an int by value. ezcompress below has the identical shape.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ezuncompress(byte* param0, int* param1, byte* param2, int param3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ezcompress(byte* param0, int* param1, byte* param2, int param3);

    /// <summary>
    /// Address, size, then free type. In the Win32 contract, releasing a whole reservation requires
    /// size 0 with MEM_RELEASE, and a nonzero size in that case makes the call fail.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VirtualFree(void* param0, ulong param1, uint param2);

    /// <summary>
    /// Address hint (null lets the system choose), size, allocation type and protection. The size
    /// is rounded up to whole pages, so on a system with 4096-byte pages a 5000-byte commit takes
    /// 8192 bytes. GetSystemInfo below reports the page size.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* VirtualAlloc(void* param0, ulong param1, uint param2, uint param3);

    /// <summary>
    /// Pushes one wide char back onto the stream. The C library guarantees only one pushed-back
    /// character between reads.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort ungetwc(ushort param0, _iobuf* param1);

    /// <summary>
    /// Same as ungetwc for narrow streams. Pushing back EOF (-1) fails and leaves the stream
    /// unchanged.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ungetc(int param0, _iobuf* param1);

    /// <summary>
    /// The char goes as one 16-bit unit, and the ushort result is what was written or the wide EOF
    /// marker.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort WriteStreamWideChar([MarshalAs(UnmanagedType.U2)] char param0, _iobuf* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WriteStreamChar(int param0, _iobuf* param1);

    /// <summary>
    /// Returns a ushort, so the wide end-of-file marker must be checked before the value is used as
    /// text.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort ReadStreamWideChar(_iobuf* param0);

    /// <summary>
    /// Returns the byte as an int from 0 to 255, or -1 (EOF) at end of file or on error. Check for
    /// -1 before narrowing the result to a byte.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgetc(_iobuf* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.locale._Locimp* GetGlobalLocaleImpl();

    /// <summary>
    /// The bool goes as one byte. CreateClassicLocaleImpl below has the same shape.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.locale._Locimp* CreateLocaleImpl([MarshalAs(UnmanagedType.U1)] bool param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowLocaleError(sbyte* param0);

    /// <summary>
    /// Takes locale info, an int, a base implementation and a locale, and returns a new
    /// implementation pointer.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.locale._Locimp* CreateLocaleFromInfo(NativeLayouts._Locinfo* param0, int param1, NativeLayouts.locale._Locimp* param2, NativeLayouts.locale* param3);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.locale._Locimp* CreateClassicLocaleImpl([MarshalAs(UnmanagedType.U1)] bool param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseLocaleLock(NativeLayouts._Lockit* param0);

    /// <summary>
    /// Takes caller storage for the lock object and an int. ReleaseLocaleLock on the same object
    /// undoes it, and holding it across unrelated work blocks other locale users.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts._Lockit* AcquireLocaleLock(NativeLayouts._Lockit* param0, int param1);

    /// <summary>
    /// Returns a pointer to the calling thread's errno. Read it right after the failing C runtime
    /// call, before another call overwrites it.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* _errno();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo();

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetShellStringData(ShellString* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ShellItem* CreateShellItem(ShellItem* param0, ShellItem* param1);

    /// <summary>
    /// The timeout is in milliseconds as a uint, and 4294967295 waits forever. The call returns 0
    /// when the object is signalled, 258 on timeout and 4294967295 on failure.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint WaitForSingleObject(void* param0, uint param1);

    /// <summary>
    /// Returns nonzero on success, and the handle is invalid afterwards either way.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CloseHandle(void* param0);

    /// <summary>
    /// Thread handle and an exit code as uint; returns nonzero on success.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int TerminateThread(void* param0, uint param1);

    /// <summary>
    /// Suspends the calling thread for the given number of milliseconds.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint param0);

    /// <summary>
    /// After the CMutex object come an int initial-ownership flag, a wide name and security
    /// attributes, the order of the MFC CMutex constructor. Null attributes mean defaults.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CMutex* CreateMutexObject(CMutex* param0, int param1, char* param2, _SECURITY_ATTRIBUTES* param3);

    /// <summary>
    /// Fills a caller-supplied _SYSTEM_INFO struct, which includes the page size and processor
    /// count.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void GetSystemInfo(_SYSTEM_INFO* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseCollator(Collator* param0);

    /// <summary>
    /// Collator storage, a locale facet, a one-byte bool and an int. ReleaseCollator is the
    /// matching release for this type.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Collator* InitCollator(Collator* param0, LocaleFacet* param1, [MarshalAs(UnmanagedType.U1)] bool param2, int param3);

    /// <summary>
    /// Returns nonzero on success. Only the last path element is created, and an existing directory
    /// counts as failure with last error 183.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CreateDirectoryW(char* param0, _SECURITY_ATTRIBUTES* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FindClose(void* param0);

    /// <summary>
    /// Returns a search handle, or on failure INVALID_HANDLE_VALUE (-1 as a pointer) rather than
    /// null, so a null check does not detect failure. A valid handle must be closed with FindClose,
    /// not CloseHandle.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* FindFirstFileW(char* param0, _WIN32_FIND_DATAW* param1);

    /// <summary>
    /// Like the other registry calls here, it returns the error code directly, 0 meaning success,
    /// rather than a BOOL with the code in the last error.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int RegCloseKey(HKEY__* param0);

    /// <summary>
    /// Key, value name, a reserved pointer that must be null, type out, data buffer, and an in/out
    /// byte count. On entry the count holds the buffer size, and on return it holds the bytes
    /// written. If the buffer is too small, the call returns 234 and sets the count to the size
    /// needed.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int RegQueryValueExW(HKEY__* param0, char* param1, uint* param2, uint* param3, byte* param4, uint* param5);

    /// <summary>
    /// Key, subkey name, options, access mask, then the address that receives the opened key. A key
    /// opened here must later go to RegCloseKey.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int RegOpenKeyExW(HKEY__* param0, char* param1, uint param2, uint param3, HKEY__** param4);

    /// <summary>
    /// InitStdioFile and ReleaseStdioFile are the only declarations here that take a CStdioFile
    /// pointer.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CStdioFile* InitStdioFile(CStdioFile* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseStdioFile(CStdioFile* param0);

    /// <summary>
    /// Converts one narrow char by value and returns one 16-bit unit.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U2)]
    internal static extern unsafe char WidenChar(NativeLayouts.WideningFacet* param0, sbyte param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong GetLocaleFacetCount(NativeLayouts.locale.facet** param0, NativeLayouts.locale* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.locale* ImbueStreamBase(NativeLayouts.ios_base* param0, NativeLayouts.locale* param1);

    /// <summary>
    /// Separate names for signed and unsigned ints mean that picking one of these never depends on
    /// C# overload resolution, unlike WriteToStream.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Stream* WriteSignedToStream(Stream* param0, int param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Stream* WriteUnsignedToStream(Stream* param0, uint param1);

    /// <summary>
    /// This ushort overload is where a char argument lands when it is passed to WriteToStream.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Stream* WriteToStream(Stream* param0, ushort param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Stream* WriteToStream(Stream* param0, short param1);

    /// <summary>
    /// Returns a pointer to a per-thread tm buffer inside the C runtime that the next call
    /// overwrites, so copy the struct before calling again. _localtime64_s below fills caller
    /// storage instead.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe tm* _localtime64(long* param0);

    /// <summary>
    /// Returns seconds since the Unix epoch as a 64-bit value, also storing it through the pointer
    /// when that pointer is not null.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long _time64(long* param0);

    /// <summary>
    /// Category and narrow locale name. A null name only queries the current setting, and the
    /// returned string belongs to the runtime.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* setlocale(int param0, sbyte* param1);

    /// <summary>
    /// Buffer, capacity in UTF-16 units, format, and a raw argument list. If the output does not
    /// fit, it returns -1 and the buffer may lack a terminator, so callers terminate it themselves.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _vsnwprintf(char* param0, ulong param1, char* param2, sbyte* param3);

    /// <summary>
    /// DllImport with cdecl but no SetLastError, plus PreserveSig. The flag goes as one byte.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetSecurityLock(CTsSecurityClient* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IsSecurityLocked(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetSecurityPersistent(CTsSecurityClient* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    /// <summary>
    /// The security client followed by eight zero-terminated wide strings. Each string must stay
    /// pinned for the whole call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ApplySecurityCredentials(CTsSecurityClient* param0, char* param1, char* param2, char* param3, char* param4, char* param5, char* param6, char* param7, char* param8);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ClearSecurityLock(CTsSecurityClient* param0);

    /// <summary>
    /// Takes a wide label and an int after the client.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetSecurityLabel(CTsSecurityClient* param0, char* param1, int param2);

    /// <summary>
    /// Window, verb, file, parameters, working directory and show command. The returned pointer's
    /// value is above 32 on success, and 32 or below is an error code; for example, 2 means the
    /// file was not found.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HINSTANCE__* ShellExecuteW(HWND__* param0, char* param1, char* param2, char* param3, char* param4, int param5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int LoadSecurityToken(CTsSecurityClient* param0, char* param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ResetSecurityToken(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ValidateSecurityToken(CTsSecurityClient* param0);

    /// <summary>
    /// Takes a StringHandle pointer and an int after the client.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ApplySecurityPolicy(CTsSecurityClient* param0, StringHandle* param1, int param2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long GetSecurityTimestamp(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long GetSecurityExpiry(CTsSecurityClient* param0);

    /// <summary>
    /// Fills the caller's tm and returns 0 or an errno value, so, unlike _localtime64, no buffer is
    /// shared between calls.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _localtime64_s(tm* param0, long* param1);

    /// <summary>
    /// Returns the wide chars written, excluding the terminator, or 0 when the result does not fit.
    /// A 0 can therefore also mean an empty expansion.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong wcsftime(char* param0, ulong param1, char* param2, tm* param3);

    /// <summary>
    /// GetSecurityStatus, GetSecurityLevel, SetSecurityLock and CreateSecurityClient are the only
    /// security calls here with a DllImport, and none of them saves the last error.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetSecurityStatus(CTsSecurityClient* param0);

    /// <summary>
    /// The bool result is marshaled as one byte. IsSecurityLocked and IsSecurityEnabled use the
    /// same form.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IsSecurityValid(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetSecurityCode(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetSecurityFlagsValue(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetSecurityMask(CTsSecurityClient* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetSecurityLevel(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetSecurityRank(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetSecurityCount(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetSecurityIndex(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetSecurityOffset(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IsSecurityEnabled(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetSecurityEnabled(CTsSecurityClient* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetSecurityState(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetSecurityHandle(CTsSecurityClient* param0);

    /// <summary>
    /// Returns a wide char pointer owned by the client object.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetSecurityName(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetSecurityVersion(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetSecurityType(CTsSecurityClient* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetSecurityGroup(CTsSecurityClient* param0);

    /// <summary>
    /// SetSecurityGroup, SetSecurityMode, SetSecurityFlags and SetSecurityLevel each take one int
    /// by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetSecurityGroup(CTsSecurityClient* param0, int param1);

    /// <summary>
    /// SetSecurityOwner, SetSecurityDomain, SetSecurityUser and SetSecurityPassword each take one
    /// zero-terminated wide string that must stay pinned for the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetSecurityOwner(CTsSecurityClient* param0, char* param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetSecurityDomain(CTsSecurityClient* param0, char* param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetSecurityUser(CTsSecurityClient* param0, char* param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetSecurityPassword(CTsSecurityClient* param0, char* param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetSecurityMode(CTsSecurityClient* param0, int param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetSecurityFlags(CTsSecurityClient* param0, int param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetSecurityLevel(CTsSecurityClient* param0, int param1);

    /// <summary>
    /// Takes nothing and is the only declaration here that returns a CTsSecurityClient pointer,
    /// which every other security call takes first.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsSecurityClient* CreateSecurityClient();

    /// <summary>
    /// The narrow counterpart of wcsftime, with the same return rule: 0 when the output does not
    /// fit.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong strftime(sbyte* param0, ulong param1, sbyte* param2, tm* param3);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.IAtlStringMgr* GetShellItemStringManager(ShellItem* param0);

    /// <summary>
    /// This overload builds the item from an IAtlStringMgr, such as one from AfxGetStringManager or
    /// GetShellItemStringManager.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ShellItem* CreateShellItem(ShellItem* param0, ATL.IAtlStringMgr* param1);

    /// <summary>
    /// Two string pieces, each passed as a wide pointer plus an int length, follow the target
    /// ShellString.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ConcatShellString(ShellString* param0, char* param1, int param2, char* param3, int param4);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CloseFileFind(CFileFind* param0);

    /// <summary>
    /// The search object, a wide pattern and a uint; returns an int status.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FindFile(CFileFind* param0, char* param1, uint param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseFileFind(CFileFind* param0);

    /// <summary>
    /// InitFileFind, FindFile, CloseFileFind and ReleaseFileFind are the only declarations here
    /// that take a CFileFind pointer.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CFileFind* InitFileFind(CFileFind* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int QueryPath(char* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareShellItem(ShellItem* param0, char* param1);

    /// <summary>
    /// Case-insensitive comparison of two zero-terminated wide strings. Only 0 means equal, and the
    /// sign, not the magnitude, carries the order.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _wcsicmp(char* param0, char* param1);

    /// <summary>
    /// Critical-section storage plus two uint values; returns an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InitCriticalSection(_RTL_CRITICAL_SECTION* param0, uint param1, uint param2);

    /// <summary>
    /// ComModuleInit, ComModuleTerm and ComModuleReset are the only declarations here that take a
    /// CAtlComModule pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CAtlComModule* ComModuleInit(ATL.CAtlComModule* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ComModuleTerm(ATL.CAtlComModule* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ComModuleReset(ATL.CAtlComModule* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeTransform(CTsTransform* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreePoint(CTsPoint* param0);

    /// <summary>
    /// A 64-bit unsigned size. For a zero size the C library may return null or a unique pointer,
    /// so null alone does not signal failure in that case.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* malloc(ulong param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FindInShellItem(ShellItem* param0, char* param1);

    /// <summary>
    /// The bool result is marshaled as one byte.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IsShellStringEmpty(ShellString* param0);

    /// <summary>
    /// Takes and returns a double by value, with no pointer or native object involved.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double Angle360(double param0);

    /// <summary>
    /// Takes a CTsElementBlock and a StringHandle and returns the block pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsElementBlock* AddElementToBlock(CTsElementBlock* param0, StringHandle* param1);

    /// <summary>
    /// Two SetStreamFlagsRange overloads take one or two ints after the stream base.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetStreamFlagsRange(NativeLayouts.ios_base* param0, int param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetStreamFlagsRange(NativeLayouts.ios_base* param0, int param1, int param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U2)]
    internal static extern unsafe char GetCodeConverterChar(CodeConverter* param0, [MarshalAs(UnmanagedType.U2)] char param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NativeLayouts.SeekableBuffer* SeekStreamBuffer(NativeLayouts.SeekableBuffer* param0, long param1);

    /// <summary>
    /// Returns a pointer into the first string at its first char that appears in the second, or
    /// null if none does. For "a,b" with "," it points one unit past the start.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* wcspbrk(char* param0, char* param1);

    /// <summary>
    /// ReadLocaleChar, ReadLocaleSecondary and ReadLocaleTertiary each take only the facet and
    /// return a ushort.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort ReadLocaleChar(LocaleFacet* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort ReadLocaleSecondary(LocaleFacet* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort ReadLocaleTertiary(LocaleFacet* param0);

    /// <summary>
    /// Both the bool argument and the bool result go as one byte.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool ApplyCollatorFlag(Collator* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    /// <summary>
    /// This one-argument ResetLine overload takes only the line. ResetText, ResetCircle and
    /// ResetHatch below follow the same take-and-return shape.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsLine* ResetLine(CTsLine* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsText* ResetText(CTsText* param0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsCircle* ResetCircle(CTsCircle* param0);

    /// <summary>
    /// An int code and a wide string.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AfxThrowArchiveException(int param0, char* param1);

    /// <summary>
    /// Takes the stream base and a 64-bit position, and returns a 64-bit value.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long SetStreamPosition(NativeLayouts.ios_base* param0, long param1);

    /// <summary>
    /// This ScalePoint overload passes the double by pointer, so the callee can read or change the
    /// caller's variable.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsPoint* ScalePoint(CTsPoint* param0, double* param1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTsHatch* ResetHatch(CTsHatch* param0);
}
