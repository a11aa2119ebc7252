/*
 * Converts Revit elements into native graphics objects and manages those objects in raw memory.
 * CreateElementFromRevit turns a detail line, detail arc, group or text note into a native element
 * of a fixed byte size. The Clone methods copy existing native elements into new blocks of the
 * same sizes and can carry the element id across through CopyElementId. Native structs reach
 * managed Revit objects such as documents, schemas, categories, graphics-style maps and canvases
 * through GCHandle values stored as 64-bit integers, and the Allocate, Set, Get and Free helpers
 * work on those slots. The other members give fixed element-type answers, an eight-entry colour
 * palette, unit conversion among five length units, and several factory entry points that return
 * null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;

using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI.Selection;

internal partial class Module1
{
	/// <summary>
	/// Copies an element block into a new 272-byte allocation using ConstructElementBlock. The
	/// constructed flag stays false only if the constructor throws; the finally block then frees
	/// the raw memory before the exception moves on, so the allocation does not leak. A null
	/// allocation skips construction, and the method returns null.
	/// </summary>
	internal  static unsafe CGrElement* CloneElementBlock(CGrElementBlock* source, [MarshalAs(UnmanagedType.U1)] bool copyId)
	{
		CGrElementBlock* copy;
		CGrElementBlock* memory = (CGrElementBlock*)@new(272uL);
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				copy = ConstructElementBlock(memory, source);
				constructed = true;
			}
			else
			{
				copy = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 272uL);
			}
		}
		// The id is copied only after construction has finished. CopyElementId is given the
		// copy even when the copy is null.
		CopyElementId((CGrElement*)source, copyId, (CGrElement*)copy);
		return (CGrElement*)copy;
	}

	/// <summary>
	/// Returns the block's data as a CTsElement pointer. Only the pointer type changes.
	/// </summary>
	internal  static unsafe CTsElement* GetElementBlockAsElement(CGrElementBlock* block)
	{
		return (CTsElement*)GetElementBlockData(block);
	}

	/// <summary>
	/// Copies the single 64-bit value at source into destination and leaves source unchanged, so
	/// both then hold the same pointer value. MoveHandle differs because it clears the source.
	/// </summary>
	internal  static unsafe NativeLayouts.StdHandleRef* CopyElementVectorPointer(GrElementVector* source, NativeLayouts.StdHandleRef* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}

	/// <summary>
	/// Registers CleanupFactory with _atexit_m so that it runs at exit.
	/// </summary>
	internal  static unsafe void RegisterFactoryCleanup()
	{
		_atexit_m(&CleanupFactory);
	}

	/// <summary>
	/// Disposes the factory through the base factory routine. The factory's own memory is not freed
	/// here.
	/// </summary>
	internal  static unsafe void DisposeRevitFactory(CGrRevitFactory* factory)
	{
		DisposeGrFactory((CGrFactory*)factory);
	}

	/// <summary>
	/// Chooses the native type by an exact runtime type match. Type.Equals fails for subclasses, so
	/// any other element type, including a derived one, leaves result null. In every branch, result
	/// is assigned only after construction succeeds, so an exception caught below always leads to a
	/// null return.
	/// </summary>
	internal  static unsafe CGrElement* CreateElementFromRevit(CGrRevitFactory* factory, Element pElement)
	{
		CGrElement* result = default;
		try
		{
			Type type = pElement.GetType();
			Curve geometryCurve;
			TextNote textNote;
			Group group;
			if (type.Equals(typeof(DetailLine)))
			{
				// A DetailLine gets a 208-byte block built from its geometry curve. If
				// ConstructGrLine throws, the finally block frees the block and the outer catch
				// returns null.
				Curve lineCurve = ((CurveElement)pElement).GeometryCurve;
				CGrLine* lineMemory = (CGrLine*)@new(208uL);
				bool lineConstructed = false;
				CGrLine* line;
				try
				{
					if (lineMemory != null)
					{
						line = ConstructGrLine(lineMemory, pElement,  lineCurve);
					}
					else
					{
						line = null;
					}
					lineConstructed = true;
				}
				finally
				{
					if (!lineConstructed)
					{
						delete(lineMemory, 208uL);
					}
				}
				result = (CGrElement*)line;
			}
			else if (type.Equals(typeof(DetailArc)))
			{
				geometryCurve = ((CurveElement)pElement).GeometryCurve;
				// A bound curve becomes an arc and an unbound curve becomes a circle. Both use
				// 208-byte blocks, the same sizes that CloneArc and CloneCircle allocate.
				if (geometryCurve.IsBound)
				{
					CGrArc* arcMemory = (CGrArc*)@new(208uL);
					bool arcConstructed = false;
					CGrArc* arc;
					try
					{
						if (arcMemory != null)
						{
							arc = ConstructGrArc(arcMemory, pElement,  geometryCurve);
						}
						else
						{
							arc = null;
						}
						arcConstructed = true;
					}
					finally
					{
						if (!arcConstructed)
						{
							delete(arcMemory, 208uL);
						}
					}
					result = (CGrElement*)arc;
				}
				else
				{
					CGrCircle* circleMemory = (CGrCircle*)@new(208uL);
					bool circleConstructed = false;
					CGrCircle* circle;
					try
					{
						if (circleMemory != null)
						{
							circle = ConstructGrCircle(circleMemory, pElement,  geometryCurve);
						}
						else
						{
							circle = null;
						}
						circleConstructed = true;
					}
					finally
					{
						if (!circleConstructed)
						{
							delete(circleMemory, 208uL);
						}
					}
					result = (CGrElement*)circle;
				}
			}
			else if (type.Equals(typeof(Group)))
			{
				group = (Group)pElement;
				// The 272-byte block size must match the one used by CloneElementBlock, since both
				// construct the same type with ConstructElementBlock.
				CGrElementBlock* blockMemory = (CGrElementBlock*)@new(272uL);
				bool blockConstructed = false;
				CGrElementBlock* block;
				try
				{
					if (blockMemory != null)
					{
						block = ConstructElementBlock(blockMemory,  group);
					}
					else
					{
						block = null;
					}
					blockConstructed = true;
				}
				finally
				{
					if (!blockConstructed)
					{
						delete(blockMemory, 272uL);
					}
				}
				result = (CGrElement*)block;
			}
			else if (type.Equals(typeof(TextNote)))
			{
				// A text note needs 240 bytes, which matches CloneText.
				textNote = (TextNote)pElement;
				CGrText* textMemory = (CGrText*)@new(240uL);
				bool textConstructed = false;
				CGrText* text;
				try
				{
					if (textMemory != null)
					{
						text = ConstructGrText(textMemory,  textNote);
					}
					else
					{
						text = null;
					}
					textConstructed = true;
				}
				finally
				{
					if (!textConstructed)
					{
						delete(textMemory, 240uL);
					}
				}
				result = (CGrElement*)text;
			}
		}
		catch (Exception ex)
		{
			// The exception text is built and then dropped. The caller learns of a failure only
			// from the null return.
			ex.ToString();
		}
		return result;
	}

	internal  static unsafe int ApplyColorList(CGrRevitFactory* factory, NativeLayouts.ColorList* colorList)
	{
		// Releases the colour list and returns 1 for any input. The factory is never read.
		ReleaseColorList(colorList);
		return 1;
	}

	internal  static unsafe CGrUnits* CreateUnits(CGrRevitFactory* factory)
	{
		// A unit object takes 16 bytes and uses the same guarded allocation as the clone methods.
		// A null allocation gives null.
		CGrRevitUnits* memory = (CGrRevitUnits*)@new(16uL);
		bool constructed = false;
		CGrRevitUnits* units;
		try
		{
			if (memory != null)
			{
				units = ConstructRevitUnits(memory);
				constructed = true;
			}
			else
			{
				units = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 16uL);
			}
		}
		return (CGrUnits*)units;
	}

	/// <summary>
	/// Turns the integer in the slot back into a GCHandle, frees it and zeroes the slot. A second
	/// call on the zeroed slot fails, because converting a zero IntPtr to a GCHandle throws
	/// InvalidOperationException.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal  static unsafe void FreeUIDocument(UiDocumentHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		handle.Free();
		*(long*)handlePointer = 0L;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, the same way FreeUIDocument does, but for an
	/// application handle slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal  static unsafe void FreeDocumentHandle(ApplicationHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		handle.Free();
		*(long*)handlePointer = 0L;
	}

	/// <summary>
	/// Reads the stored handle and casts its target to Document. A target of another type throws
	/// InvalidCastException, and a null target returns null.
	/// </summary>
	[SecuritySafeCritical]
	internal  static unsafe Document GetDocument(DocumentHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		return (Document)handle.Target;
	}

	/// <summary>
	/// Frees the document handle and zeroes the slot. After this, GetDocument on the same slot
	/// throws.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal  static unsafe void FreeDocumentRef(DocumentHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		handle.Free();
		*(long*)handlePointer = 0L;
	}

	/// <summary>
	/// Casts the handle's target to Schema, with the same cast rules as GetDocument.
	/// </summary>
	[SecuritySafeCritical]
	internal  static unsafe Schema GetSchema(SchemaHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		return (Schema)handle.Target;
	}

	/// <summary>
	/// Replaces the target of the existing handle in place. The slot value does not change and no
	/// new handle is allocated, so the slot must already hold a live handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal  static unsafe SchemaHandle* SetSchema(SchemaHandle* handlePointer, Schema target)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		handle.Target = target;
		return handlePointer;
	}

	/// <summary>
	/// Frees the schema handle and zeroes its slot.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal  static unsafe void FreeSchemaRef(SchemaHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		handle.Free();
		*(long*)handlePointer = 0L;
	}

	/// <summary>
	/// Transfers ownership: the value is copied and the source is then zeroed, so only the
	/// destination still holds it and is the one to release it.
	/// </summary>
	internal  static unsafe NativeLayouts.StdHandleDest* MoveHandle(NativeLayouts.StdHandleMove* source, NativeLayouts.StdHandleDest* destination)
	{
		*(long*)destination = *(long*)source;
		*(long*)source = 0L;
		return destination;
	}

	/// <summary>
	/// Returns null for any dc. No Revit element can be read through this path.
	/// </summary>
	internal  static unsafe Element GetRevitDcElement(CGrRevitDc* dc)
	{
		return null;
	}

	/// <summary>
	/// Passes 2048 and 3584 to SetStreamFlagsRange and returns the same stream pointer so that
	/// calls can be chained.
	/// </summary>
	internal  static unsafe NativeLayouts.ios_base* SetStreamFlagsHex(NativeLayouts.ios_base* _Iosbase)
	{
		SetStreamFlagsRange(_Iosbase, 2048, 3584);
		return _Iosbase;
	}

	/// <summary>
	/// Uses the single-argument form of SetStreamFlagsRange and returns the stream pointer for
	/// chaining.
	/// </summary>
	internal  static unsafe NativeLayouts.ios_base* SetStreamFlags(NativeLayouts.ios_base* _Iosbase)
	{
		SetStreamFlagsRange(_Iosbase, 4);
		return _Iosbase;
	}

	/// <summary>
	/// Copies the 64-bit value without clearing source, so both locations keep it.
	/// </summary>
	internal  static unsafe NativeLayouts.StdValueDest* CopyValuePointer(NativeLayouts.TStringVector* source, NativeLayouts.StdValueDest* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}

	/// <summary>
	/// The body is empty, so a call has no effect.
	/// </summary>
	internal  static void ResetStaticState()
	{
	}

	internal  static unsafe void DisposeIteratorBase(NativeLayouts._Iterator_base12* iterator)
	{
	}

	internal  static unsafe void ReleaseVectorProxy(NativeLayouts.VectorProxy* proxy)
	{
	}

	/// <summary>
	/// Delegates destruction to the base sentry routine through a pointer cast.
	/// </summary>
	internal  static unsafe void DestroySentry(NativeLayouts.IoStream.sentry* sentry)
	{
		DestroySentryBase((NativeLayouts.IoStream._Sentry_base*)sentry);
	}

	internal  static void ClearCachedState()
	{
	}

	/// <summary>
	/// Gives a fixed answer for any line: the element type is always EtLine.
	/// </summary>
	internal  static unsafe CGrElement.ElementType GetLineElementType(CGrLine* line)
	{
		return CGrElement.ElementType.EtLine;
	}

	/// <summary>
	/// The curve type of a line is always eCurveLine.
	/// </summary>
	internal  static unsafe IGrCurve.eCurveType GetLineCurveType(CGrLine* line)
	{
		return IGrCurve.eCurveType.eCurveLine;
	}

	/// <summary>
	/// Makes a 208-byte guarded copy with CopyGrLine and then applies the id, the same way
	/// CloneElementBlock does. The size matches the line allocation in CreateElementFromRevit.
	/// </summary>
	internal  static unsafe CGrElement* CloneLine(CGrLine* source, [MarshalAs(UnmanagedType.U1)] bool copyId)
	{
		CGrLine* copy;
		CGrLine* memory = (CGrLine*)@new(208uL);
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				copy = CopyGrLine(memory, source);
				constructed = true;
			}
			else
			{
				copy = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 208uL);
			}
		}
		CopyElementId((CGrElement*)source, copyId, (CGrElement*)copy);
		return (CGrElement*)copy;
	}

	/// <summary>
	/// Returns the line's data as a CTsElement pointer through a cast.
	/// </summary>
	internal  static unsafe CTsElement* LineAsTsElement(CGrLine* line)
	{
		return (CTsElement*)GetGrLineData(line);
	}

	internal  static unsafe CGrElement.ElementType GetPolylineElementType(CGrPolyline* polyline)
	{
		return CGrElement.ElementType.EtPolyline;
	}

	/// <summary>
	/// Polylines use 192 bytes. Otherwise this is the same allocate, construct, free-on-throw and
	/// copy-id sequence as CloneLine.
	/// </summary>
	internal  static unsafe CGrElement* ClonePolyline(CGrPolyline* source, [MarshalAs(UnmanagedType.U1)] bool copyId)
	{
		CGrPolyline* copy;
		CGrPolyline* memory = (CGrPolyline*)@new(192uL);
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				copy = CopyGrPolyline(memory, source);
				constructed = true;
			}
			else
			{
				copy = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 192uL);
			}
		}
		CopyElementId((CGrElement*)source, copyId, (CGrElement*)copy);
		return (CGrElement*)copy;
	}

	internal  static unsafe CTsElement* PolylineAsTsElement(CGrPolyline* polyline)
	{
		return (CTsElement*)GetGrPolylineData(polyline);
	}

	/// <summary>
	/// This overload and the next differ only in the destination type. Both copy the 64-bit value
	/// and keep the source.
	/// </summary>
	internal  static unsafe NativeLayouts.StdBufferDestWd* CopyCurveListPointer(NativeLayouts.CurveList* source, NativeLayouts.StdBufferDestWd* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}

	internal  static unsafe NativeLayouts.StdBufferDestWe* CopyCurveListPointer(NativeLayouts.CurveList* source, NativeLayouts.StdBufferDestWe* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}

	/// <summary>
	/// Clears the list through TidyCurveList.
	/// </summary>
	internal  static unsafe void ClearCurveList(NativeLayouts.CurveList* list)
	{
		TidyCurveList(list);
	}

	internal  static unsafe CGrElement.ElementType GetTextElementType(CGrText* text)
	{
		return CGrElement.ElementType.EtText;
	}

	/// <summary>
	/// Returns false whatever the points are, so a hit test never selects text.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal  static unsafe bool HitTestText(CGrText* text, CTsPoint* Pt, CTsPoint* root)
	{
		return false;
	}

	/// <summary>
	/// Text copies take 240 bytes and are made with CopyGrText. The id is copied afterwards when
	/// copyId is true.
	/// </summary>
	internal  static unsafe CGrElement* CloneText(CGrText* source, [MarshalAs(UnmanagedType.U1)] bool copyId)
	{
		CGrText* copy;
		CGrText* memory = (CGrText*)@new(240uL);
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				copy = CopyGrText(memory, source);
				constructed = true;
			}
			else
			{
				copy = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 240uL);
			}
		}
		CopyElementId((CGrElement*)source, copyId, (CGrElement*)copy);
		return (CGrElement*)copy;
	}

	internal  static unsafe CTsElement* TextAsTsElement(CGrText* text)
	{
		return (CTsElement*)GetGrTextData(text);
	}

	/// <summary>
	/// Any circle reports EtCircle.
	/// </summary>
	internal  static unsafe CGrElement.ElementType GetCircleElementType(CGrCircle* circle)
	{
		return CGrElement.ElementType.EtCircle;
	}

	/// <summary>
	/// Circle copies take 208 bytes, the same as lines and arcs, and are made with CopyGrCircle.
	/// </summary>
	internal  static unsafe CGrElement* CloneCircle(CGrCircle* source, [MarshalAs(UnmanagedType.U1)] bool copyId)
	{
		CGrCircle* copy;
		CGrCircle* memory = (CGrCircle*)@new(208uL);
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				copy = CopyGrCircle(memory, source);
				constructed = true;
			}
			else
			{
				copy = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 208uL);
			}
		}
		CopyElementId((CGrElement*)source, copyId, (CGrElement*)copy);
		return (CGrElement*)copy;
	}

	internal  static unsafe CTsElement* CircleAsTsElement(CGrCircle* circle)
	{
		return (CTsElement*)GetGrCircleData(circle);
	}

	/// <summary>
	/// Returns 0 for every style and name.
	/// </summary>
	internal  static unsafe int GetTextStyleIndex(CGrTextStyle* style, ATL.CString* styleName)
	{
		return 0;
	}

	/// <summary>
	/// Copies a text style into 40 bytes. There is no id step, because a style is not handled as a
	/// CGrElement.
	/// </summary>
	internal  static unsafe CGrTextStyle* CloneTextStyle(CGrTextStyle* source)
	{
		CGrTextStyle* memory = (CGrTextStyle*)@new(40uL);
		bool constructed = false;
		CGrTextStyle* result;
		try
		{
			if (memory != null)
			{
				result = CopyGrTextStyle(memory, source);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 40uL);
			}
		}
		return result;
	}

	/// <summary>
	/// Reports 0 flags for any style.
	/// </summary>
	internal  static unsafe int GetTextStyleFlags(CGrTextStyle* style)
	{
		return 0;
	}

	/// <summary>
	/// No style is ever reported as underlined.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal  static unsafe bool IsTextStyleUnderlined(CGrTextStyle* style)
	{
		return false;
	}

	/// <summary>
	/// Any arc reports EtArc as its element type and, in the next method, eCurveArc as its curve
	/// type.
	/// </summary>
	internal  static unsafe CGrElement.ElementType GetArcElementType(CGrArc* arc)
	{
		return CGrElement.ElementType.EtArc;
	}

	internal  static unsafe IGrCurve.eCurveType GetArcCurveType(CGrArc* arc)
	{
		return IGrCurve.eCurveType.eCurveArc;
	}

	internal  static unsafe CTsElement* ArcAsTsElement(CGrArc* arc)
	{
		return (CTsElement*)GetGrArcData(arc);
	}

	/// <summary>
	/// Arc copies take 208 bytes and are made with CopyGrArc, followed by the same id step as the
	/// other clones.
	/// </summary>
	internal  static unsafe CGrElement* CloneArc(CGrArc* source, [MarshalAs(UnmanagedType.U1)] bool copyId)
	{
		CGrArc* copy;
		CGrArc* memory = (CGrArc*)@new(208uL);
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				copy = CopyGrArc(memory, source);
				constructed = true;
			}
			else
			{
				copy = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 208uL);
			}
		}
		CopyElementId((CGrElement*)source, copyId, (CGrElement*)copy);
		return (CGrElement*)copy;
	}

	/// <summary>
	/// Registers ExitHandler to run at exit.
	/// </summary>
	internal  static unsafe void RegisterExitHandler()
	{
		_atexit_m(&ExitHandler);
	}

	/// <summary>
	/// Maps palette indexes 1 to 8 to packed colour values. Any other index, 0 or negative
	/// included, gives 0. GetColorIndex is the inverse for these eight values.
	/// </summary>
	internal  static unsafe uint GetColorByIndex(CGrColor* colorTable, int index)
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

		// Index 8 gives 8421504. Every index not matched above, such as 0, 9 or -1, gives 0.
		return (index != 8) ? 0u : 8421504u;
	}

	internal  static unsafe int GetColorIndex(CGrColor* colorTable, uint color)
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

		// A colour outside the eight known values returns 9. For example, 123 gives 9, and
		// GetColorByIndex(9) gives 0, so such a colour does not survive a round trip. The eight
		// palette values do: GetColorIndex(65535) is 6 and GetColorByIndex(6) is 65535.
		return (color != 8421504) ? 9 : 8;
	}

	/// <summary>
	/// Moves the value the same way MoveHandle does, for other layout types: copy it, then zero the
	/// source.
	/// </summary>
	internal  static unsafe NativeLayouts.StdHandleDestWk* MoveHandleWl(NativeLayouts.StdHandleMoveWl* source, NativeLayouts.StdHandleDestWk* destination)
	{
		*(long*)destination = *(long*)source;
		*(long*)source = 0L;
		return destination;
	}

	/// <summary>
	/// Returns a depth of 1 for every element.
	/// </summary>
	internal  static unsafe int GetElementDepth(CGrElement* element)
	{
		return 1;
	}

	/// <summary>
	/// When copyId is false, pElement keeps its own id. When it is true, AssignElementId copies the
	/// id from source onto pElement. The target is the last parameter here but the first argument
	/// to AssignElementId.
	/// </summary>
	internal  static unsafe void CopyElementId(CGrElement* source, [MarshalAs(UnmanagedType.U1)] bool copyId, CGrElement* pElement)
	{
		if (copyId)
		{
			AssignElementId(pElement, source);
		}
	}

	/// <summary>
	/// Registers PostExitHandler to run at exit.
	/// </summary>
	internal  static unsafe void RegisterPostExitHandler()
	{
		_atexit_m(&PostExitHandler);
	}

	/// <summary>
	/// Casts the handle's target to the graphics-style dictionary, which is keyed by string.
	/// </summary>
	[SecuritySafeCritical]
	internal  static unsafe Dictionary<string, GraphicsStyle> GetGraphicsStylesFromHandle(GraphicsStylesHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		return (Dictionary<string, GraphicsStyle>)handle.Target;
	}

	/// <summary>
	/// Frees the graphics-styles handle and zeroes its slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal  static unsafe void FreeGraphicsStylesHandle(GraphicsStylesHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		handle.Free();
		*(long*)handlePointer = 0L;
	}

	/// <summary>
	/// Casts the handle's target to CategoryNameMap.
	/// </summary>
	[SecuritySafeCritical]
	internal  static unsafe CategoryNameMap GetCategoryNameMap(CategoryNameMapHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		return (CategoryNameMap)handle.Target;
	}

	/// <summary>
	/// Points the existing handle at a new map, normally one that AllocateCategoryNameMapHandle has
	/// prepared.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal  static unsafe CategoryNameMapHandle* SetCategoryNameMap(CategoryNameMapHandle* handlePointer, CategoryNameMap target)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		handle.Target = target;
		return handlePointer;
	}

	/// <summary>
	/// Frees the category-name-map handle and zeroes its slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal  static unsafe void FreeCategoryNameMapHandle(CategoryNameMapHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		handle.Free();
		*(long*)handlePointer = 0L;
	}

	/// <summary>
	/// Allocates a normal GCHandle with a null target and stores its integer value in the slot.
	/// SetCategoryNameMap then supplies the target. Any earlier value in the slot is overwritten
	/// and is not freed.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal  static unsafe CategoryNameMapHandle* AllocateCategoryNameMapHandle(CategoryNameMapHandle* handlePointer)
	{
		global::System.IntPtr intPtr = (global::System.IntPtr)GCHandle.Alloc(null);
		*(long*)handlePointer = (long)intPtr.ToPointer();
		return handlePointer;
	}

	/// <summary>
	/// This method and GetCategoryTarget below are identical: each casts the handle's target to
	/// Category.
	/// </summary>
	[SecuritySafeCritical]
	internal  static unsafe Category GetCategory(CategoryHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		return (Category)handle.Target;
	}

	[SecuritySafeCritical]
	internal  static unsafe Category GetCategoryTarget(CategoryHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		return (Category)handle.Target;
	}

	/// <summary>
	/// Replaces the target of the existing category handle, and the slot keeps its value.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal  static unsafe CategoryHandle* SetCategory(CategoryHandle* handlePointer, Category target)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		handle.Target = target;
		return handlePointer;
	}

	/// <summary>
	/// Frees the category handle and zeroes its slot.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal  static unsafe void FreeCategoryHandle(CategoryHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		handle.Free();
		*(long*)handlePointer = 0L;
	}

	/// <summary>
	/// Creates a category handle with a null target. SetCategory fills the target in later.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal  static unsafe CategoryHandle* AllocateCategoryHandle(CategoryHandle* handlePointer)
	{
		global::System.IntPtr intPtr = (global::System.IntPtr)GCHandle.Alloc(null);
		*(long*)handlePointer = (long)intPtr.ToPointer();
		return handlePointer;
	}

	/// <summary>
	/// Casts the handle's target to Categories.
	/// </summary>
	[SecuritySafeCritical]
	internal  static unsafe Categories GetCategories(CategoriesHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		return (Categories)handle.Target;
	}

	/// <summary>
	/// Replaces the target of the existing Categories handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal  static unsafe CategoriesHandle* SetCategories(CategoriesHandle* handlePointer, Categories target)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		handle.Target = target;
		return handlePointer;
	}

	/// <summary>
	/// Frees the Categories handle and zeroes its slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal  static unsafe void FreeCategoriesHandle(CategoriesHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		handle.Free();
		*(long*)handlePointer = 0L;
	}

	/// <summary>
	/// Creates a Categories handle with a null target for SetCategories to fill in.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal  static unsafe CategoriesHandle* AllocateCategoriesHandle(CategoriesHandle* handlePointer)
	{
		global::System.IntPtr intPtr = (global::System.IntPtr)GCHandle.Alloc(null);
		*(long*)handlePointer = (long)intPtr.ToPointer();
		return handlePointer;
	}

	/// <summary>
	/// Reads the native line-style pointer held by owner. A null pointer does nothing. Otherwise
	/// the style is disposed and then its 80 bytes are freed. The owner slot is not cleared.
	/// </summary>
	internal  static unsafe void DestroyLineStyle(NativeLayouts.LineStylePointer* owner)
	{
		CGrRevitLineStyle* lineStyle = (CGrRevitLineStyle*)(*(long*)owner);
		if (lineStyle != null)
		{
			DisposeRevitLineStyle(lineStyle);
			delete(lineStyle, 80uL);
		}
	}

	internal  static unsafe NativeLayouts.Container* AssignContainerProxy(NativeLayouts.Container* target, NativeLayouts.Container* _Right)
	{
		// Guards against self-assignment. Clearing target first would also empty _Right when both
		// are the same container, so in that case copying is skipped and target is returned
		// unchanged.
		if (target != _Right)
		{
			ClearContainer(target);
			NativeLayouts.Container._Copy_tag copyTag = default;
			CopyContainer(target, _Right, copyTag);
		}
		return target;
	}

	/// <summary>
	/// Transfers the line-style pointer to destination and zeroes the source, so only the
	/// destination still holds it.
	/// </summary>
	internal  static unsafe NativeLayouts.StdHandleDestWo* MoveLineStyleHandle(NativeLayouts.LineStylePointer* source, NativeLayouts.StdHandleDestWo* destination)
	{
		*(long*)destination = *(long*)source;
		*(long*)source = 0L;
		return destination;
	}

	/// <summary>
	/// The body is empty, so a call leaves the units unchanged.
	/// </summary>
	internal  static unsafe void ResetUnits(CGrUnits* units)
	{
	}

	/// <summary>
	/// Converts using fixed factors: 25.4 mm per inch, 12 inches per foot, 1000 mm per metre and 10
	/// mm per centimetre. For example, 3 feet to metres is 3 * 12 * 25.4 / 1000 = 0.9144, and 2
	/// inches to millimetres is 50.8.
	/// </summary>
	internal  static double ConvertUnitValue(CGrUnits.eUnitType inUnitType, double value, CGrUnits.eUnitType outUnitType)
	{
		if (inUnitType == CGrUnits.eUnitType.EUT_inch)
		{
			switch (outUnitType)
			{
			case CGrUnits.eUnitType.EUT_inch:
				return value;
			case CGrUnits.eUnitType.EUT_millimeter:
				return value * 25.4;
			case CGrUnits.eUnitType.EUT_foot:
				return value / 12.0;
			case CGrUnits.eUnitType.EUT_meter:
				return value * 25.4 / 1000.0;
			case CGrUnits.eUnitType.EUT_centimeter:
				return value * 25.4 / 10.0;
			}
		}
		else if (inUnitType == CGrUnits.eUnitType.EUT_millimeter)
		{
			switch (outUnitType)
			{
			case CGrUnits.eUnitType.EUT_inch:
				return value / 25.4;
			case CGrUnits.eUnitType.EUT_millimeter:
				return value;
			case CGrUnits.eUnitType.EUT_foot:
				// Millimetres to feet divides by 12 and by 25.4, so 304.8 mm gives 1.
				return value / 12.0 / 25.4;
			case CGrUnits.eUnitType.EUT_meter:
				return value / 1000.0;
			case CGrUnits.eUnitType.EUT_centimeter:
				return value / 10.0;
			}
		}
		else if (inUnitType == CGrUnits.eUnitType.EUT_foot)
		{
			switch (outUnitType)
			{
			case CGrUnits.eUnitType.EUT_inch:
				return value * 12.0;
			case CGrUnits.eUnitType.EUT_millimeter:
				return value * 12.0 * 25.4;
			case CGrUnits.eUnitType.EUT_foot:
				return value;
			case CGrUnits.eUnitType.EUT_meter:
				return value * 12.0 * 25.4 / 1000.0;
			case CGrUnits.eUnitType.EUT_centimeter:
				return value * 12.0 * 25.4 / 10.0;
			}
		}
		else if (inUnitType == CGrUnits.eUnitType.EUT_meter)
		{
			switch (outUnitType)
			{
			case CGrUnits.eUnitType.EUT_inch:
				return value * 1000.0 / 25.4;
			case CGrUnits.eUnitType.EUT_millimeter:
				return value * 1000.0;
			case CGrUnits.eUnitType.EUT_foot:
				return value * 1000.0 / 25.4 / 12.0;
			case CGrUnits.eUnitType.EUT_meter:
				return value;
			case CGrUnits.eUnitType.EUT_centimeter:
				// Multiplying by 10000 and dividing by 100 is the same as multiplying by 100, so
				// 1.5 m gives 150 cm.
				return value * 10000.0 / 100.0;
			}
		}
		else if (inUnitType == CGrUnits.eUnitType.EUT_centimeter)
		{
			switch (outUnitType)
			{
			case CGrUnits.eUnitType.EUT_inch:
				return value * 10.0 / 25.4;
			case CGrUnits.eUnitType.EUT_millimeter:
				return value * 10.0;
			case CGrUnits.eUnitType.EUT_foot:
				return value * 10.0 / 25.4 / 12.0;
			case CGrUnits.eUnitType.EUT_meter:
				return value * 10.0 / 1000.0;
			case CGrUnits.eUnitType.EUT_centimeter:
				return value;
			}
		}
		// This line is reached for an input unit outside the five, and for an output unit not
		// listed in the matching switch. In both cases the value comes back unconverted.
		return value;
	}

	/// <summary>
	/// Copies the parameters into a guarded 144-byte block with CopyGrCliDcParams and returns the
	/// copy as the base parameter type. A null allocation gives null.
	/// </summary>
	internal  static unsafe CGrDcParams* CloneDcParams(CGrCliDcParams* source)
	{
		CGrCliDcParams* memory = (CGrCliDcParams*)@new(144uL);
		bool constructed = false;
		CGrCliDcParams* result;
		try
		{
			if (memory != null)
			{
				result = CopyGrCliDcParams(memory, source);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(memory, 144uL);
			}
		}
		return (CGrDcParams*)result;
	}

	/// <summary>
	/// Casts the handle's target to a WPF Canvas.
	/// </summary>
	[SecuritySafeCritical]
	internal  static unsafe System.Windows.Controls.Canvas GetCanvasTarget(CanvasHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		return (System.Windows.Controls.Canvas)handle.Target;
	}

	/// <summary>
	/// Frees the canvas handle and zeroes its slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal  static unsafe void FreeCanvasHandle(CanvasHandle* handlePointer)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)handlePointer);
		GCHandle handle = (GCHandle)intPtr;
		handle.Free();
		*(long*)handlePointer = 0L;
	}

	/// <summary>
	/// Allocates a second, independent handle to the same canvas instead of copying the integer.
	/// Destination and source must therefore each be freed with FreeCanvasHandle, and freeing one
	/// leaves the other usable.
	/// </summary>
	[SpecialName]
	internal  static unsafe CanvasHandle* CopyCanvasHandle(CanvasHandle* destination, CanvasHandle* source)
	{
		global::System.IntPtr intPtr = new global::System.IntPtr(*(long*)source);
		GCHandle handle = (GCHandle)intPtr;
		intPtr = ((global::System.IntPtr)GCHandle.Alloc(handle.Target));
		*(long*)destination = (long)intPtr.ToPointer();
		return destination;
	}

	/// <summary>
	/// Maps the element type to its bitmap flag and tests that flag against typeBitmap. For
	/// example, EtArc with a bitmap that includes ETB_Arc gives true. A type not listed here maps
	/// to ETB_None.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal  static bool CheckElementType(CGrElement.ElementType type, int typeBitmap)
	{
		CGrElement.ElementTypeBitmap typeBit;
		if (type == CGrElement.ElementType.EtText)
		{
			typeBit = CGrElement.ElementTypeBitmap.ETB_Text;
		}
		else if (type == CGrElement.ElementType.EtCircle)
		{
			typeBit = CGrElement.ElementTypeBitmap.ETB_Circle;
		}
		else if (type == CGrElement.ElementType.EtLine)
		{
			typeBit = CGrElement.ElementTypeBitmap.ETB_Line;
		}
		else if (type == CGrElement.ElementType.EtPolyline)
		{
			typeBit = CGrElement.ElementTypeBitmap.ETB_Polyline;
		}
		else if (type == CGrElement.ElementType.EtPolygon)
		{
			typeBit = CGrElement.ElementTypeBitmap.ETB_Polygon;
		}
		else if (type == CGrElement.ElementType.EtGroup)
		{
			typeBit = CGrElement.ElementTypeBitmap.ETB_Group;
		}
		else if (type == CGrElement.ElementType.EtSpline)
		{
			typeBit = CGrElement.ElementTypeBitmap.ETB_Spline;
		}
		else
		{
			typeBit = ((type != CGrElement.ElementType.EtArc) ? CGrElement.ElementTypeBitmap.ETB_None : CGrElement.ElementTypeBitmap.ETB_Arc);
		}
		return ((int)typeBit & typeBitmap) > 0;
	}

	/// <summary>
	/// Any group reports EtGroup.
	/// </summary>
	internal  static unsafe CGrElement.ElementType GetGroupElementType(CGrGroup* group)
	{
		return CGrElement.ElementType.EtGroup;
	}

	/// <summary>
	/// Any group is reported as selectable.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal  static unsafe bool IsGroupSelectable(CGrGroup* group)
	{
		return true;
	}

	/// <summary>
	/// Returns null, unlike the other types, which return their data pointer.
	/// </summary>
	internal  static unsafe CTsElement* GroupAsTsElement(CGrGroup* group)
	{
		return null;
	}

	/// <summary>
	/// Group copies take 184 bytes and are made with CopyGrGroup. The id is then applied when
	/// copyId is true.
	/// </summary>
	internal  static unsafe CGrElement* CloneGroup(CGrGroup* source, [MarshalAs(UnmanagedType.U1)] bool copyId)
	{
		CGrGroup* copy;
		CGrGroup* memory = (CGrGroup*)@new(184uL);
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				copy = CopyGrGroup(memory, source);
				constructed = true;
			}
			else
			{
				copy = null;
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
		CopyElementId((CGrElement*)source, copyId, (CGrElement*)copy);
		return (CGrElement*)copy;
	}

	/// <summary>
	/// Draws the group through the generic DrawElement, passing true together with the given
	/// parameters, and returns its result.
	/// </summary>
	internal  static unsafe int DrawGroup(CGrGroup* group, CGrDcParams* pDcParams)
	{
		return DrawElement((CGrElement*)group, true, pDcParams);
	}

	/// <summary>
	/// Registers GroupExitHandler to run at exit.
	/// </summary>
	internal  static unsafe void RegisterGroupExitHandler()
	{
		_atexit_m(&GroupExitHandler);
	}

	/// <summary>
	/// This method and every factory method after it return null for any input, so callers must
	/// handle a null element or dc.
	/// </summary>
	internal  static unsafe CGrElement* CreateElementFromObject(CGrFactory* factory, AcDbObject* @object)
	{
		return null;
	}

	internal  static unsafe CGrElement* CreateElementFromDescriptor(CGrFactory* factory, int* elementDescr)
	{
		return null;
	}

	internal  static unsafe CGrElement* CreateElementBySession(CGrFactory* factory, ulong sessionId)
	{
		return null;
	}

	internal  static unsafe CGrLine* CreateLineBySession(CGrFactory* factory, ulong sessionId)
	{
		return null;
	}

	internal  static unsafe CGrElement* CreateElementByPersistentId(CGrFactory* factory, ulong persistentId)
	{
		return null;
	}

	internal  static unsafe CGrElement* CreateElementAtPoint(CGrFactory* factory, CTsPoint* point)
	{
		return null;
	}

	internal  static unsafe CGrDc* CreateLineDc(CGrFactory* factory, CGrDcParams* pDcParams, CGrLine* pLine)
	{
		return null;
	}

	internal  static unsafe CGrDc* CreateArcDc(CGrFactory* factory, CGrDcParams* pDcParams, CGrArc* pArc)
	{
		return null;
	}

	internal  static unsafe CGrDc* CreateCircleDc(CGrFactory* factory, CGrDcParams* pDcParams, CGrCircle* pCircle)
	{
		return null;
	}

	internal  static unsafe CGrDc* CreatePolylineDc(CGrFactory* factory, CGrDcParams* pDcParams, CGrPolyline* pPolyline)
	{
		return null;
	}

	internal  static unsafe CGrDc* CreateElementBlockDc(CGrFactory* factory, CGrDcParams* pDcParams, CGrElementBlock* pElementBlock)
	{
		return null;
	}

	internal  static unsafe CGrDc* CreateGroupDc(CGrFactory* factory, CGrDcParams* pDcParams, CGrGroup* pGroup)
	{
		return null;
	}

	internal  static unsafe CGrDc* CreateTextDc(CGrFactory* factory, CGrDcParams* pDcParams, CGrText* pText)
	{
		return null;
	}

	internal  static unsafe CGrDc* CreateHatchDc(CGrFactory* factory, CGrDcParams* pDcParams, CGrHatch* pHatch)
	{
		return null;
	}
}
