/*
 * Provides low-level helpers for a graphics element model that is tied to Revit. Typed allocators
 * size raw blocks and choose between AllocateLargeBlock and @new. Clone routines copy-construct
 * lines, polylines, texts, circles, arcs, groups, text styles and DC parameters into fresh blocks.
 * Handle wrappers keep managed objects, such as Category, Categories, Canvas, CategoryNameMap and
 * a graphics-style dictionary, reachable through a GCHandle stored in a 64-bit slot. An Allocate
 * or Copy method fills the slot, Set retargets it, Get reads it, and Free releases it and zeroes
 * it. Pure mappings convert unit types, Revit display units, palette indices and element-type
 * bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Autodesk.Revit.DB;
using Canvas = System.Windows.Controls.Canvas;

internal partial class Module1
{
    internal static unsafe GrJson.Reader.ErrorInfo* AllocateErrorInfoBlock(NativeLayouts.ErrorInfoAllocator* self, ulong _Count)
    {
        ulong size = _Count * 64;
        void* result;
        if (288230376151711743uL < _Count)
        {
            size = ulong.MaxValue;
            result = AllocateLargeBlock(size);
        }
        else if (size >= 4096)
        {
            result = AllocateLargeBlock(size);
        }
        else if (size != 0uL)
        {
            result = @new(size);
        }
        else
        {
            result = null;
        }
        return (GrJson.Reader.ErrorInfo*)result;
    }

    /// <summary>
    /// The body is empty, so calling this changes nothing in the proxy.
    /// </summary>
    internal static unsafe void ReleaseVectorProxy(NativeLayouts.VectorProxy* self)
    {
    }

    internal static unsafe GrJson.Reader.ErrorInfo** AllocateErrorInfoPointers(NativeLayouts.ErrorInfoPointerAllocator* self, ulong _Count)
    {
        ulong size = _Count * 8;
        void* result;
        if (2305843009213693951uL < _Count)
        {
            size = ulong.MaxValue;
            result = AllocateLargeBlock(size);
        }
        else if (size >= 4096)
        {
            result = AllocateLargeBlock(size);
        }
        else if (size != 0uL)
        {
            result = @new(size);
        }
        else
        {
            result = null;
        }
        return (GrJson.Reader.ErrorInfo**)result;
    }

    internal static unsafe GrJson.Value** AllocateValuePointers(NativeLayouts.ValuePointerAllocator* self, ulong _Count)
    {
        ulong size = _Count * 8;
        void* result;
        if (2305843009213693951uL < _Count)
        {
            size = ulong.MaxValue;
            result = AllocateLargeBlock(size);
        }
        else if (size >= 4096)
        {
            result = AllocateLargeBlock(size);
        }
        else if (size != 0uL)
        {
            result = @new(size);
        }
        else
        {
            result = null;
        }
        return (GrJson.Value**)result;
    }

    /// <summary>
    /// Works the same way as AllocateValuePointers, with 8 bytes per slot. Only the pointer type of
    /// the result differs.
    /// </summary>
    internal static unsafe GrJson.Value*** AllocateValuePointerPointers(NativeLayouts.ValuePointerPointerAllocator* self, ulong _Count)
    {
        ulong size = _Count * 8;
        void* result;
        if (2305843009213693951uL < _Count)
        {
            size = ulong.MaxValue;
            result = AllocateLargeBlock(size);
        }
        else if (size >= 4096)
        {
            result = AllocateLargeBlock(size);
        }
        else if (size != 0uL)
        {
            result = @new(size);
        }
        else
        {
            result = null;
        }
        return (GrJson.Value***)result;
    }

    internal static unsafe NativeLayouts._Container_proxy* AllocateContainerProxies(NativeLayouts.ContainerProxyAllocator* self, ulong _Count)
    {
        ulong size = _Count * 16;
        void* result;
        if (1152921504606846975uL < _Count)
        {
            size = ulong.MaxValue;
            result = AllocateLargeBlock(size);
        }
        else if (size >= 4096)
        {
            result = AllocateLargeBlock(size);
        }
        else if (size != 0uL)
        {
            result = @new(size);
        }
        else
        {
            result = null;
        }
        return (NativeLayouts._Container_proxy*)result;
    }

    internal static unsafe void DestroySentry(NativeLayouts.IoStream.sentry* self)
    {
        // The sentry is read through its _Sentry_base layout, so all teardown work happens in
        // DestroySentryBase.
        DestroySentryBase((NativeLayouts.IoStream._Sentry_base*)self);
    }

    /// <summary>
    /// The body is empty, so no cached state is touched.
    /// </summary>
    internal static void ClearCachedState()
    {
    }

    internal static unsafe CGrElement.ElementType GetLineElementType(CGrLine* self)
    {
        return CGrElement.ElementType.Line;
    }

    internal static unsafe IGrCurve.eCurveType GetLineCurveType(CGrLine* self)
    {
        return IGrCurve.eCurveType.eLine;
    }

    /// <summary>
    /// Allocates a 208-byte block and copy-constructs the line into it with CopyGrLine. The element id is
    /// copied only when copyId is set.
    /// </summary>
    internal static unsafe CGrElement* CloneLine(CGrLine* self, [MarshalAs(UnmanagedType.U1)] bool copyId)
    {
        CGrLine* clone;
        // 208 bytes is the block size for a CGrLine. The same number must be passed to delete
        // below, so both must change together if the layout changes.
        CGrLine* block = (CGrLine*)@new(208uL);
        // flag becomes true only after the copy returns. If CopyGrLine throws, the finally block
        // frees the raw block and the exception still propagates.
        bool flag = false;
        try
        {
            if (block != null)
            {
                clone = CopyGrLine(block, self);
            }
            else
            {
                clone = null;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(block, 208uL);
            }
        }
        CopyElementId((CGrElement*)self, copyId, (CGrElement*)clone);
        return (CGrElement*)clone;
    }

    internal static unsafe CTsElement* LineAsTsElement(CGrLine* self)
    {
        // Returns whatever GetGrLineData yields, reinterpreted as the shared CTsElement layout.
        return (CTsElement*)GetGrLineData(self);
    }

    internal static unsafe CGrElement.ElementType GetPolylineElementType(CGrPolyline* self)
    {
        return CGrElement.ElementType.Polyline;
    }

    /// <summary>
    /// Follows the same allocate, copy and free-on-throw pattern as CloneLine, with a 192-byte
    /// block and CopyGrPolyline. The element id is copied only when copyId is set.
    /// </summary>
    internal static unsafe CGrElement* ClonePolyline(CGrPolyline* self, [MarshalAs(UnmanagedType.U1)] bool copyId)
    {
        CGrPolyline* clone;
        CGrPolyline* block = (CGrPolyline*)@new(192uL);
        bool flag = false;
        try
        {
            if (block != null)
            {
                clone = CopyGrPolyline(block, self);
            }
            else
            {
                clone = null;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(block, 192uL);
            }
        }
        CopyElementId((CGrElement*)self, copyId, (CGrElement*)clone);
        return (CGrElement*)clone;
    }

    internal static unsafe CTsElement* PolylineAsTsElement(CGrPolyline* self)
    {
        // Returns the pointer from GetGrPolylineData reinterpreted as CTsElement.
        return (CTsElement*)GetGrPolylineData(self);
    }

    internal static unsafe void ClearCurveList(NativeLayouts.CurveList* self)
    {
        // All clearing is delegated to TidyCurveList.
        TidyCurveList(self);
    }

    /// <summary>
    /// The body is empty, so the list is not changed by the given range.
    /// </summary>
    internal static unsafe void SetCurveRange(NativeLayouts.CurveList* self, IGrCurve** _First, IGrCurve** _Last)
    {
    }

    internal static unsafe ulong GetMaxCurveCount(NativeLayouts.CurveList* self)
    {
        // Returns ulong.MaxValue / 8, the same count limit that AllocateCurveArray uses for 8-byte
        // curve pointers.
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Applies the same sizing rules as the other 8-byte allocators. Pair each result with
    /// FreeCurveArray using the same _Count, so the byte size passed to DeallocateBlock matches.
    /// </summary>
    internal static unsafe IGrCurve** AllocateCurveArray(NativeLayouts.CurveAllocator* self, ulong _Count)
    {
        ulong size = _Count * 8;
        void* result;
        if (2305843009213693951uL < _Count)
        {
            size = ulong.MaxValue;
            result = AllocateLargeBlock(size);
        }
        else if (size >= 4096)
        {
            result = AllocateLargeBlock(size);
        }
        else if (size != 0uL)
        {
            result = @new(size);
        }
        else
        {
            result = null;
        }
        return (IGrCurve**)result;
    }

    internal static unsafe void FreeCurveArray(NativeLayouts.CurveAllocator* self, IGrCurve** _Ptr, ulong _Count)
    {
        // The size is recomputed from _Count, so a count different from the one used at allocation
        // gives DeallocateBlock a wrong size.
        DeallocateBlock(_Ptr, _Count * 8);
    }

    internal static unsafe IGrCurve** CurveArrayBegin(IGrCurve** _Ptr)
    {
        // Returns the array pointer unchanged. The array starts at the block address.
        return _Ptr;
    }

    /// <summary>
    /// The body is empty, so nothing in the array is released.
    /// </summary>
    internal static unsafe void ReleaseCurveArrayTail(NativeLayouts.CurveAllocator* self, IGrCurve** _Ptr)
    {
    }

    internal static unsafe CGrElement.ElementType GetTextElementType(CGrText* self)
    {
        return CGrElement.ElementType.Text;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HitTestText(CGrText* self, CTsPoint* Pt, CTsPoint* root)
    {
        // Always returns false, so text elements never report a hit whatever points are passed.
        return false;
    }

    /// <summary>
    /// Follows the CloneLine pattern with a 240-byte block and CopyGrText. The element id is copied
    /// only when copyId is true.
    /// </summary>
    internal static unsafe CGrElement* CloneText(CGrText* self, [MarshalAs(UnmanagedType.U1)] bool copyId)
    {
        CGrText* clone;
        CGrText* block = (CGrText*)@new(240uL);
        bool flag = false;
        try
        {
            if (block != null)
            {
                clone = CopyGrText(block, self);
            }
            else
            {
                clone = null;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(block, 240uL);
            }
        }
        CopyElementId((CGrElement*)self, copyId, (CGrElement*)clone);
        return (CGrElement*)clone;
    }

    internal static unsafe CTsElement* TextAsTsElement(CGrText* self)
    {
        // Reinterprets the pointer from GetGrTextData as CTsElement.
        return (CTsElement*)GetGrTextData(self);
    }

    internal static unsafe CGrElement.ElementType GetCircleElementType(CGrCircle* self)
    {
        return CGrElement.ElementType.Circle;
    }

    internal static unsafe CGrElement* CloneCircle(CGrCircle* self, [MarshalAs(UnmanagedType.U1)] bool copyId)
    {
        CGrCircle* clone;
        CGrCircle* block = (CGrCircle*)@new(208uL);
        bool flag = false;
        try
        {
            if (block != null)
            {
                clone = CopyGrCircle(block, self);
            }
            else
            {
                clone = null;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(block, 208uL);
            }
        }
        CopyElementId((CGrElement*)self, copyId, (CGrElement*)clone);
        return (CGrElement*)clone;
    }

    internal static unsafe CTsElement* CircleAsTsElement(CGrCircle* self)
    {
        // Reinterprets the pointer from GetGrCircleData as CTsElement.
        return (CTsElement*)GetGrCircleData(self);
    }

    internal static unsafe int GetTextStyleIndex(CGrTextStyle* self, ATL.CString* styleName)
    {
        // Returns 0 for every style name.
        return 0;
    }

    /// <summary>
    /// Uses the same allocate and free-on-throw pattern with a 40-byte block. Unlike the element
    /// clones, it has no copyId step, so nothing beyond what CopyGrTextStyle copies is carried
    /// over.
    /// </summary>
    internal static unsafe CGrTextStyle* CloneTextStyle(CGrTextStyle* self)
    {
        CGrTextStyle* block = (CGrTextStyle*)@new(40uL);
        bool flag = false;
        CGrTextStyle* result;
        try
        {
            if (block != null)
            {
                result = CopyGrTextStyle(block, self);
            }
            else
            {
                result = null;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(block, 40uL);
            }
        }
        return result;
    }

    internal static unsafe int GetTextStyleFlags(CGrTextStyle* self)
    {
        // Always returns 0, and IsTextStyleUnderlined below always returns false.
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTextStyleUnderlined(CGrTextStyle* self)
    {
        return false;
    }

    internal static unsafe CGrElement.ElementType GetArcElementType(CGrArc* self)
    {
        return CGrElement.ElementType.Arc;
    }

    internal static unsafe IGrCurve.eCurveType GetArcCurveType(CGrArc* self)
    {
        return IGrCurve.eCurveType.eArc;
    }

    internal static unsafe CTsElement* ArcAsTsElement(CGrArc* self)
    {
        // Reinterprets the pointer from GetGrArcData as CTsElement.
        return (CTsElement*)GetGrArcData(self);
    }

    /// <summary>
    /// Follows the CloneLine pattern with a 208-byte block and CopyGrArc.
    /// </summary>
    internal static unsafe CGrElement* CloneArc(CGrArc* self, [MarshalAs(UnmanagedType.U1)] bool copyId)
    {
        CGrArc* clone;
        CGrArc* block = (CGrArc*)@new(208uL);
        bool flag = false;
        try
        {
            if (block != null)
            {
                clone = CopyGrArc(block, self);
            }
            else
            {
                clone = null;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(block, 208uL);
            }
        }
        CopyElementId((CGrElement*)self, copyId, (CGrElement*)clone);
        return (CGrElement*)clone;
    }

    internal static unsafe void RegisterExitHandler()
    {
        // Registers ExitHandler to run at managed process exit.
        _atexit_m(&ExitHandler);
    }

    /// <summary>
    /// Maps palette indices 1 through 8 to fixed packed color values. Any other index, including 0
    /// and negative numbers, returns 0. GetColorIndex below is the reverse table for the same eight
    /// values.
    /// </summary>
    internal static unsafe uint GetColorByIndex(CGrColor* self, int index)
    {
        if (index == 1)
        {
            return 255u;
        }

        if (index == 2)
        {
            return 65280u;
        }

        if (index == 3)
        {
            return 16711680u;
        }

        if (index == 4)
        {
            return 16776960u;
        }

        if (index == 5)
        {
            return 16711935u;
        }

        if (index == 6)
        {
            return 65535u;
        }

        if (index == 7)
        {
            return 16777215u;
        }

        if (index == 8)
        {
            return 8421504u;
        }

        return 0u;
    }

    /// <summary>
    /// Reverse of GetColorByIndex. Each of the eight listed values maps back to its index, and
    /// anything else returns 9. For example, GetColorByIndex(0) returns 0, and GetColorIndex(0)
    /// then returns 9 rather than 0, so only indices 1 through 8 survive a round trip.
    /// </summary>
    internal static unsafe int GetColorIndex(CGrColor* self, uint color)
    {
        if (color == 255)
        {
            return 1;
        }

        if (color == 65280)
        {
            return 2;
        }

        if (color == 16711680)
        {
            return 3;
        }

        if (color == 16776960)
        {
            return 4;
        }

        if (color == 16711935)
        {
            return 5;
        }

        if (color == 65535)
        {
            return 6;
        }

        if (color == 16777215)
        {
            return 7;
        }

        if (color == 8421504)
        {
            return 8;
        }

        return 9;
    }

    internal static unsafe int GetElementDepth(CGrElement* self)
    {
        // Returns 1 for every element.
        return 1;
    }

    /// <summary>
    /// pElement is written only when copyId is true. A null pElement with copyId set reaches AssignElementId
    /// unchecked.
    /// </summary>
    internal static unsafe void CopyElementId(CGrElement* self, [MarshalAs(UnmanagedType.U1)] bool copyId, CGrElement* pElement)
    {
        if (copyId)
        {
            AssignElementId(pElement, self);
        }
    }

    internal static unsafe void RegisterPostExitHandler()
    {
        // Registers PostExitHandler to run at managed process exit.
        _atexit_m(&PostExitHandler);
    }

    internal static unsafe void SetLineStyleColor(CGrRevitLineStyle* self, Category pLineStyle, uint color)
    {
        // Unpacks color with red in the low byte, green in the next byte and blue in the third;
        // the top byte is ignored. For example, 0x00123456 becomes red 0x56, green 0x34 and blue
        // 0x12.
        byte red = (byte)color;
        uint num = color >> 8;
        byte green = (byte)num;
        byte blue = (byte)(num >> 8);
        Color lineColor = new Color(red, green, blue);
        // Writes straight to the Revit Category passed in. self is not read.
        pLineStyle.LineColor = lineColor;
    }

    [SecuritySafeCritical]
    internal static unsafe Dictionary<string, GraphicsStyle> GetGraphicsStylesFromHandle(GraphicsStylesHandle* self)
    {
        // The handle is kept as a 64-bit integer at the start of the struct and turned back into a
        // GCHandle. The target is then cast to the dictionary type.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        return (Dictionary<string, GraphicsStyle>)gCHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGraphicsStylesHandle(GraphicsStylesHandle* self)
    {
        // Frees the GCHandle and zeroes the slot. Call it only once per allocation, because a
        // later Get or Free would pass zero to GCHandle.FromIntPtr, which throws.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        gCHandle.Free();
        *(long*)(self) = 0L;
    }

    [SecuritySafeCritical]
    internal static unsafe CategoryNameMap GetCategoryNameMap(CategoryNameMapHandle* self)
    {
        // Reads the CategoryNameMap stored in the handle's target. The cast yields null if no
        // target has been set since AllocateCategoryNameMapHandle.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        return (CategoryNameMap)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe CategoryNameMapHandle* SetCategoryNameMap(CategoryNameMapHandle* self, CategoryNameMap t)
    {
        // Retargets the existing GCHandle in place rather than allocating a new one, so the slot
        // value stays the same. AllocateCategoryNameMapHandle must have run first.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        gCHandle.Target = t;
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeCategoryNameMapHandle(CategoryNameMapHandle* self)
    {
        // Frees the handle and zeroes the slot, so the struct no longer refers to any GCHandle.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        gCHandle.Free();
        *(long*)(self) = 0L;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe CategoryNameMapHandle* AllocateCategoryNameMapHandle(CategoryNameMapHandle* self)
    {
        // Creates a normal GCHandle with a null target and stores its pointer value in the slot.
        // SetCategoryNameMap can then fill in the object later without reallocating.
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)(self) = intPtr.ToInt64();
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe Category GetCategory(CategoryHandle* self)
    {
        // Reads the Category target of the stored GCHandle. The result is null until SetCategory
        // has been called.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        return (Category)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Category GetCategoryTarget(CategoryHandle* self)
    {
        // Performs the same steps as GetCategory and returns the same Category target.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        return (Category)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe CategoryHandle* SetCategory(CategoryHandle* self, Category t)
    {
        // Replaces the target of the existing handle. The slot must already hold a handle from
        // AllocateCategoryHandle.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        gCHandle.Target = t;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeCategoryHandle(CategoryHandle* self)
    {
        // Frees the Category handle and zeroes the slot.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        gCHandle.Free();
        *(long*)(self) = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe CategoryHandle* AllocateCategoryHandle(CategoryHandle* self)
    {
        // Allocates a handle with a null target. SetCategory attaches the actual Category
        // afterwards.
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)(self) = intPtr.ToInt64();
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe Categories GetCategories(CategoriesHandle* self)
    {
        // Casts the stored target to Categories. The result is null until SetCategories has set a
        // target.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        return (Categories)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe CategoriesHandle* SetCategories(CategoriesHandle* self, Categories t)
    {
        // Retargets the Categories handle in place. It requires a prior AllocateCategoriesHandle.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        gCHandle.Target = t;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeCategoriesHandle(CategoriesHandle* self)
    {
        // Frees the Categories handle and zeroes the slot.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        gCHandle.Free();
        *(long*)(self) = 0L;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe CategoriesHandle* AllocateCategoriesHandle(CategoriesHandle* self)
    {
        // Stores a fresh handle with a null target, to be filled later by SetCategories.
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)(self) = intPtr.ToInt64();
        return self;
    }

    /// <summary>
    /// Runs DisposeRevitLineStyle on the line style and then frees its 80-byte block. A null pointer is skipped, so
    /// an empty holder can be destroyed safely.
    /// </summary>
    internal static unsafe void DestroyLineStyle(NativeLayouts.LineStylePointer* self)
    {
        CGrRevitLineStyle* lineStyle = *(CGrRevitLineStyle**)self;
        if (lineStyle != null)
        {
            DisposeRevitLineStyle(lineStyle);
            delete(lineStyle, 80uL);
        }
    }

    /// <summary>
    /// The self-assignment check keeps ClearContainer from clearing the source before CopyContainer copies it.
    /// </summary>
    internal static unsafe NativeLayouts.Container* AssignContainerProxy(NativeLayouts.Container* self, NativeLayouts.Container* _Right)
    {
        if (self != _Right)
        {
            ClearContainer(self);
            NativeLayouts.Container._Copy_tag copyTag = default(NativeLayouts.Container._Copy_tag);
            CopyContainer(self, _Right, copyTag);
        }
        return self;
    }

    internal static unsafe void ResetUnits(CGrUnits* self)
    {
    }

    /// <summary>
    /// Converts value between the five unit types using factors based on 25.4 mm per inch and 12
    /// inches per foot. The outer switch picks the source unit and the inner switch picks the
    /// target. If either unit is not one of the five, value comes back unchanged. For example, 2
    /// feet to millimeters gives 2 × 304.8, about 609.6, and 500 millimeters to meters gives 0.5.
    /// </summary>
    internal static double ConvertUnitValue(CGrUnits.eUnitType inUnitType, double value, CGrUnits.eUnitType outUnitType)
    {
        switch (inUnitType)
        {
            case CGrUnits.eUnitType.eInches:
                switch (outUnitType)
                {
                    case CGrUnits.eUnitType.eInches:
                        return value;
                    case CGrUnits.eUnitType.eMillimeters:
                        return value * 25.4;
                    case CGrUnits.eUnitType.eFeet:
                        return value * 0.08333333333333333;
                    case CGrUnits.eUnitType.eMeters:
                        return value * 0.0254;
                    case CGrUnits.eUnitType.eCentimeters:
                        return value * 2.54;
                    default:
                        return value;
                }
            case CGrUnits.eUnitType.eMillimeters:
                switch (outUnitType)
                {
                    case CGrUnits.eUnitType.eInches:
                        return value * 0.03937007874015748;
                    case CGrUnits.eUnitType.eMillimeters:
                        return value;
                    case CGrUnits.eUnitType.eFeet:
                        return value * 0.0032808398950131233;
                    case CGrUnits.eUnitType.eMeters:
                        return value * 0.001;
                    case CGrUnits.eUnitType.eCentimeters:
                        return value * 0.1;
                    default:
                        return value;
                }
            case CGrUnits.eUnitType.eFeet:
                switch (outUnitType)
                {
                    case CGrUnits.eUnitType.eInches:
                        return value * 12.0;
                    case CGrUnits.eUnitType.eMillimeters:
                        return value * 304.79999999999995;
                    case CGrUnits.eUnitType.eFeet:
                        return value;
                    case CGrUnits.eUnitType.eMeters:
                        return value * 0.30479999999999996;
                    case CGrUnits.eUnitType.eCentimeters:
                        return value * 30.479999999999997;
                    default:
                        return value;
                }
            case CGrUnits.eUnitType.eMeters:
                switch (outUnitType)
                {
                    case CGrUnits.eUnitType.eInches:
                        return value * 39.37007874015748;
                    case CGrUnits.eUnitType.eMillimeters:
                        return value * 1000.0;
                    case CGrUnits.eUnitType.eFeet:
                        return value * 3.2808398950131235;
                    case CGrUnits.eUnitType.eMeters:
                        return value;
                    case CGrUnits.eUnitType.eCentimeters:
                        return value * 100.0;
                    default:
                        return value;
                }
            case CGrUnits.eUnitType.eCentimeters:
                switch (outUnitType)
                {
                    case CGrUnits.eUnitType.eInches:
                        return value * 0.3937007874015748;
                    case CGrUnits.eUnitType.eMillimeters:
                        return value * 10.0;
                    case CGrUnits.eUnitType.eFeet:
                        return value * 0.03280839895013123;
                    case CGrUnits.eUnitType.eMeters:
                        return value * 0.01;
                    case CGrUnits.eUnitType.eCentimeters:
                        return value;
                    default:
                        return value;
                }
            default:
                return value;
        }
    }

    internal static unsafe CGrDcParams* CloneDcParams(CGrCliDcParams* self)
    {
        // Uses the same allocate and free-on-throw pattern with a 144-byte block. The copy is
        // returned through its CGrDcParams base type.
        CGrCliDcParams* block = (CGrCliDcParams*)@new(144uL);
        bool flag = false;
        CGrCliDcParams* result;
        try
        {
            if (block != null)
            {
                result = CopyGrCliDcParams(block, self);
            }
            else
            {
                result = null;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(block, 144uL);
            }
        }
        return (CGrDcParams*)result;
    }

    [SecuritySafeCritical]
    internal static unsafe Canvas GetCanvasTarget(CanvasHandle* self)
    {
        // Returns the Canvas held by the handle, cast from the GCHandle target.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        return (Canvas)gCHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeCanvasHandle(CanvasHandle* self)
    {
        // Frees the Canvas handle and zeroes the slot.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        gCHandle.Free();
        *(long*)(self) = 0L;
    }

    [SpecialName]
    internal static unsafe CanvasHandle* CopyCanvasHandle(CanvasHandle* self, CanvasHandle* r)
    {
        // Allocates a second GCHandle to the same Canvas object instead of sharing r's handle.
        // Each holder therefore owns a handle it can free on its own, while both still point at
        // one Canvas.
        IntPtr intPtr = (IntPtr)(*(long*)r);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        IntPtr intPtr2 = GCHandle.ToIntPtr(GCHandle.Alloc(gCHandle.Target));
        *(long*)(self) = intPtr2.ToInt64();
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CheckElementType(CGrElement.ElementType type, int typeBitmap)
    {
        // Converts the element type to its bitmap flag. Types not listed here get 0, so they never
        // match any bitmap.
        CGrElement.ElementTypeBitmap elementTypeBitmap;
        if (type == CGrElement.ElementType.Text)
        {
            elementTypeBitmap = CGrElement.ElementTypeBitmap.Text;
        }
        else if (type == CGrElement.ElementType.Circle)
        {
            elementTypeBitmap = CGrElement.ElementTypeBitmap.Circle;
        }
        else if (type == CGrElement.ElementType.Line)
        {
            elementTypeBitmap = CGrElement.ElementTypeBitmap.Line;
        }
        else if (type == CGrElement.ElementType.Polyline)
        {
            elementTypeBitmap = CGrElement.ElementTypeBitmap.Polyline;
        }
        else if (type == CGrElement.ElementType.ElementBlock)
        {
            elementTypeBitmap = CGrElement.ElementTypeBitmap.ElementBlock;
        }
        else if (type == CGrElement.ElementType.Group)
        {
            elementTypeBitmap = CGrElement.ElementTypeBitmap.Group;
        }
        else if (type == CGrElement.ElementType.Hatch)
        {
            elementTypeBitmap = CGrElement.ElementTypeBitmap.Hatch;
        }
        else if (type == CGrElement.ElementType.Arc)
        {
            elementTypeBitmap = CGrElement.ElementTypeBitmap.Arc;
        }
        else
        {
            elementTypeBitmap = 0;
        }
        // The flag matches when it shares a set bit with typeBitmap. A typeBitmap of 0 therefore
        // returns false for every type.
        return ((int)elementTypeBitmap & typeBitmap) > 0;
    }

    internal static unsafe CGrElement.ElementType GetGroupElementType(CGrGroup* self)
    {
        return CGrElement.ElementType.Group;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGroupSelectable(CGrGroup* self)
    {
        // Always returns true, so every group can be selected.
        return true;
    }

    internal static unsafe CTsElement* GroupAsTsElement(CGrGroup* self)
    {
        // Returns null, unlike the other element kinds, which expose their data through a
        // GetGr*Data call.
        return null;
    }

    /// <summary>
    /// Follows the CloneLine pattern with a 184-byte block and CopyGrGroup.
    /// </summary>
    internal static unsafe CGrElement* CloneGroup(CGrGroup* self, [MarshalAs(UnmanagedType.U1)] bool copyId)
    {
        CGrGroup* clone;
        CGrGroup* block = (CGrGroup*)@new(184uL);
        bool flag = false;
        try
        {
            if (block != null)
            {
                clone = CopyGrGroup(block, self);
            }
            else
            {
                clone = null;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(block, 184uL);
            }
        }
        CopyElementId((CGrElement*)self, copyId, (CGrElement*)clone);
        return (CGrElement*)clone;
    }

    /// <summary>
    /// Passes true together with the params to DrawElement for the group as a CGrElement.
    /// </summary>
    internal static unsafe int DrawGroup(CGrGroup* self, CGrDcParams* pDcParams)
    {
        return DrawElement((CGrElement*)self, true, pDcParams);
    }

    internal static unsafe void RegisterGroupExitHandler()
    {
        // Hands GroupExitHandler to _atexit_m in the same way as the other Register methods.
        _atexit_m(&GroupExitHandler);
    }

    /// <summary>
    /// This and each other factory Create method in this class, through CreateUnits, return null,
    /// so callers must handle a null result.
    /// </summary>
    internal static unsafe CGrElement* CreateElementFromObject(CGrFactory* self, AcDbObject* @object)
    {
        return null;
    }

    internal static unsafe CGrElement* CreateElementFromDescriptor(CGrFactory* self, int* elementDescr)
    {
        return null;
    }

    internal static unsafe CGrElement* CreateElementBySession(CGrFactory* self, ulong sessionId)
    {
        return null;
    }

    internal static unsafe CGrLine* CreateLineBySession(CGrFactory* self, ulong sessionId)
    {
        return null;
    }

    internal static unsafe CGrElement* CreateElementByPersistentId(CGrFactory* self, ulong persistentId)
    {
        return null;
    }

    internal static unsafe CGrElement* CreateElementAtPoint(CGrFactory* self, CTsPoint* point)
    {
        return null;
    }

    internal static unsafe CGrDc* CreateLineDc(CGrFactory* self, CGrDcParams* pDcParams, CGrLine* pLine)
    {
        return null;
    }

    internal static unsafe CGrDc* CreateArcDc(CGrFactory* self, CGrDcParams* pDcParams, CGrArc* pArc)
    {
        return null;
    }

    internal static unsafe CGrDc* CreateCircleDc(CGrFactory* self, CGrDcParams* pDcParams, CGrCircle* pCircle)
    {
        return null;
    }

    internal static unsafe CGrDc* CreatePolylineDc(CGrFactory* self, CGrDcParams* pDcParams, CGrPolyline* pPolyline)
    {
        return null;
    }

    internal static unsafe CGrDc* CreateElementBlockDc(CGrFactory* self, CGrDcParams* pDcParams, CGrElementBlock* pElementBlock)
    {
        return null;
    }

    internal static unsafe CGrDc* CreateGroupDc(CGrFactory* self, CGrDcParams* pDcParams, CGrGroup* pGroup)
    {
        return null;
    }

    internal static unsafe CGrDc* CreateTextDc(CGrFactory* self, CGrDcParams* pDcParams, CGrText* pText)
    {
        return null;
    }

    internal static unsafe CGrDc* CreateHatchDc(CGrFactory* self, CGrDcParams* pDcParams, CGrHatch* pHatch)
    {
        return null;
    }

    internal static unsafe CGrLayer* CreateLayer(CGrFactory* self, ATL.CString* layerName)
    {
        return null;
    }

    internal static unsafe CGrLayerTable* CreateLayerTable(CGrFactory* self)
    {
        return null;
    }

    internal static unsafe CGrBlockLibrary* CreateBlockLibrary(CGrFactory* self, ATL.CString* libName)
    {
        return null;
    }

    /// <summary>
    /// Fills the list through FillColorList and always reports 1.
    /// </summary>
    internal static unsafe int InitializeColorList(CGrFactory* self, NativeLayouts.ColorList* colorList)
    {
        FillColorList(colorList);
        return 1;
    }

    internal static unsafe CGrUnits* CreateUnits(CGrFactory* self)
    {
        return null;
    }

    internal static unsafe Element GetRevitLineElement(CGrRevitLineDc* self)
    {
        // Returns whatever Element GetLineDcElement holds for this line DC.
        return GetLineDcElement(self);
    }

    [SecuritySafeCritical]
    internal static unsafe Canvas GetCanvasTargetCopy(CanvasHandle* self)
    {
        // Performs the same steps as GetCanvasTarget. It returns the same Canvas object and does
        // not copy it.
        IntPtr intPtr = (IntPtr)(*(long*)self);
        GCHandle gCHandle = GCHandle.FromIntPtr(intPtr);
        return (Canvas)gCHandle.Target;
    }

    internal static unsafe Element GetRevitArcElement(CGrRevitArcDc* self)
    {
        return GetArcDcElement(self);
    }

    internal static unsafe Element GetRevitCircleElement(CGrRevitCircleDc* self)
    {
        return GetCircleDcElement(self);
    }

    /// <summary>
    /// The body is empty, so the polyline DC's element is not changed by this call.
    /// </summary>
    internal static unsafe void SetRevitPolylineElement(CGrRevitPolylineDc* self, Element pElement)
    {
    }

    internal static unsafe Element GetRevitPolylineElement(CGrRevitPolylineDc* self)
    {
        return GetPolylineDcElement(self);
    }

    internal static unsafe int UpdateRevitPolyline(CGrRevitPolylineDc* self)
    {
        // Calls GetPolylineDcElement, discards its result and always returns 0.
        GetPolylineDcElement(self);
        return 0;
    }

    internal static unsafe Element GetRevitBlockElement(CGrRevitBlockDc* self)
    {
        return GetBlockDcElement(self);
    }

    internal static unsafe Element GetRevitTextElement(CGrRevitTextDc* self)
    {
        return GetTextDcElement(self);
    }

    /// <summary>
    /// Starts from eMeters so that any display unit not listed falls back to meters. Feet-based and
    /// inch-based formats map to eFeet and eInches whether they are decimal or fractional.
    /// DUT_METERS_CENTIMETERS maps to eMeters. A null pDisplayUnitType throws when it is unboxed to
    /// DisplayUnitType.
    /// </summary>
    internal static unsafe CGrUnits.eUnitType ConvertDisplayUnitType(CGrRevitUnits* self, Enum pDisplayUnitType)
    {
        CGrUnits.eUnitType eUnitType = CGrUnits.eUnitType.eMeters;
        if ((DisplayUnitType)pDisplayUnitType == DisplayUnitType.DUT_DECIMAL_FEET)
        {
            eUnitType = CGrUnits.eUnitType.eFeet;
        }
        else if ((DisplayUnitType)pDisplayUnitType == DisplayUnitType.DUT_FEET_FRACTIONAL_INCHES)
        {
            eUnitType = CGrUnits.eUnitType.eFeet;
        }
        else if ((DisplayUnitType)pDisplayUnitType == DisplayUnitType.DUT_DECIMAL_INCHES)
        {
            eUnitType = CGrUnits.eUnitType.eInches;
        }
        else if ((DisplayUnitType)pDisplayUnitType == DisplayUnitType.DUT_FRACTIONAL_INCHES)
        {
            eUnitType = CGrUnits.eUnitType.eInches;
        }
        else if ((DisplayUnitType)pDisplayUnitType == DisplayUnitType.DUT_METERS)
        {
            eUnitType = CGrUnits.eUnitType.eMeters;
        }
        else if ((DisplayUnitType)pDisplayUnitType == DisplayUnitType.DUT_CENTIMETERS)
        {
            eUnitType = CGrUnits.eUnitType.eCentimeters;
        }
        else if ((DisplayUnitType)pDisplayUnitType == DisplayUnitType.DUT_MILLIMETERS)
        {
            eUnitType = CGrUnits.eUnitType.eMillimeters;
        }
        else if ((DisplayUnitType)pDisplayUnitType == DisplayUnitType.DUT_METERS_CENTIMETERS)
        {
            eUnitType = CGrUnits.eUnitType.eMeters;
        }

        return eUnitType;
    }

    /// <summary>
    /// The Attach and Set methods of CGrDc below have empty bodies, so the DC keeps nothing passed
    /// to them.
    /// </summary>
    internal static unsafe void AttachDcEntity(CGrDc* self, AcDbEntity* entity)
    {
    }

    internal static unsafe void AttachDcObject(CGrDc* self, AcDbObject* @object)
    {
    }

    internal static unsafe void AttachDcDescriptor(CGrDc* self, int* elementDescr)
    {
    }

    internal static unsafe void AttachDcElement(CGrDc* self, Element pElement)
    {
    }

    internal static unsafe void AttachDcGeometry(CGrDc* self, Element pElement, GeometryObject pGeometryObject)
    {
    }

    internal static unsafe void AttachDcReferences(CGrDc* self, IList<Reference> pReferences)
    {
    }

    /// <summary>
    /// The CGrDc getters from here to the end of the class return null, or 0 for GetDcFlags,
    /// whatever was passed to the Attach methods.
    /// </summary>
    internal static unsafe Element GetDcElement(CGrDc* self)
    {
        return null;
    }

    internal static unsafe void SetDcSessionId(CGrDc* self, ulong sessionId)
    {
    }

    internal static unsafe void SetDcPersistentId(CGrDc* self, ulong persistentId)
    {
    }

    internal static unsafe AcDbEntity* GetDcEntity(CGrDc* self)
    {
        return null;
    }

    internal static unsafe AcDbObject* GetDcObject(CGrDc* self)
    {
        return null;
    }

    internal static unsafe AcDbObject* GetDcDatabaseObject(CGrDc* self)
    {
        return null;
    }

    internal static unsafe int* GetDcDescriptor(CGrDc* self)
    {
        return null;
    }

    internal static unsafe int* GetDcDescriptorCopy(CGrDc* self)
    {
        return null;
    }

    internal static unsafe int* GetDcDescriptorBuffer(CGrDc* self)
    {
        return null;
    }

    internal static unsafe int GetDcFlags(CGrDc* self)
    {
        return 0;
    }
}
