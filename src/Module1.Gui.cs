// Module1 members of the vehicle editor, vehicle details and settings windows: the native
// settings, selected vehicle, vehicle library view, vehicle details and plan drawings that their
// wrapper classes (CSettingsRef, CSelectedVehicleRef, CAtRevitGuiViewRef, CAsmDetailsRef,
// CPlanViewRef, CUnitPlanViewRef, CDrawProfileRef, CDocumentRef) call. Strings go to the native
// layer as char* and come back as char* (new string). These run only under WPF, so the native
// stand-in in stubs/native holds none of them but the view's type lists.
using System;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using NativeLayouts;

internal unsafe partial class Module1
{
    /// <summary>
    /// Draws an element block on the two canvases: each goes to the native drawing in a GCHandle
    /// (a CanvasHandle, read back with GetCanvasTarget), freed when the drawing is done.
    /// </summary>
    internal static void DrawElementBlock(CGrElementBlock* block, Canvas geomCanvas, Canvas textCanvas)
    {
        // GCHandle.Alloc makes a normal (strong) handle, so geomCanvas cannot be collected while
        // the native drawing holds it. The handle's IntPtr is widened to a long so that the
        // address of this 8-byte local can be passed as a CanvasHandle*; the pointer points
        // straight at the handle value.
        long geom = (long)GCHandle.ToIntPtr(GCHandle.Alloc(geomCanvas));
        // The text canvas gets its own handle in the same form. Parameter order matters: the
        // geometry handle always goes first and the text handle second, matching the extern's
        // param1 and param2.
        long text = (long)GCHandle.ToIntPtr(GCHandle.Alloc(textCanvas));
        try
        {
            // The arguments are pointer types, so this call binds to the extern overload below,
            // not back to this method. &geom and &text are addresses of this method's locals, so
            // they are valid only until it returns. The native drawing may use them during the
            // call but must not keep them.
            DrawElementBlock(block, (CanvasHandle*)&geom, (CanvasHandle*)&text);
        }
        finally
        {
            // This runs in finally, so a drawing that throws still releases both handles. Without
            // it, every call would leave two handles behind, and each would keep its canvas alive
            // for the life of the process.
            FreeCanvasHandle((CanvasHandle*)&geom);
            // Each handle is freed exactly once, through the same local address that was passed to
            // the drawing.
            FreeCanvasHandle((CanvasHandle*)&text);
        }
    }

    /// <summary>
    /// This is the native entry point that the managed overload above forwards to. The canvases
    /// reach it only as handle pointers, never as managed references.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void DrawElementBlock(CGrElementBlock* param0, CanvasHandle* param1, CanvasHandle* param2);

    // ---- settings (CSettingsRef) ----

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetROSteeringLockAngle(CAtRevitSettings* param0);

    /// <summary>
    /// Each double setting is a Get/Set pair on the same CAtRevitSettings pointer. The setter takes
    /// the value by copy, and the getter returns it as a plain double with no marshaling.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetROSteeringLockAngle(CAtRevitSettings* param0, double param1);

    /// <summary>
    /// This is the same getter form as the steering lock angle, read from the same settings object.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetROArticulatingAngle(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetROArticulatingAngle(CAtRevitSettings* param0, double param1);

    /// <summary>
    /// MarshalAs U1 makes the return a one-byte bool. Without it, bool is marshaled as a four-byte
    /// Win32 BOOL, and the three extra bytes read from the return register could turn a native
    /// false into true.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetAutoUpdate(CAtRevitSettings* param0);

    /// <summary>
    /// The U1 on the parameter sends the bool as one byte, matching the getter's return. Every bool
    /// setter in this group uses the same form.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetAutoUpdate(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    /// <summary>
    /// From here the Draw flags repeat one pattern: a U1 getter and a U1 setter per flag, all on
    /// the same settings object.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetDrawVehicleAngles(CAtRevitSettings* param0);

