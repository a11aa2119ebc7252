// Opaque declarations of the native C++ classes that Module1 names. They carry no layout, only
// the names the code uses (and, for enums, the members it uses). Pointers to them come from the
// native library (CysarexNative).
#pragma warning disable CS0169, CS8981

namespace ATL
{
    /// <summary>
    /// Every struct here has no fields, so C# gives it a size of one byte. A pointer to one may
    /// only be passed along: indexing or incrementing it would step one byte, and dereferencing it
    /// would read one byte rather than the native object.
    /// </summary>
    public struct CAtlComModule { }
    public struct CString { }
    public struct ComHandleWrapper { }
    public struct ComObjectHandle { }
    public struct IAtlStringMgr { }
    public struct ShellItem { }
    public struct TaskMemStringHolder { }
}
public struct AcDbEntity { }
public struct AcDbObject { }
public struct ApplicationHandle { }
namespace AtRevitGuiNative
{
    public struct CAtRevitGuiPresenter { }
}
public struct AuthorizationViewHandle { }
public struct BrushHandle { }
public struct CAtRevitApp { }
public struct CAtRevitDoc { }
public struct CAtRevitDrawContext { }
/// <summary>
/// Apart from Create, it has no members; as with the other structs here, pointers to it only name
/// the native view.
/// </summary>
public unsafe struct CAtRevitGuiView
{
    /// <summary>
    /// Makes the native view with a back-reference to its managed wrapper, held in a GCHandle, and
    /// hands the wrapper the view's vehicle types (display names and their ids).
    /// </summary>
    public static CAtRevitGuiView* Create(AtRevitGuiWrapper.CAtRevitGuiViewRef viewRef)
    {
        // The @ lets new, a C# keyword, be used as an ordinary method name on Module1. The
        // returned pointer is cast to ViewRefHandle* before AllocViewRef receives it.
        ViewRefHandle* handle = Module1.AllocViewRef((ViewRefHandle*)Module1.@new(8uL));
        // The wrapper is attached to the handle before CreateGuiView runs, so the native view gets
        // its back-reference from the moment it exists.
        Module1.SetViewRef(handle, viewRef);
        CAtRevitGuiView* view = Module1.CreateGuiView(handle);
        // If viewRef is null, a NullReferenceException is thrown here at the latest, after the
        // native view has been made, and its pointer never reaches the caller. Type names go to
        // the dialog first and their ids second, both read from the view just created.
        viewRef.SetDisplayTypeListToDialog(Module1.GetDisplayTypeList(view));
        viewRef.SetDisplayTypeIdListToDialog(Module1.GetDisplayTypeIdList(view));
        return view;
    }
}
public struct CAtRevitProperties { }
public struct CAtRevitSettings { }
public struct CBrush { }
public struct CCmdPathFollow { }
public struct CDC { }
public struct CDrawProfile { }
public struct CDrawProfileTable { }
public struct CException { }
public struct CFile { }
public struct CFileFind { }
public struct CGdiObject { }
public struct CGrArc { }
public struct CGrBlockLibrary { }
public struct CGrCircle { }
public struct CGrCliDcParams { }
public struct CGrColor { }
public struct CGrDc { }
public struct CGrDcParams { }
public struct CGrElement
{
    public enum ElementType { Line, Arc, Circle, Polyline, Text, Hatch, Group, ElementBlock, BLOCK }
    /// <summary>
    /// Each value is 1 shifted left by the ElementType value of the same name; for example, Group 6
    /// gives 64 and ElementBlock 7 gives 128. BLOCK has no bit. Without a Flags attribute, a
    /// combination such as Line|Arc (3) prints as "3", not as names.
    /// </summary>
    public enum ElementTypeBitmap { Line = 1, Arc = 2, Circle = 4, Polyline = 8, Text = 16, Hatch = 32, Group = 64, ElementBlock = 128 }
}
public struct CGrElementBlock { }
public struct CGrFactory { }
public struct CGrGroup { }
public struct CGrHatch { }
public struct CGrLayer { }
public struct CGrLayerTable { }
public struct CGrLine { }
public struct CGrPolyline { }
public struct CGrRevitArcDc { }
public struct CGrRevitBlockDc { }
public struct CGrRevitCircleDc { }
public struct CGrRevitDc { }
public struct CGrRevitFactory { }
public struct CGrRevitLineDc { }
public struct CGrRevitLineStyle { }
public struct CGrRevitLockDoc { }
public struct CGrRevitPolylineDc { }
public struct CGrRevitTextDc { }
public struct CGrRevitUnits { }
public struct CGrText { }
public struct CGrTextStyle { }
public struct CGrUnits
{
    /// <summary>
    /// The values run eInches 0, eMillimeters 1, eFeet 2, eMeters 3, eCentimeters 4, the same codes
    /// the Ts.Math.enumLengthUnitsType summary gives. A cast through int therefore keeps the unit,
    /// for example eFeet 2 to feet, as long as neither list is reordered.
    /// </summary>
    public enum eUnitType { eInches, eMillimeters, eFeet, eMeters, eCentimeters }
}
public struct CMutex { }
public struct CPen { }
public struct CRevitAuthorizationView { }
public struct CRevitMapRenewalView { }
public struct CRevitRentalView { }
public struct CRevitRequestAuthView { }
public struct CStdioFile { }
public struct CTsArc { }
public struct CTsCircle { }
public struct CTsElement { }
public struct CTsElementBlock { }
public struct CTsEvent { }
public struct CTsHatch { }
public struct CTsLine { }
public struct CTsPoint { }
public struct CTsPolyline { }
public struct CTsRevitEvent { }
public struct CTsSecurityClient { }
public struct CTsSecurityPresenter { }
public struct CTsText { }
public struct CTsTransform { }
public struct CTsVector { }
public struct CWnd { }
public struct CanvasHandle { }
public struct CategoriesHandle { }
public struct CategoryHandle { }
public struct CategoryNameMapHandle { }
public struct CodeConverter { }
public struct Collator { }
/// <summary>
/// A second ColorList lives in NativeLayouts. In the global namespace a plain ColorList means this
/// one, even where NativeLayouts is imported.
/// </summary>
public struct ColorList { }
public struct ColorPalette { }
namespace Cysarex
{
    public struct CDirectory { }
    public struct CErrMsg
    {
        /// <summary>
        /// With no members, any int casts to it without complaint, its default is 0, and ToString
        /// prints the bare number.
        /// </summary>
        public enum ErrType {  }
    }
    namespace Data
    {
        public struct CSourceSession { }
        public struct IAssemblyDataQuery { }
        public struct IAssemblyUnitDataQuery { }
    }
    namespace Draw
    {
        /// <summary>
        /// Cysarex.Vehicle.Draw declares its own CAssembly2d. Inside Cysarex.Vehicle,
        /// Draw.CAssembly2d finds that one first, because the nearest enclosing namespace is
        /// searched before the outer ones.
        /// </summary>
        public struct CAssembly2d { }
        public struct CDrawableObj { }
    }
    namespace Security
    {
        public struct CRevitViewFactory { }
        public struct ICheckoutView { }
        public struct ILicenseAboutView { }
        public struct IMoveProgramView { }
        public struct IStringLookup { }
        public struct IUpgradeLicenseView { }
    }
    namespace Thread
    {
        public struct _tagInfo { }
    }
    namespace Vehicle
    {
        public struct CAsmDetails { }
        /// <summary>
        /// One unit of a vehicle as the vehicle library hands it over (RetrieveVehicleUnitData): the
        /// strings stay the library's, CAsmUnitDetailsRef copies them.
        /// </summary>
        public unsafe struct CAsmUnitDetails
        {
            /// <summary>
            /// Fields sit in declaration order, since structs default to sequential layout. In a
            /// 64-bit process these eight pointers fill offsets 0 to 63. C# char is a 16-bit UTF-16
            /// unit, so each pointer is read as two-byte characters.
            /// </summary>
            public char* tractorType, tractorSteeringType, trailerType, trailerSteeringType, IrsTrailerSteerType, bodyShapeType, frontAxleType, rearAxleType;
            /// <summary>
            /// These eleven doubles start at offset 64 and end at 152 in a 64-bit process.
            /// </summary>
            public double bodyFrontToPivot, bodyWidth, bodyLength, bodyOverallLength, bodyWheelBase, bodyTailLength, bodyTailWidth, bodyRearConnectorToPivot, maxArticulationAngle, towbarLength, maxTrackWidth;
            /// <summary>
            /// These seven doubles take offsets 152 to 208.
            /// </summary>
            public double frontTireSpacing, frontTireDiameter, frontTireWidth, frontAxleTrackWidth, frontAxleSpacing, distanceFrontAxleGroupCenterToPivot, distanceFrontAxleGroupCenterToRearConnector;
            /// <summary>
            /// These seven doubles take offsets 208 to 264.
            /// </summary>
            public double rearTireSpacing, rearTireDiameter, rearTireWidth, rearAxleTrackWidth, rearAxleSpacing, distanceRearAxleGroupCenterToPivot, distanceRearAxleGroupCenterToRearConnector;
            /// <summary>
            /// The seven ints take offsets 264 to 292, and padding to the 8-byte alignment of the
            /// doubles brings the struct to 296 bytes. Inserting, removing or retyping any field
            /// moves every later offset and the total size.
            /// </summary>
            public int axleGroupNumber, frontAxleNumber, frontTireNumber, rearAxleNumber, rearTireNumber, rearAxleStart, rearAxleFixedNum;
        }
        public struct CAsmUnitData { }
        public struct CSqlDbQuery { }
        public struct CSqlDbUnitQuery { }
        namespace Draw
        {
            public struct CAssembly2d { }
            public struct CVehicleSteeringAngle2d { }
        }
        namespace RevitDB
        {
            public struct CVehcileSourceHandle { }
        }
    }
}
/// <summary>The vehicle library database that the settings name (CSettingsRef.DatabaseType).</summary>
public enum DatabaseType { SQL_SERVER_COMPACT_DATABASE, SQL_SERVER_EXPRESS_DATABASE }
public struct DefaultValueAllocator { }
public struct DocumentHandle { }
public struct ElementBlockAllocator { }
public struct ElementBlockHolder { }
public struct ElementBlockNode { }
public struct ElementPointerAllocator { }
public struct ElementPointerIterator { }
public struct ElementVectorBase { }
public struct ElementVectorHolder { }
public struct EventBufferAllocator { }
public struct EventBufferHolder { }
public struct EventBufferNode { }
public struct EventList { }
public struct EventNodeContainer { }
public struct EventNodeContainerBase { }
public struct EventPointerAllocator { }
public struct EventQueue { }
public struct EventQueueBase { }
public struct EventRecordAllocator { }
public struct EventRecordHolder { }
public struct EventRecordNode { }
public struct FontHandle { }
public struct GcHandleWrapper { }
public struct GdiHandle { }
public struct GrBuffer { }
public struct GrElementVector { }
namespace GrJson
{
    namespace Reader
    {
        public struct ErrorInfo { }
    }
    /// <summary>
    /// This Value is unrelated to the global Value struct. Pointers to one do not convert to the
    /// other without an explicit cast, and the Module1 JSON functions use the global one.
    /// </summary>
    public struct Value { }
}
public struct GraphicsStylesHandle { }
public struct HBITMAP__ { }
public struct HBRUSH__ { }
public struct HDC__ { }
public struct HINSTANCE__ { }
public struct HKEY__ { }
public struct HPEN__ { }
public struct HWND__ { }
public struct IErrorInfo { }
public struct IGrCurve
{
    /// <summary>
    /// eLine is 0 and eArc is 1, so an unset field of this type reads as eLine.
    /// </summary>
    public enum eCurveType { eLine, eArc }
}
public struct IMapRenewalView
{
    /// <summary>
    /// OK is 0, the default of any unset enum field, so a result that was never assigned reads as
    /// OK rather than CANCEL.
    /// </summary>
    public enum eMapRenewalViewResult { MAP_RENEWAL_VIEW_RESULT_OK, MAP_RENEWAL_VIEW_RESULT_CANCEL }
}
public struct IRentalView
{
    /// <summary>
    /// OK is 0, CANCEL 1 and EXTEND 2. As with the map renewal result, an unset value reads as OK.
    /// </summary>
    public enum eRentalViewResult { RENTAL_VIEW_RESULT_OK, RENTAL_VIEW_RESULT_CANCEL, RENTAL_VIEW_RESULT_EXTEND }
}
public struct IRequestAuthView { }
public struct ITsCurve { }
public struct IUnknown { }
public struct ImageList { }
public struct JsonCursor { }
public struct JsonNode { }
public struct JsonNodeAllocator { }
public struct JsonNodeHolder { }
public struct JsonNodeIterator { }
public struct JsonNodeList { }
public struct JsonTree { }
public struct ListNode { }
public struct ListNodeAllocator { }
public struct ListNodeHolder { }
public struct ListNodeIterator { }
public struct LocaleFacet { }
public struct MapContainer { }
public struct MapCursor { }
public struct MapNode { }
public struct MapNodeAllocator { }
public struct MapNodeHolder { }
public struct MapNodeIterator { }
public struct MapNodeList { }
public struct MapReminderViewHandle { }
public struct MapTree { }
public struct MessageDlgHandle { }
namespace NativeLayouts
{
    public struct AsmUnitDataAllocator { }
    public struct AsmUnitDataVector { }
    public struct ColorList { }
    public struct Container
    {
        /// <summary>
        /// This tag type is the one CopyContainer takes by value. Having no fields, it passes a
        /// single byte that carries no data.
        /// </summary>
        public struct _Copy_tag { }
    }
    public struct ContainerProxyAllocator { }
    public struct CurveAllocator { }
    public struct CurveList { }
    public struct DirectoryList { }
    public struct DirectoryListConstIterator { }
    public struct DirectoryListData { }
    public struct DirectoryListIterator { }
    public struct DirectoryListNode { }
    public struct DirectoryNodeAllocator { }
    public struct DirectoryNodeHolder { }
    public struct DoubleAllocator { }
    public struct EntryList { }
    public struct EntryListBase { }
    public struct EntryListConstIterator { }
    public struct EntryListData { }
    public struct EntryListIterator { }
    public struct EntryListNode { }
    public struct EntryNodeAllocator { }
    public struct EntryNodeHolder { }
    public struct ErrorInfoAllocator { }
    public struct ErrorInfoPointerAllocator { }
    public struct IntAllocator { }
    namespace IoStream
    {
        public struct _Sentry_base { }
        public struct sentry { }
    }
    public struct JsonNodeBase { }
    public struct JsonReaderWrapper { }
    public struct LineStylePointer { }
    public struct LongAllocator { }
    public struct LongVector { }
    public struct MqBufferHandle { }
    public struct MrBufferHandle { }
    public struct MultibyteConverter { }
    public struct OutputString { }
    public struct RevitAppPointer { }
    public struct SeekableBuffer { }
    public struct StreamBufferHandle { }
    public struct StreamPosition { }
    public struct StreamSource { }
    public struct StreamString { }
    public struct StringAllocator { }
    public struct StringBuffer { }
    /// <summary>
    /// This StringHandle is distinct from the global one. Code in the global namespace gets the
    /// global one even where NativeLayouts is imported.
    /// </summary>
    public struct StringHandle { }
    public struct StringList { }
    public struct StringListBase { }
    public struct StringListData { }
    public struct StringListIterator { }
    public struct StringListNode { }
    public struct StringNodeAllocator { }
    public struct StringNodeHolder { }
    public struct StringStream { }
    public struct StringVector { }
    public struct TStringVector { }
    public struct TagInfoAllocator { }
    public struct TagInfoVector { }
    public struct ValuePointerAllocator { }
    public struct ValuePointerPointerAllocator { }
    public struct VectorProxy { }
    public struct WideConverter { }
    public struct WideningFacet { }
    public struct _Container_base12 { }
    public struct _Container_proxy { }
    public struct _General_ptr_iterator_tag { }
    public struct _Locinfo { }
    public struct _Lockit { }
    public struct _Not_a_node_tag { }
    public struct _Unused_parameter { }
    public struct codecvt_base { }
    public struct ios_base { }
    public struct locale
    {
        public struct _Locimp { }
        public struct facet { }
        public struct id { }
    }
}
public struct NodeList { }
public struct PenHandle { }
public struct ProfileNode { }
public struct ProfileNodeAllocator { }
public struct ProfileNodeHolder { }
public struct ProfileNodeIterator { }
public struct ProfileNodeList { }
public struct ProfileSet { }
public struct ProfileTree { }
public struct RentalExtendViewHandle { }
public struct RentalNotifyViewHandle { }
public struct RequestAuthViewHandle { }
public struct ResourceBlock { }
public struct SchemaHandle { }
public struct SharedEntry { }
public struct SharedEntryAllocator { }
public struct SharedEntryPointer { }
public struct SharedEntryRef { }
/// <summary>
/// ATL declares its own ShellItem. The two are separate types, and a pointer to one needs an
/// explicit cast to become the other.
/// </summary>
public struct ShellItem { }
public struct ShellString { }
public struct SplashScreenHandle { }
public struct StdIterator { }
public struct Stream { }
public struct StreamBuffer { }
public struct StringHandle { }
public struct StringIdHandlerHandle { }
public struct StringIterator { }
public struct StringTable { }
public struct TextFormat { }
public struct TreeBase { }
public struct TreeCursor { }
public struct TreeList { }
public struct TreeNode { }
public struct TreeNodeAllocator { }
public struct TreeNodeHolder { }
public struct TreeNodeIterator { }
public struct TreeNodeList { }
namespace Ts
{
    namespace Engine
    {
        public struct CCmdInsertProfile { }
        public struct CCmdPathFollowForward { }
        public struct CCmdPathFollowReverse { }
        public struct CCmdRegenerate { }
        public struct CDirectorPathFollowForward { }
        public struct CDirectorPathFollowReverse { }
        public struct CTsCommandPlatform { }
        public struct CTsDirectorBase { }
        public struct CTsRevitCommandPlatform { }
    }
    namespace Math
    {
        /// <summary>Length unit codes: 0 inches, 1 millimetres, 2 feet, 3 metres, 4 centimetres.</summary>
        public enum enumLengthUnitsType { }
    }
    namespace Vehicle
    {
        public struct CAsm { }
        public struct CAsmUnitDrawDetails { }
        public struct CAssembly { }
        public struct CDrawProfileVehicle { }
    }
}
namespace Ui
{
    public struct Progress { }
}
public struct UiDocumentHandle { }
public struct Value
{
    public struct CommentInfo { }
}
public struct ValueIteratorBase { }
public struct ViewFactoryHandle { }
public struct ViewRefHandle { }
public struct _Container_base0 { }
public struct _GUID { }
public struct _Iterator_base12 { }
public struct _Mbstatet { }
public struct _RTL_CRITICAL_SECTION { }
public struct _SECURITY_ATTRIBUTES { }
public struct _SYSTEM_INFO { }
public struct _WIN32_FIND_DATAW { }
public struct __crt_locale_pointers { }
public struct _iobuf { }
namespace boost
{
    public struct RangeList { }
}
/// <summary>
/// C# is case-sensitive, so this exception type does not collide with System.Exception; a plain
/// exception means this struct wherever it is in scope.
/// </summary>
public struct exception { }
namespace msclr
{
    namespace interop
    {
        namespace details
        {
            public struct NativeBuffer { }
        }
    }
}
public struct tagPOINT { }
public struct tagSAFEARRAY { }
public struct tagVARIANT { }
public struct tm { }
