/*
 * Static helpers for a Revit-based program. They compute vehicle geometry (angle differences,
 * turning radius, minimum curve radius), tear down native objects and containers, and bridge
 * native handle structs to managed objects. Managed objects such as the Revit Application,
 * Document, UIDocument and several view references are reached through a GCHandle whose IntPtr
 * sits in the first 8 bytes of each handle struct; the Init, Set, Get and Free helpers all act on
 * that one slot. Native blocks go back through DeallocateNodes with a fixed pair of numbers per
 * element type. Objects built with @new use a flag and a finally block so that a throwing
 * constructor frees the raw block. Document events all reach OnDocumentEvent, and a presenter
 * cached in hva exposes values read from a security client.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;

internal unsafe partial class Module1
{
	/// <summary>
	/// Returns angle2 minus angle1 wrapped into the range (-π, π], in radians. For example, angle1
	/// = 0.1 and angle2 = 6.2 give 6.1, which is above π, so one 2π is subtracted and the result is
	/// about -0.183.
	/// </summary>
	internal static double NormalizeAngleDifference(double angle1, double angle2)
	{
		double difference = angle2 - angle1;
		// A difference larger than 1e10 in magnitude is reported as zero. At that size the
		// wrapping loops below would need about 1.6 billion passes of 2π.
		if (global::System.Math.Abs(difference) > 10000000000.0)
		{
			difference = 0.0;
		}
		// Differences smaller than AngleTolerance are snapped to exactly zero, so nearly equal angles
		// always compare as equal.
		if (global::System.Math.Abs(difference) < AngleTolerance)
		{
			difference = 0.0;
		}
		else
		{
			// Each loop removes or adds whole turns of 2π until the value lies in (-π, π]. A
			// difference of exactly π is kept, while exactly -π is turned into +π.
			if (difference > global::System.Math.PI)
			{
				while (difference > global::System.Math.PI)
				{
					difference -= 6.2831853071795862;
				}
			}
			if (difference <= -global::System.Math.PI)
			{
				while (difference <= -global::System.Math.PI)
				{
					difference += 6.2831853071795862;
				}
			}
		}
		return difference;
	}

	/// <summary>
	/// Registers StaticCleanup with _atexit_m, so it is called at exit. StaticCleanup has an empty
	/// body.
	/// </summary>
	internal static void RegisterStaticCleanup()
	{
		_atexit_m(&StaticCleanup);
	}

	internal static void StaticCleanup()
	{
	}

	internal static void DestroyPointElement(NativeLayouts.StreamBufferHandle* unused, CTsPoint* _Ptr)
	{
	}

	/// <summary>
	/// Computes the turning radius as |cos(angle) × wheelbase / sin(angle)|, which is the wheelbase
	/// divided by the tangent of the steering angle. With an angle of π/6 and a wheelbase of 3, cos
	/// is about 0.866 and sin is 0.5, so the radius is about 5.196.
	/// </summary>
	internal static double GetTurningRadius(double steeringAngle, double displaywheelbase)
	{
		double sine = global::System.Math.Sin(steeringAngle);
		// When the steering is near straight, sin approaches zero and the radius would blow up.
		// Below the threshold MinSteeringSine, the fixed value MaxTurningRadius is returned instead of dividing.
		if (global::System.Math.Abs(sine) < MinSteeringSine)
		{
			return MaxTurningRadius;
		}
		// Abs gives the same radius for +angle and -angle.
		return global::System.Math.Abs(global::System.Math.Cos(steeringAngle) * displaywheelbase / sine);
	}

	/// <summary>
	/// Computes speed × 12.96 × speed / ((friction + superelevation) × 127). Since 12.96 is 3.6²,
	/// the numerator equals (3.6 × speed)². With speed 20, friction 0.15 and superelevation 0.05,
	/// the numerator is 5184 and the denominator is 25.4, giving about 204.1.
	/// </summary>
	internal static double GetMinimumCurveRadius(double speed, double friction, double superelevation)
	{
		// A friction below 0.001, zero included, is treated as not given and replaced by
		// GetDefaultFriction(speed). A negative superelevation likewise falls back to
		// GetDefaultSuperelevation, but a superelevation of zero is used as is.
		if (friction < 0.001)
		{
			friction = GetDefaultFriction(speed);
		}
		if (superelevation < 0.0)
		{
			superelevation = GetDefaultSuperelevation(speed);
		}
		return speed * 12.96 * speed / ((friction + superelevation) * 127.0);
	}

	/// <summary>
	/// Reads the GCHandle from the first 8 bytes of the struct and casts its target to Application.
	/// The slot must hold a live handle, because converting a zero IntPtr to GCHandle throws
	/// InvalidOperationException. A target of another type makes the cast throw
	/// InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal static global::Autodesk.Revit.ApplicationServices.Application GetApplication(ApplicationHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (global::Autodesk.Revit.ApplicationServices.Application)gCHandle.Target;
	}

	/// <summary>
	/// Works the same way as GetApplication, but casts the target to Document.
	/// </summary>
	[SecuritySafeCritical]
	internal static global::Autodesk.Revit.DB.Document GetDocument(DocumentHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (global::Autodesk.Revit.DB.Document)gCHandle.Target;
	}

	internal static void ReleaseContainerBase(NativeLayouts._Container_base12* container)
	{
	}

	/// <summary>
	/// Forwards to the three-argument ReadJsonFile overload with false as the last argument and
	/// returns its int result unchanged.
	/// </summary>
	internal static int ReadJsonFile(NativeLayouts.StringHandle* inputFile, global::GrJson.Value* root)
	{
		return ReadJsonFile(inputFile, root, false);
	}

	/// <summary>
	/// Disposes the reader through DisposeJsonNodeBase by viewing it as its JsonNodeBase. That cast
	/// requires the base part to start at the reader's address.
	/// </summary>
	internal static void DestroyJsonReader(NativeLayouts.JsonReaderWrapper* reader)
	{
		DisposeJsonNodeBase((NativeLayouts.JsonNodeBase*)reader);
	}

	/// <summary>
	/// Forwards to the five-argument WriteJsonFile, inserting false after formatted. The mode
	/// pointer is passed through untouched.
	/// </summary>
	internal static int WriteJsonFile(NativeLayouts.StringHandle* outputFile, global::GrJson.Value* root, [MarshalAs(UnmanagedType.U1)] bool formatted, uint* mode)
	{
		return WriteJsonFile(outputFile, root, formatted, false, mode);
	}

	internal static void DestroyMqBuffer(NativeLayouts.MqBufferHandle* buffer)
	{
	}

	internal static void DestroyMrBuffer(NativeLayouts.MrBufferHandle* buffer)
	{
	}

	/// <summary>
	/// Vector teardown delegates to the matching Tidy helper: TidyAsmUnitDataVector here, and
	/// TidyTagInfoVector and TidyLongVector below.
	/// </summary>
	internal static void DestroyAsmUnitDataVector(NativeLayouts.AsmUnitDataVector* vector)
	{
		TidyAsmUnitDataVector(vector);
	}

	/// <summary>
	/// Passes the pair 512 and 8 to DeallocateNodes; the allocator argument is not read. Each
	/// element type in this file always uses the same pair (32 and 8 for strings, 40 and 8 for
	/// entry nodes, 64 and 8 for string nodes, 72 and 8 for directory nodes), and a block must be
	/// released with the pair it was obtained with.
	/// </summary>
	internal static void DeallocateAsmUnitData(NativeLayouts.AsmUnitDataAllocator* allocator, global::Cysarex.Vehicle.CAsmUnitData* _Ptr, ulong _Count)
	{
		DeallocateNodes(_Ptr, _Count, 512uL, 8uL);
	}

	/// <summary>
	/// Returns the pointer unchanged. The Unfancy helpers for doubles, tag info, longs, ints and
	/// strings below do the same.
	/// </summary>
	internal static global::Cysarex.Vehicle.CAsmUnitData* UnfancyAsmUnitData(global::Cysarex.Vehicle.CAsmUnitData* _Ptr)
	{
		return _Ptr;
	}

	internal static double* UnfancyDouble(double* _Ptr)
	{
		return _Ptr;
	}

	internal static void DestroyDouble(NativeLayouts.DoubleAllocator* unused, double* _Ptr)
	{
	}

	internal static void DestroyTagInfoVector(NativeLayouts.TagInfoVector* vector)
	{
		TidyTagInfoVector(vector);
	}

	internal static void DestroyLongVector(NativeLayouts.LongVector* vector)
	{
		TidyLongVector(vector);
	}

	/// <summary>
	/// Moves the tag info elements from _First through _Last to _Dest via UninitializedMoveTagInfo.
	/// The vector pointer itself is passed as the allocator, and the two trailing arguments are
	/// default values.
	/// </summary>
	internal static void MoveTagInfoRange(NativeLayouts.TagInfoVector* vector, global::Cysarex.Thread._tagInfo* _First, global::Cysarex.Thread._tagInfo* _Last, global::Cysarex.Thread._tagInfo* _Dest)
	{
		UninitializedMoveTagInfo(_First, _Last, _Dest, (NativeLayouts.TagInfoAllocator*)vector, default, default);
	}

	/// <summary>
	/// Tag info elements use the pair 32 and 8; longs, below, use 8 and 8.
	/// </summary>
	internal static void DeallocateTagInfo(NativeLayouts.TagInfoAllocator* allocator, global::Cysarex.Thread._tagInfo* _Ptr, ulong _Count)
	{
		DeallocateNodes(_Ptr, _Count, 32uL, 8uL);
	}

	internal static void DeallocateLongs(NativeLayouts.LongAllocator* allocator, long* _Ptr, ulong _Count)
	{
		DeallocateNodes(_Ptr, _Count, 8uL, 8uL);
	}

	internal static global::Cysarex.Thread._tagInfo* UnfancyTagInfo(global::Cysarex.Thread._tagInfo* _Ptr)
	{
		return _Ptr;
	}

	internal static void DestroyTagInfo(NativeLayouts.TagInfoAllocator* unused, global::Cysarex.Thread._tagInfo* _Ptr)
	{
	}

	internal static long* UnfancyLong(long* _Ptr)
	{
		return _Ptr;
	}

	internal static void DestroyLong(NativeLayouts.LongAllocator* unused, long* _Ptr)
	{
	}

	internal static void DestroyTagInfoRange(global::Cysarex.Thread._tagInfo* _First, global::Cysarex.Thread._tagInfo* _Last, NativeLayouts.TagInfoAllocator* _Al)
	{
	}

	internal static global::Cysarex.CErrMsg* ConstructErrorMessage(global::Cysarex.CErrMsg* _this, NativeLayouts.StringHandle* msg, NativeLayouts.StringHandle* programName, global::Cysarex.CErrMsg.ErrType type)
	{
		new global::Cysarex.CErrMsgCli(msg, programName, type);
		return _this;
	}

	/// <summary>
	/// Stores only _Pnode in the iterator's first word. _Plist is not read, so the iterator keeps
	/// no link back to its list.
	/// </summary>
	internal static NativeLayouts.DirectoryListConstIterator* InitDirectoryListIterator(NativeLayouts.DirectoryListConstIterator* iterator, NativeLayouts.DirectoryListNode* _Pnode, NativeLayouts.DirectoryListData* _Plist)
	{
		*(long*)iterator = (long)_Pnode;
		return iterator;
	}

	/// <summary>
	/// Copies the list's first word into the iterator, so the begin iterator starts at whatever
	/// node pointer the list stores there.
	/// </summary>
	internal static NativeLayouts.DirectoryListIterator* GetDirectoryListBegin(NativeLayouts.DirectoryList* list, NativeLayouts.DirectoryListIterator* b)
	{
		*(long*)b = *(long*)list;
		return b;
	}

	/// <summary>
	/// Releases one directory node (count 1, pair 72 and 8); the holder argument is not read.
	/// </summary>
	internal static void FreeDirectoryNode(NativeLayouts.DirectoryNodeHolder* holder, NativeLayouts.DirectoryListNode* _Pnode)
	{
		DeallocateNodes(_Pnode, 1uL, 72uL, 8uL);
	}

	internal static void DeallocateDirectoryNodes(NativeLayouts.DirectoryNodeAllocator* allocator, NativeLayouts.DirectoryListNode* _Ptr, ulong _Count)
	{
		DeallocateNodes(_Ptr, _Count, 72uL, 8uL);
	}

	/// <summary>
	/// Registers SecondCleanup with _atexit_m, the same way RegisterStaticCleanup registers
	/// StaticCleanup; RegisterThirdCleanup below does the same for ThirdCleanup.
	/// </summary>
	internal static void RegisterSecondCleanup()
	{
		_atexit_m(&SecondCleanup);
	}

	internal static void RegisterThirdCleanup()
	{
		_atexit_m(&ThirdCleanup);
	}

	/// <summary>
	/// Both drawing objects are torn down by casting them to CDrawableObj and calling
	/// DisposeDrawableObj. This relies on that base part sitting at the start of each object.
	/// </summary>
	internal static void DestroyAssembly2d(global::Cysarex.Draw.CAssembly2d* _this)
	{
		DisposeDrawableObj((global::Cysarex.Draw.CDrawableObj*)_this);
	}

	internal static void DestroySteeringAngle2d(global::Cysarex.Vehicle.Draw.CVehicleSteeringAngle2d* _this)
	{
		DisposeDrawableObj((global::Cysarex.Draw.CDrawableObj*)_this);
	}

	/// <summary>
	/// Frees the block in the holder's first word with CoTaskMemFree and then zeroes that word. A
	/// second call therefore passes null, which CoTaskMemFree ignores.
	/// </summary>
	internal static void FreeTaskMemString(global::ATL.TaskMemStringHolder* holder)
	{
		CoTaskMemFree((void*)*(long*)holder);
		*(long*)holder = 0L;
	}

	/// <summary>
	/// Ints use the pair 4 and 4, unlike the pairs ending in 8 used elsewhere here.
	/// </summary>
	internal static void DeallocateInts(NativeLayouts.IntAllocator* allocator, int* _Ptr, ulong _Count)
	{
		DeallocateNodes(_Ptr, _Count, 4uL, 4uL);
	}

	/// <summary>
	/// Takes the same free-then-zero steps as FreeTaskMemString.
	/// </summary>
	internal static void FreeComHandle(global::ATL.ComHandleWrapper* wrapper)
	{
		CoTaskMemFree((void*)*(long*)wrapper);
		*(long*)wrapper = 0L;
	}

	/// <summary>
	/// Releases the pointer through DeleteBuffer rather than CoTaskMemFree, then zeroes the slot so
	/// a repeated call passes null.
	/// </summary>
	internal static void ReleaseComObject(global::ATL.ComObjectHandle* handle)
	{
		DeleteBuffer((void*)*(long*)handle);
		*(long*)handle = 0L;
	}

	internal static int* UnfancyInt(int* _Ptr)
	{
		return _Ptr;
	}

	internal static void DestroyInt(NativeLayouts.IntAllocator* unused, int* _Ptr)
	{
	}

	internal static global::Cysarex.Data.IAssemblyDataQuery* CreateDataQuery(global::Cysarex.Vehicle.RevitDB.CVehcileSourceHandle* _this, global::Cysarex.Data.CSourceSession* pCurrentSession)
	{
		// A 16-byte block is allocated and then constructed by ConstructSqlDbQuery. If ConstructSqlDbQuery throws, the flag stays
		// false and the finally block frees the raw block, so nothing leaks. On success, ownership
		// passes to the caller.
		global::Cysarex.Vehicle.CSqlDbQuery* cSqlDbQuery = (global::Cysarex.Vehicle.CSqlDbQuery*)@new(16uL);
		bool flag = false;
		global::Cysarex.Vehicle.CSqlDbQuery* result;
		try
		{
			if (cSqlDbQuery != null)
			{
				result = ConstructSqlDbQuery(cSqlDbQuery, pCurrentSession);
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
				@delete(cSqlDbQuery, 16uL);
			}
		}
		// If @new returns null, the result is a null query rather than an exception, so callers
		// must check it before use.
		return (global::Cysarex.Data.IAssemblyDataQuery*)result;
	}

	internal static global::Cysarex.Data.IAssemblyUnitDataQuery* CreateUnitDataQuery(global::Cysarex.Vehicle.RevitDB.CVehcileSourceHandle* _this, global::Cysarex.Data.CSourceSession* pCurrentSession)
	{
		// This follows the same allocate, construct, and free-on-throw pattern as CreateDataQuery.
		// The block is 16 bytes and the constructor is ConstructSqlDbUnitQuery.
		global::Cysarex.Vehicle.CSqlDbUnitQuery* cSqlDbUnitQuery = (global::Cysarex.Vehicle.CSqlDbUnitQuery*)@new(16uL);
		bool flag = false;
		global::Cysarex.Vehicle.CSqlDbUnitQuery* result;
		try
		{
			if (cSqlDbUnitQuery != null)
			{
				result = ConstructSqlDbUnitQuery(cSqlDbUnitQuery, pCurrentSession);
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
				@delete(cSqlDbUnitQuery, 16uL);
			}
		}
		return (global::Cysarex.Data.IAssemblyUnitDataQuery*)result;
	}

	/// <summary>
	/// Tears down the list through its base type with TidyStringList.
	/// </summary>
	internal static void DestroyStringList(NativeLayouts.StringList* list)
	{
		TidyStringList((NativeLayouts.StringListBase*)list);
	}

	/// <summary>
	/// Frees the single string node whose pointer is in the holder's first word, using the pair 64
	/// and 8.
	/// </summary>
	internal static void FreeStringNodeHolder(NativeLayouts.StringNodeHolder* holder)
	{
		DeallocateNodes((void*)*(long*)holder, 1uL, 64uL, 8uL);
	}

	/// <summary>
	/// The vector pointer itself serves as the allocator; nothing is read from it.
	/// </summary>
	internal static NativeLayouts.StringAllocator* GetStringAllocator(NativeLayouts.StringVector* vector)
	{
		return (NativeLayouts.StringAllocator*)vector;
	}

	/// <summary>
	/// Obtains room for _Count strings with the pair 32 and 8, the same pair DeallocateStrings
	/// uses. A block from here must be returned there with the same count.
	/// </summary>
	internal static NativeLayouts.StringHandle* AllocateStrings(NativeLayouts.StringAllocator* allocator, ulong _Count)
	{
		return (NativeLayouts.StringHandle*)AllocateNodes(_Count, 32uL, 8uL);
	}

	internal static void DeallocateStrings(NativeLayouts.StringAllocator* allocator, NativeLayouts.StringHandle* _Ptr, ulong _Count)
	{
		DeallocateNodes(_Ptr, _Count, 32uL, 8uL);
	}

	/// <summary>
	/// Follows the same pattern as InitDirectoryListIterator: only the node pointer is stored.
	/// </summary>
	internal static NativeLayouts.StringListIterator* InitStringListIterator(NativeLayouts.StringListIterator* iterator, NativeLayouts.StringListNode* _Pnode, NativeLayouts.StringListData* _Plist)
	{
		*(long*)iterator = (long)_Pnode;
		return iterator;
	}

	internal static void DeallocateStringNodes(NativeLayouts.StringNodeAllocator* allocator, NativeLayouts.StringListNode* _Ptr, ulong _Count)
	{
		DeallocateNodes(_Ptr, _Count, 64uL, 8uL);
	}

	internal static NativeLayouts.StringHandle* UnfancyString(NativeLayouts.StringHandle* _Ptr)
	{
		return _Ptr;
	}

	internal static void FreeStringListHead(NativeLayouts.StringListBase* list, NativeLayouts._Not_a_node_tag tag)
	{
	}

	internal static void FreeStringNode(NativeLayouts.StringNodeHolder* holder, NativeLayouts.StringListNode* _Pnode)
	{
		DeallocateNodes(_Pnode, 1uL, 64uL, 8uL);
	}

	/// <summary>
	/// Deletes the buffer named in the first word but leaves the slot unchanged, so the caller must
	/// not free or use that buffer again.
	/// </summary>
	internal static void FreeNativeBuffer(global::msclr.interop.details.NativeBuffer* buffer)
	{
		DeleteBuffer((void*)*(long*)buffer);
	}

	/// <summary>
	/// The four helpers for each view handle work as a set. Init allocates a GCHandle with no
	/// target and writes its IntPtr into the first word. Set swaps the target in place, Get casts
	/// the current target back, and Free releases the GCHandle and zeroes the word. A handle must
	/// be initialised before Set or Get and freed exactly once; after Free, the zero word makes any
	/// Get or Set throw.
	/// </summary>
	[SecuritySafeCritical]
	internal static global::Cysarex.Security.CRevitMapReminderViewRef GetMapReminderView(MapReminderViewHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (global::Cysarex.Security.CRevitMapReminderViewRef)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static MapReminderViewHandle* SetMapReminderView(MapReminderViewHandle* handle, global::Cysarex.Security.CRevitMapReminderViewRef target)
	{
		// Setting Target reuses the existing GCHandle, so repeated calls to Set allocate nothing.
		// The previous target is simply no longer referenced from this handle.
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeMapReminderViewHandle(MapReminderViewHandle* handle)
	{
		// Zeroing the slot after Free keeps a stale IntPtr from being converted back into a
		// GCHandle.
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static MapReminderViewHandle* InitMapReminderViewHandle(MapReminderViewHandle* handle)
	{
		// GCHandle.Alloc(null) creates a Normal handle with a null target, so Get returns null
		// until Set has run.
		nint value = (nint)GCHandle.Alloc(null);
		*(long*)handle = (long)value;
		return handle;
	}

	/// <summary>
	/// Uses the same Init, Set, Get and Free scheme as the map reminder view, for
	/// CRevitRentalNotifyViewRef.
	/// </summary>
	[SecuritySafeCritical]
	internal static global::Cysarex.Security.CRevitRentalNotifyViewRef GetRentalNotifyView(RentalNotifyViewHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (global::Cysarex.Security.CRevitRentalNotifyViewRef)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static RentalNotifyViewHandle* SetRentalNotifyView(RentalNotifyViewHandle* handle, global::Cysarex.Security.CRevitRentalNotifyViewRef target)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeRentalNotifyViewHandle(RentalNotifyViewHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static RentalNotifyViewHandle* InitRentalNotifyViewHandle(RentalNotifyViewHandle* handle)
	{
		nint value = (nint)GCHandle.Alloc(null);
		*(long*)handle = (long)value;
		return handle;
	}

	/// <summary>
	/// Same handle scheme again, with the target typed as CRevitRentalExtendViewRef.
	/// </summary>
	[SecuritySafeCritical]
	internal static global::Cysarex.Security.CRevitRentalExtendViewRef GetRentalExtendView(RentalExtendViewHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (global::Cysarex.Security.CRevitRentalExtendViewRef)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static RentalExtendViewHandle* SetRentalExtendView(RentalExtendViewHandle* handle, global::Cysarex.Security.CRevitRentalExtendViewRef target)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeRentalExtendViewHandle(RentalExtendViewHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static RentalExtendViewHandle* InitRentalExtendViewHandle(RentalExtendViewHandle* handle)
	{
		nint value = (nint)GCHandle.Alloc(null);
		*(long*)handle = (long)value;
		return handle;
	}

	/// <summary>
	/// Same handle scheme, with the target typed as CRevitRequestAuthViewRef.
	/// </summary>
	[SecuritySafeCritical]
	internal static global::Cysarex.Security.CRevitRequestAuthViewRef GetRequestAuthView(RequestAuthViewHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (global::Cysarex.Security.CRevitRequestAuthViewRef)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static RequestAuthViewHandle* SetRequestAuthView(RequestAuthViewHandle* handle, global::Cysarex.Security.CRevitRequestAuthViewRef target)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeRequestAuthViewHandle(RequestAuthViewHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static RequestAuthViewHandle* InitRequestAuthViewHandle(RequestAuthViewHandle* handle)
	{
		nint value = (nint)GCHandle.Alloc(null);
		*(long*)handle = (long)value;
		return handle;
	}

	/// <summary>
	/// Registers FourthCleanup with _atexit_m, like the other Register helpers.
	/// </summary>
	internal static void RegisterFourthCleanup()
	{
		_atexit_m(&FourthCleanup);
	}

	/// <summary>
	/// Passes the directory straight to TidyDirectoryList as its list, which requires that list to
	/// sit at the start of CDirectory.
	/// </summary>
	internal static void DestroyDirectory(global::Cysarex.CDirectory* _this)
	{
		TidyDirectoryList((NativeLayouts.DirectoryList*)_this);
	}

	/// <summary>
	/// Returns the ModuleType field unchanged.
	/// </summary>
	internal static int GetModuleType()
	{
		return ModuleType;
	}

	internal static void SetRevitProperties(global::CAtRevitApp* _this, global::CAtRevitProperties* properties)
	{
		global::CAtRevitProperties* cAtRevitProperties;
		// Any existing properties object is destroyed and freed only after the replacement is
		// built, so it can be the source of the copy, and a throwing copy leaves _this as it was.
		global::CAtRevitProperties* previous = (global::CAtRevitProperties*)*(long*)_this;

		cAtRevitProperties = (global::CAtRevitProperties*)@new(8uL);
		bool flag = false;
		global::CAtRevitProperties* cAtRevitProperties2;
		try
		{
			if (cAtRevitProperties != null)
			{
				cAtRevitProperties2 = ConstructRevitProperties(cAtRevitProperties, properties);
			}
			else
			{
				cAtRevitProperties2 = null;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				@delete(cAtRevitProperties, 8uL);
			}
		}

		// The old object is disposed with DisposeRevitProperties and its 8 bytes are freed, the
		// same size used for the new one.
		if (previous != null)
		{
			DisposeRevitProperties(previous);
			@delete(previous, 8uL);
		}
		*(long*)_this = (long)cAtRevitProperties2;
	}

	/// <summary>
	/// pArgs is not read; only the sender reaches OnDocumentEvent.
	/// </summary>
	internal static void OnDocumentChanged(object pObj, DocumentChangedEventArgs pArgs)
	{
		OnDocumentEvent(pObj);
	}

	internal static void OnDocumentOpened(object pObj, DocumentOpenedEventArgs pArgs)
	{
		// Opening or creating a document runs PrepareDocument first and then the shared handler. A document
		// change runs only the shared handler.
		PrepareDocument();
		OnDocumentEvent(pObj);
	}

	internal static void OnDocumentCreated(object pObj, DocumentCreatedEventArgs pArgs)
	{
		PrepareDocument();
		OnDocumentEvent(pObj);
	}

	/// <summary>
	/// SetUiDocument, SetApplication and SetDocument only retarget a GCHandle that is already in
	/// the slot. None of them allocates one, so the handle must already be live.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static UiDocumentHandle* SetUiDocument(UiDocumentHandle* handle, UIDocument target)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static ApplicationHandle* SetApplication(ApplicationHandle* handle, global::Autodesk.Revit.ApplicationServices.Application target)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static DocumentHandle* SetDocument(DocumentHandle* handle, global::Autodesk.Revit.DB.Document target)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	/// <summary>
	/// The splash screen handle follows the Init, Set, Get and Free scheme, with the target typed
	/// as CSplashScreenInferace.
	/// </summary>
	[SecuritySafeCritical]
	internal static global::Cysarex.CSplashScreenInferace GetSplashScreen(SplashScreenHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (global::Cysarex.CSplashScreenInferace)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static SplashScreenHandle* SetSplashScreen(SplashScreenHandle* handle, global::Cysarex.CSplashScreenInferace target)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeSplashScreenHandle(SplashScreenHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static SplashScreenHandle* InitSplashScreenHandle(SplashScreenHandle* handle)
	{
		nint value = (nint)GCHandle.Alloc(null);
		*(long*)handle = (long)value;
		return handle;
	}

	/// <summary>
	/// Releases the GCHandle of any GcHandleWrapper and zeroes the slot, the same steps as the
	/// typed Free helpers.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeGcHandle(GcHandleWrapper* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Disposes and frees the 64-byte app only when the stored pointer is non-null. The pointer
	/// slot itself is not cleared.
	/// </summary>
	internal static void DestroyRevitAppPointer(NativeLayouts.RevitAppPointer* pointer)
	{
		global::CAtRevitApp* app = (global::CAtRevitApp*)*(long*)pointer;
		if (app != null)
		{
			DisposeRevitApp(app);
			@delete(app, 64uL);
		}
	}

	internal static void FreeDirectoryNodeHolder(NativeLayouts.DirectoryNodeHolder* holder)
	{
		DeallocateNodes((void*)*(long*)holder, 1uL, 72uL, 8uL);
	}

	/// <summary>
	/// Frees the 16-byte block named in the first word, with no dispose call beforehand and without
	/// clearing the slot.
	/// </summary>
	internal static void DestroyRevitDoc(global::CAtRevitDoc* _this)
	{
		@delete((void*)*(long*)_this, 16uL);
	}

	/// <summary>
	/// The entry list helpers mirror the string list ones, but with entry nodes released using the
	/// pair 40 and 8.
	/// </summary>
	internal static void DestroyEntryList(NativeLayouts.EntryList* list)
	{
		TidyEntryList((NativeLayouts.EntryListBase*)list);
	}

	internal static void FreeEntryNodeHolder(NativeLayouts.EntryNodeHolder* holder)
	{
		DeallocateNodes((void*)*(long*)holder, 1uL, 40uL, 8uL);
	}

	internal static NativeLayouts.EntryListIterator* GetEntryListBegin(NativeLayouts.EntryListBase* list, NativeLayouts.EntryListIterator* b)
	{
		*(long*)b = *(long*)list;
		return b;
	}

	internal static NativeLayouts.EntryListConstIterator* InitEntryListIterator(NativeLayouts.EntryListConstIterator* iterator, NativeLayouts.EntryListNode* _Pnode, NativeLayouts.EntryListData* _Plist)
	{
		*(long*)iterator = (long)_Pnode;
		return iterator;
	}

	internal static void DeallocateEntryNodes(NativeLayouts.EntryNodeAllocator* allocator, NativeLayouts.EntryListNode* _Ptr, ulong _Count)
	{
		DeallocateNodes(_Ptr, _Count, 40uL, 8uL);
	}

	internal static void FreeEntryNode(NativeLayouts.EntryNodeHolder* holder, NativeLayouts.EntryListNode* _Pnode)
	{
		DeallocateNodes(_Pnode, 1uL, 40uL, 8uL);
	}

	/// <summary>
	/// A new node is released the same way as a linked one: one node with the pair 40 and 8.
	/// </summary>
	internal static void FreeNewEntryNode(NativeLayouts.EntryListBase* list, NativeLayouts.EntryListNode* _Newnode)
	{
		DeallocateNodes(_Newnode, 1uL, 40uL, 8uL);
	}

	internal static global::CAtRevitProperties* ConstructRevitProperties(global::CAtRevitProperties* _this)
	{
		// Allocates the 72-byte draw context. If ConstructDrawContext throws, the finally block frees it, and _this
		// is left unwritten.
		global::CAtRevitDrawContext* block = (global::CAtRevitDrawContext*)@new(72uL);
		bool flag = false;
		global::CAtRevitDrawContext* context;
		try
		{
			if (block != null)
			{
				context = ConstructDrawContext(block);
			}
			else
			{
				context = null;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				@delete(block, 72uL);
			}
		}
		*(long*)_this = (long)context;
		return _this;
	}

	internal static global::CAtRevitProperties* ConstructRevitProperties(global::CAtRevitProperties* _this, global::CAtRevitProperties* properties)
	{
		global::CAtRevitDrawContext* block = (global::CAtRevitDrawContext*)@new(72uL);
		bool flag = false;
		global::CAtRevitDrawContext* context;
		try
		{
			if (block != null)
			{
				// The source properties hold the draw-context pointer in their first word. That
				// context is passed to ConstructDrawContext as the one to copy.
				global::CAtRevitDrawContext* other = (global::CAtRevitDrawContext*)*(long*)properties;
				context = ConstructDrawContext(block, other);
			}
			else
			{
				context = null;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				@delete(block, 72uL);
			}
		}
		*(long*)_this = (long)context;
		return _this;
	}

	/// <summary>
	/// The given draw context is handed straight to ConstructDrawContext as the copy source; it is
	/// not checked for null here.
	/// </summary>
	internal static global::CAtRevitProperties* ConstructRevitProperties(global::CAtRevitProperties* _this, global::CAtRevitDrawContext* drawContext)
	{
		global::CAtRevitDrawContext* block = (global::CAtRevitDrawContext*)@new(72uL);
		bool flag = false;
		global::CAtRevitDrawContext* context;
		try
		{
			if (block != null)
			{
				context = ConstructDrawContext(block, drawContext);
			}
			else
			{
				context = null;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				@delete(block, 72uL);
			}
		}
		*(long*)_this = (long)context;
		return _this;
	}

	/// <summary>
	/// The authorization view handle uses the same scheme, with the target typed as
	/// CRevitAuthorizationViewRef.
	/// </summary>
	[SecuritySafeCritical]
	internal static global::Cysarex.Security.CRevitAuthorizationViewRef GetAuthorizationView(AuthorizationViewHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (global::Cysarex.Security.CRevitAuthorizationViewRef)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static AuthorizationViewHandle* SetAuthorizationView(AuthorizationViewHandle* handle, global::Cysarex.Security.CRevitAuthorizationViewRef target)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeAuthorizationViewHandle(AuthorizationViewHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static AuthorizationViewHandle* InitAuthorizationViewHandle(AuthorizationViewHandle* handle)
	{
		nint value = (nint)GCHandle.Alloc(null);
		*(long*)handle = (long)value;
		return handle;
	}

	/// <summary>
	/// The message dialog handle uses the same scheme, with the target typed as
	/// CRevitMessageDlgRef.
	/// </summary>
	[SecuritySafeCritical]
	internal static global::Cysarex.Security.CRevitMessageDlgRef GetMessageDlg(MessageDlgHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (global::Cysarex.Security.CRevitMessageDlgRef)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static MessageDlgHandle* SetMessageDlg(MessageDlgHandle* handle, global::Cysarex.Security.CRevitMessageDlgRef target)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeMessageDlgHandle(MessageDlgHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static MessageDlgHandle* InitMessageDlgHandle(MessageDlgHandle* handle)
	{
		nint value = (nint)GCHandle.Alloc(null);
		*(long*)handle = (long)value;
		return handle;
	}

	[SecuritySafeCritical]
	internal static global::Cysarex.Security.IStringIdHandler GetStringIdHandler(StringIdHandlerHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (global::Cysarex.Security.IStringIdHandler)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static StringIdHandlerHandle* SetStringIdHandler(StringIdHandlerHandle* handle, global::Cysarex.Security.IStringIdHandler target)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeStringIdHandlerHandle(StringIdHandlerHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Allocates a second, independent GCHandle to the same target as source. handle and source
	/// must each be freed with FreeStringIdHandlerHandle, and freeing one leaves the other working.
	/// </summary>
	internal static StringIdHandlerHandle* CopyStringIdHandlerHandle(StringIdHandlerHandle* handle, StringIdHandlerHandle* source)
	{
		nint value = new IntPtr(*(long*)source);
		GCHandle gCHandle = (GCHandle)value;
		nint value2 = (nint)GCHandle.Alloc(gCHandle.Target);
		*(long*)handle = (long)value2;
		return handle;
	}

	/// <summary>
	/// Reads the handle exactly as GetStringIdHandler does.
	/// </summary>
	[SecuritySafeCritical]
	internal static global::Cysarex.Security.IStringIdHandler ReadStringIdHandler(StringIdHandlerHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (global::Cysarex.Security.IStringIdHandler)gCHandle.Target;
	}

	/// <summary>
	/// These four factory methods always return null, so callers must treat a null result as no
	/// view of that kind.
	/// </summary>
	internal static global::Cysarex.Security.ICheckoutView* CreateCheckoutView(global::Cysarex.Security.CRevitViewFactory* _this)
	{
		return null;
	}

	internal static global::Cysarex.Security.IUpgradeLicenseView* CreateUpgradeLicenseView(global::Cysarex.Security.CRevitViewFactory* _this)
	{
		return null;
	}

	internal static global::Cysarex.Security.IMoveProgramView* CreateMoveProgramView(global::Cysarex.Security.CRevitViewFactory* _this)
	{
		return null;
	}

	internal static global::Cysarex.Security.ILicenseAboutView* CreateLicenseAboutView(global::Cysarex.Security.CRevitViewFactory* _this)
	{
		return null;
	}

	/// <summary>
	/// The view factory handle uses the same scheme, with the target typed as CRevitViewFactoryRef.
	/// </summary>
	[SecuritySafeCritical]
	internal static global::Cysarex.Security.CRevitViewFactoryRef GetViewFactory(ViewFactoryHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (global::Cysarex.Security.CRevitViewFactoryRef)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static ViewFactoryHandle* SetViewFactory(ViewFactoryHandle* handle, global::Cysarex.Security.CRevitViewFactoryRef target)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = target;
		return handle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeViewFactoryHandle(ViewFactoryHandle* handle)
	{
		nint value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static ViewFactoryHandle* InitViewFactoryHandle(ViewFactoryHandle* handle)
	{
		nint value = (nint)GCHandle.Alloc(null);
		*(long*)handle = (long)value;
		return handle;
	}

	/// <summary>
	/// Returns the StringLookup field as is.
	/// </summary>
	internal static global::Cysarex.Security.IStringLookup* GetStringLookup()
	{
		return StringLookup;
	}

	internal static global::CTsSecurityPresenter* GetSecurityPresenter()
	{
		if (hva == null)
		{
			global::CTsSecurityPresenter* ptr = (global::CTsSecurityPresenter*)@new(152uL);
			bool flag = false;
			global::CTsSecurityPresenter* ptr2;
			try
			{
				if (ptr != null)
				{
					ptr2 = wrs(ptr);
				}
				else
				{
					ptr2 = null;
				}
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					@delete((void*)ptr, 152uL);
				}
			}
			hva = ptr2;
		}
		return hva;
	}

	/// <summary>
	/// Fetches a client from CreateSecurityClient on every call; _this is not read. A null client
	/// gives false, and a non-null client gives true only when acdw returns exactly 1, so 0, 2 or
	/// any other value counts as false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsClientActive(global::CTsSecurityPresenter* _this)
	{
		global::CTsSecurityClient* cTsSecurityClient = CreateSecurityClient();
		if (cTsSecurityClient == null)
		{
			return false;
		}
		return acdw(cTsSecurityClient) == 1;
	}

	/// <summary>
	/// Unlike IsClientActive, these accessors do not check CreateSecurityClient() for null before using it.
	/// </summary>
	internal static int GetClientSetting1(global::CTsSecurityPresenter* _this)
	{
		return (int)acdt(CreateSecurityClient());
	}

	/// <summary>
	/// Like GetClientSetting1, this calls CreateSecurityClient afresh and ignores _this; the value
	/// from acds is cast to int.
	/// </summary>
	internal static int GetClientSetting2(global::CTsSecurityPresenter* _this)
	{
		return (int)acds(CreateSecurityClient());
	}

	internal static int GetClientSetting3(global::CTsSecurityPresenter* _this)
	{
		return acdr(CreateSecurityClient());
	}

	/// <summary>
	/// Returns the result of acdq directly, marshalled as a one-byte boolean.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetClientFlag1(global::CTsSecurityPresenter* _this)
	{
		return acdq(CreateSecurityClient());
	}

	/// <summary>
	/// Works like GetClientFlag1, but reads acdz.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetClientFlag2(global::CTsSecurityPresenter* _this)
	{
		return acdz(CreateSecurityClient());
	}
} // END CLASS