    /// <summary>
    /// Setters return nothing, so a caller that needs to confirm a change must read the flag back
    /// with the matching getter.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetDrawVehicleAngles(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetDrawPath(CAtRevitSettings* param0);

    /// <summary>
    /// This is the same one-byte form as the other Draw flags.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetDrawPath(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetDrawPathIcons(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetDrawPathIcons(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetDrawVehicleName(CAtRevitSettings* param0);

    /// <summary>
    /// This is the vehicle-name flag setter, in the same form as the others.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetDrawVehicleName(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetDrawVehicle(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetDrawVehicle(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    /// <summary>
    /// The tire flags, including the front, rear and tread flags below, are separate pairs. Each
    /// one is read and written on its own.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetDrawTires(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetDrawTires(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetDrawTireTreads(CAtRevitSettings* param0);

    /// <summary>
    /// This is the tread flag setter, in the same one-byte form.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetDrawTireTreads(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetDrawFrontTires(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetDrawFrontTires(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetDrawRearTires(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetDrawRearTires(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    /// <summary>
    /// The clearance visibility flags are bools. The clearance distances further down are doubles
    /// in separate Get/Set pairs.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetDrawFrontClearance(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetDrawFrontClearance(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetDrawRearClearance(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetDrawRearClearance(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    /// <summary>
    /// This is the vehicle body flag, with the same pairing as the other Draw flags.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetDrawVehicleBody(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetDrawVehicleBody(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetDrawBodyClearance(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetDrawBodyClearance(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    /// <summary>
    /// Each clearance distance is a double Get/Set pair. It is held apart from the bool that
    /// decides whether that clearance is drawn.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetFrontClearance(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetFrontClearance(CAtRevitSettings* param0, double param1);

    /// <summary>
    /// This is the rear clearance distance, in the same form as the front.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetRearClearance(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetRearClearance(CAtRevitSettings* param0, double param1);

    /// <summary>
    /// This is the body clearance distance, in the same form.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetBodyClearance(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetBodyClearance(CAtRevitSettings* param0, double param1);

    /// <summary>
    /// This flag and UseCurrentVehicle are stored on the settings object like the Draw flags, in
    /// the same U1 form.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetUseCurrentSettings(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetUseCurrentSettings(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool GetUseCurrentVehicle(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetUseCurrentVehicle(CAtRevitSettings* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

    /// <summary>
    /// char in C# is two bytes, so each returned char* points at UTF-16 text. Nothing here frees
    /// the pointer, so its memory stays with the native side.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetProgramName(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetVersionNumber(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetBuildDate(CAtRevitSettings* param0);

    /// <summary>
    /// This directory text is returned in the same raw char* form as the program name.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetResourceDirectory(CAtRevitSettings* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetTypeDirectory(CAtRevitSettings* param0);

    /// <summary>
    /// SaveSettings takes no value of its own. It acts on the same CAtRevitSettings pointer that
    /// every getter and setter above uses.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SaveSettings(CAtRevitSettings* param0);

    // ---- the licence facts that the settings show, from the licence presenter ----

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetLicenseNumberText(CTsSecurityPresenter* param0);

    /// <summary>
    /// The licence texts all come from a CTsSecurityPresenter*, the same type as the hva field,
    /// rather than from the settings object.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetInstallationCodeText(CTsSecurityPresenter* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetMapExpirationText(CTsSecurityPresenter* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetRentalExpirationText(CTsSecurityPresenter* param0);

    /// <summary>
    /// This is returned as text like the other licence facts, not as a number.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetNumUsersText(CTsSecurityPresenter* param0);

    // ---- the current vehicle, kept by the document (CSelectedVehicleRef) and its unit name (CDocumentRef) ----

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetCurrentUnitTypeStr(CAtRevitDoc* param0);

    /// <summary>
    /// These members take a CAtRevitDoc* rather than the settings pointer, so they read the
    /// document's current choice and not a stored preference.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetCurrentVehicle(CAtRevitDoc* param0);

    /// <summary>
    /// The char* argument is a raw pointer with no length. The caller must keep the string's memory
    /// fixed, for example with a fixed block, for the whole call.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetCurrentVehicle(CAtRevitDoc* param0, char* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetCurrentLibrary(CAtRevitDoc* param0);

    /// <summary>
    /// This setter, like the other string setters in this group, takes one char* with the same
    /// fixing rule.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetCurrentLibrary(CAtRevitDoc* param0, char* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetCurrentProfileType(CAtRevitDoc* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetCurrentProfileType(CAtRevitDoc* param0, char* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetCurrentProfileTypeFilename(CAtRevitDoc* param0);

    /// <summary>
    /// The profile type and its filename are separate strings with separate setters. Changing one
    /// does not pass the other.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetCurrentProfileTypeFilename(CAtRevitDoc* param0, char* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetCurrentVehicleClass(CAtRevitDoc* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetCurrentVehicleClass(CAtRevitDoc* param0, char* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetCurrentVehicleRegion(CAtRevitDoc* param0);

    /// <summary>
    /// The region is set the same way as the class, one string per call.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetCurrentVehicleRegion(CAtRevitDoc* param0, char* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetCurrentIndexName(CAtRevitDoc* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetCurrentIndexName(CAtRevitDoc* param0, char* param1);

    /// <summary>
    /// The part count is the only int pair in this group. It crosses the boundary by value, with no
    /// marshaling.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetCurrentNumberOfParts(CAtRevitDoc* param0);

    /// <summary>
    /// This sets the count as a plain int, in the same pattern as the string setters.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetCurrentNumberOfParts(CAtRevitDoc* param0, int param1);

    // ---- the vehicle library view (CAtRevitGuiViewRef) ----

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern TStringVector* GetDisplayTypeList(CAtRevitGuiView* param0);

    /// <summary>
    /// Lists come back as TStringVector*. They are read with GetStringVectorSize and
    /// GetStringVectorItem, which are declared with the managed members.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern TStringVector* GetDisplayTypeIdList(CAtRevitGuiView* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetCurrentDbPath(CAtRevitGuiView* param0);

    /// <summary>
    /// The database password is returned as raw char* like the path, with no copying here.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetCurrentDbPassword(CAtRevitGuiView* param0);

    /// <summary>
    /// Each grouping call returns its own TStringVector*, read with the same size and item calls as
    /// the type lists. The view asks the native side again for each grouping it shows.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern TStringVector* OnGroupByLibraryChecked(CAtRevitGuiView* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern TStringVector* OnGroupByTypeChecked(CAtRevitGuiView* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern TStringVector* OnGroupByClassChecked(CAtRevitGuiView* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern TStringVector* OnGroupByRegionChecked(CAtRevitGuiView* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern TStringVector* OnGroupByNumUnitsChecked(CAtRevitGuiView* param0);

    /// <summary>
    /// This takes two char* arguments and returns an int. Both strings must stay fixed for the
    /// call.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetCreationUnitCode(CAtRevitGuiView* param0, char* param1, char* param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetLicenseNumberFromDB(CAtRevitGuiView* param0, char* param1, char* param2);

    /// <summary>
    /// This takes two strings and returns a one-byte bool.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool DeleteVEH(CAtRevitGuiView* param0, char* param1, char* param2);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool DeleteAll(CAtRevitGuiView* param0);

    /// <summary>
    /// This takes one string and reports success as a U1 bool.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ImportVEH(CAtRevitGuiView* param0, char* param1);

    /// <summary>
    /// The lookups from here to GetVehRegion are keyed by a single char* argument. Each one returns
    /// either an int or a raw char*.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetVehLicenseNumber(CAtRevitGuiView* param0, char* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetVehType(CAtRevitGuiView* param0, char* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetVehLibName(CAtRevitGuiView* param0, char* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetVehName(CAtRevitGuiView* param0, char* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetVehClass(CAtRevitGuiView* param0, char* param1);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetVehRegion(CAtRevitGuiView* param0, char* param1);

    /// <summary>
    /// Unlike the single-key lookups above, this one takes two strings.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetVehicleInfoTag(CAtRevitGuiView* param0, char* param1, char* param2);

    /// <summary>
    /// This takes two ints and a bool that is sent as one byte through U1. It returns a
    /// CAtRevitDrawContext* that GenerateUnitPlanView and GenerateVehicleProfile can take.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern CAtRevitDrawContext* GetDetailDrawContext(CAtRevitGuiView* param0, int param1, int param2, [MarshalAs(UnmanagedType.U1)] bool param3);

    /// <summary>
    /// The returned CAsmDetails* is what the GetAsm getters below read. DestroyAsmDetails takes the
    /// same pointer type, and the getters must not be called after it.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern Cysarex.Vehicle.CAsmDetails* RetrieveVehicleData(CAtRevitGuiView* param0, char* param1, char* param2);

    /// <summary>
    /// The result struct is supplied by the caller through param4 instead of being returned. The
    /// caller provides that memory, and the bool reports the outcome as one byte.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool RetrieveVehicleUnitData(CAtRevitGuiView* param0, char* param1, char* param2, int param3, Cysarex.Vehicle.CAsmUnitDetails* param4);

    // ---- the details of a vehicle (CAsmDetailsRef) ----

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetAsmName(Cysarex.Vehicle.CAsmDetails* param0);

    /// <summary>
    /// Each GetAsm getter reads the details object from RetrieveVehicleData. Strings come back as
    /// raw char*.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetAsmLibrary(Cysarex.Vehicle.CAsmDetails* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetAsmRegion(Cysarex.Vehicle.CAsmDetails* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetAsmType(Cysarex.Vehicle.CAsmDetails* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern char* GetAsmClass(Cysarex.Vehicle.CAsmDetails* param0);

    /// <summary>
    /// The two timing and angle values are returned as doubles.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetAsmLockToLockTime(Cysarex.Vehicle.CAsmDetails* param0);

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetAsmSteeringLockAngle(Cysarex.Vehicle.CAsmDetails* param0);

    /// <summary>
    /// The part count comes back as an int, like GetCurrentNumberOfParts on the document.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetAsmNumberOfParts(Cysarex.Vehicle.CAsmDetails* param0);

    // ---- the plan drawings of the current vehicle (CPlanViewRef, CUnitPlanViewRef, CDrawProfileRef) ----

    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern Ts.Vehicle.CAsm* CreateCurrentVehicle(CAtRevitDrawContext* param0);

    /// <summary>
    /// The CAsm* from CreateCurrentVehicle is what the plan view generators take first. DestroyAsm
    /// takes the same pointer type.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern CGrElementBlock* GeneratePlanView(Ts.Vehicle.CAsm* param0, double param1, double param2, double param3, [MarshalAs(UnmanagedType.U1)] bool param4, int param5, int* param6);

    /// <summary>
    /// GeneratePlanView takes an int* as its last argument, so the caller supplies an int location.
    /// The returned CGrElementBlock* can be passed to DrawElementBlock and then to
    /// DestroyElementBlock.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern CGrElementBlock* GenerateUnitPlanView(Ts.Vehicle.CAsm* param0, double param1, double param2, int param3, int param4, [MarshalAs(UnmanagedType.U1)] bool param5, CAtRevitDrawContext* param6);

    /// <summary>
    /// This works from a draw context alone, with no CAsm* argument, unlike the two plan view
    /// generators.
    /// </summary>
    [DllImport("CysarexNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern CGrElementBlock* GenerateVehicleProfile(CAtRevitDrawContext* param0);
}
