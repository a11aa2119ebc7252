/*
 * Static helpers that back the native pointers of a Revit add-in's presenters, commands, drawing
 * elements, JSON reads and container memory. Most methods take a raw pointer to a native object
 * and pass it to a dispose, construct or deallocate routine, often after casting it to a base
 * type. Managed Revit objects such as views, transactions, UI documents and schemas are reached
 * through a GCHandle whose IntPtr sits in the first eight bytes of a native handle struct, so each
 * slot must go through Alloc, then Set or Get, then Free. Object creation allocates a fixed byte
 * count, constructs in place and deletes the block if construction throws. Array allocators check
 * the count against multiplication overflow and send large requests to AllocateLargeBlock.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using AtRevitGuiNative;
using AtRevitGuiWrapper;
using GrJson;
using NativeLayouts;
using Ts.Engine;
using Cysarex.Security;
using Ts.Vehicle;

internal partial class Module1
{
	/// <summary>
	/// Returns true when GetSecurityStatus reports a nonzero status for a client obtained from
	/// CreateSecurityClient on this call; self is not read. The status is first collapsed to 0 or
	/// 1, so any nonzero value, negative included, counts as enabled.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSecurityEnabled(CTsSecurityPresenter* self)
	{
		int  status;
		if (GetSecurityStatus(CreateSecurityClient()) == 0)
		{
			status = 0;
		}
		else
		{
			status = 1;
		}
		bool  result = status != 0;
		return result;
	}

	/// <summary>
	/// The level reported for a freshly obtained client is returned unchanged; self is not read, so
	/// every presenter gets the same answer.
	/// </summary>
	internal unsafe static int  GetSecurityLevel(CTsSecurityPresenter* self)
	{
		return GetSecurityLevel(CreateSecurityClient());
	}

	internal unsafe static void ShowHelp(CTsSecurityPresenter* self, int  helpID)
	{
	}

	/// <summary>
	/// Returns true for every presenter and view, so this check never refuses a request.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CanAuthorizeRequest(CTsSecurityPresenter* self, IRequestAuthView* pView)
	{
		return true;
	}

	/// <summary>
	/// The answer comes from CheckMapRenewal(self) alone, normalized through an int to a bool;
	/// pView is not passed on.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CanRenewMap(CTsSecurityPresenter* self, IMapRenewalView* pView)
	{
		int  allowed;
		if (!CheckMapRenewal(self))
		{
			allowed = 0;
		}
		else
		{
			allowed = 1;
		}
		return allowed != 0;
	}

	/// <summary>
	/// Validity is asked of a newly obtained security client, not of self.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValidLicense(CTsSecurityPresenter* self)
	{
		return IsLicenseValid(CreateSecurityClient());
	}

	/// <summary>
	/// updateLicense reaches SetSecurityLock unchanged on a freshly obtained client.
	/// </summary>
	internal unsafe static void SetLicenseUpdate(CTsSecurityPresenter* self, [MarshalAs(UnmanagedType.U1)] bool updateLicense)
	{
		SetSecurityLock(CreateSecurityClient(), updateLicense);
	}

	internal static void ResetState()
	{
	}

	/// <summary>
	/// The table pointer is treated as a CDrawProfile and handed to DisposeDrawProfile, as
	/// ClearDrawProfileVehicle does for vehicles.
	/// </summary>
	internal unsafe static void ClearDrawProfileTable(CDrawProfileTable* self)
	{
		DisposeDrawProfile((CDrawProfile*)self);
	}

	internal unsafe static void DisposeRangeList(boost.RangeList* self)
	{
		DisposeRangeListCore(self);
	}

	internal unsafe static void ReleaseStdSet(ProfileSet* self)
	{
		DisposeProfileTree((ProfileTree*)self);
	}

	internal unsafe static void ReleaseGrBuffer(GrBuffer* self)
	{
		DisposeGrBuffer(self);
	}

	/// <summary>
	/// The holder's first eight bytes hold the node pointer; it is read and released as one node
	/// with the 72 and 8 arguments that the other list and tree node frees also pass. FreeStdHeader
	/// and FreeStdBuffer have the same shape.
	/// </summary>
	internal unsafe static void FreeStdNodeBuffer(ProfileNodeHolder* self)
	{
		DeallocateNodes((void*)*(long*)self, 1UL, 72UL, 8UL);
	}

	/// <summary>
	/// Only the node pointer is stored, in the iterator's first word; _Plist is not recorded.
	/// InitStdNodeIterator, InitStdTreeIterator, InitStdSetIterator, InitJsonIterator,
	/// InitElementIterator and InitStdStringIterator use the same one-word layout.
	/// </summary>
	internal unsafe static ProfileNodeIterator* InitStdIterator(ProfileNodeIterator* self, ProfileNode* _Pnode, ProfileNodeList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Frees _Count nodes starting at _Ptr in one call, with the same 72 and 8 that the single-node
	/// frees pass.
	/// </summary>
	internal unsafe static void FreeStdNodeRange(ProfileNodeAllocator* self, ProfileNode* _Ptr, ulong _Count)
	{
		DeallocateNodes(_Ptr, _Count, 72UL, 8UL);
	}

	internal unsafe static void FreeStdNode(ProfileNodeHolder* self, ProfileNode* _Pnode)
	{
		DeallocateNodes(_Pnode, 1UL, 72UL, 8UL);
	}

	/// <summary>
	/// The forward and reverse path-follow commands share one teardown through their CCmdPathFollow
	/// base.
	/// </summary>
	internal unsafe static void DisposePathFollowForward(CCmdPathFollowForward* self)
	{
		DisposeCmdPathFollow((CCmdPathFollow*)self);
	}

	internal unsafe static void DisposePathFollowReverse(CCmdPathFollowReverse* self)
	{
		DisposeCmdPathFollow((CCmdPathFollow*)self);
	}

	/// <summary>
	/// The regenerate command is destroyed through its CTsDirectorBase base.
	/// </summary>
	internal unsafe static void DisposeRegenerate(CCmdRegenerate* self)
	{
		DisposeDirectorBase((CTsDirectorBase*)self);
	}

	/// <summary>
	/// The entry is viewed as a shared-entry pointer and released through ReleaseSharedEntry;
	/// ReleaseStdPointer does the same for an entry handed over with its allocator.
	/// </summary>
	internal unsafe static void ReleaseStdVector(SharedEntry* self)
	{
		ReleaseSharedEntry((SharedEntryPointer*)self);
	}

	internal unsafe static void ReleaseStdIterator(StdIterator* self)
	{
		DisposeStdIterator(self);
	}

	/// <summary>
	/// Unlike the node frees, this passes 16 and 8 along with _Count.
	/// </summary>
	internal unsafe static void FreeStdBlock(SharedEntryAllocator* self, SharedEntry* _Ptr, ulong _Count)
	{
		DeallocateNodes(_Ptr, _Count, 16UL, 8UL);
	}

	internal unsafe static void FreeStdHeader(ListNodeHolder* self)
	{
		DeallocateNodes((void*)*(long*)self, 1UL, 72UL, 8UL);
	}

	/// <summary>
	/// Copies the first eight bytes of self into target and returns target so the result can be
	/// used inline. CopyStdIterator, CopyStdMapIterator and CopyStdJsonIterator do the same
	/// one-word copy.
	/// </summary>
	internal unsafe static SharedEntryRef* CopyStdPointer(SharedEntryPointer* self, SharedEntryRef* target)
	{
		*(long*)target = *(long*)self;
		return target;
	}

	internal unsafe static ListNodeIterator* InitStdNodeIterator(ListNodeIterator* self, ListNode* _Pnode, NodeList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static void FreeStdNodeArray(ListNodeAllocator* self, ListNode* _Ptr, ulong _Count)
	{
		DeallocateNodes(_Ptr, _Count, 72UL, 8UL);
	}

	/// <summary>
	/// Identity pass-through. GetElementPointer and GetEventPointer do the same for their pointer
	/// types.
	/// </summary>
	internal unsafe static SharedEntry* GetStdPointer(SharedEntry* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void ReleaseStdPointer(SharedEntryAllocator* allocator, SharedEntry* _Ptr)
	{
		ReleaseSharedEntry((SharedEntryPointer*)_Ptr);
	}

	internal unsafe static void FreeStdSingleNode(ListNodeAllocator* _Al, ListNode* _Ptr)
	{
		DeallocateNodes(_Ptr, 1UL, 72UL, 8UL);
	}

	internal unsafe static void FreeStdSingleNodeHeader(ListNodeHolder* self, ListNode* _Pnode)
	{
		DeallocateNodes(_Pnode, 1UL, 72UL, 8UL);
	}

	internal unsafe static void ClearDrawProfileVehicle(CDrawProfileVehicle* self)
	{
		DisposeDrawProfile((CDrawProfile*)self);
	}

	/// <summary>
	/// A nonzero status from TryRemoveDrawProfile is returned untouched and nothing else is
	/// removed. On 0, the base elements are removed first and then the table rows. Example: status
	/// 0 runs both removals and returns 0; status 3 returns 3 with no removals.
	/// </summary>
	internal unsafe static int  TryRemoveDrawProfileTable(CDrawProfileTable* self)
	{
		int  status = TryRemoveDrawProfile((CDrawProfile*)self);
		if (status == 0)
		{
			RemoveDrawProfileElements((CDrawProfile*)self);
			RemoveDrawProfileTableRows(self);
		}
		return status;
	}

	/// <summary>
	/// Same status rule as the table version, but it stops after RemoveDrawProfileElements.
	/// </summary>
	internal unsafe static int  TryRemoveDrawProfileVehicle(CDrawProfileVehicle* self)
	{
		int  status = TryRemoveDrawProfile((CDrawProfile*)self);
		if (status == 0)
		{
			RemoveDrawProfileElements((CDrawProfile*)self);
		}
		return status;
	}

	/// <summary>
	/// The list is disposed through its TreeBase view.
	/// </summary>
	internal unsafe static void DisposeStdList(TreeList* self)
	{
		DisposeTreeBase((TreeBase*)self);
	}

	internal unsafe static TreeCursor* CopyStdIterator(TreeBase* self, TreeCursor* target)
	{
		*(long*)target = *(long*)self;
		return target;
	}

	internal unsafe static void FreeStdBuffer(TreeNodeHolder* self)
	{
		DeallocateNodes((void*)*(long*)self, 1UL, 72UL, 8UL);
	}

	internal unsafe static TreeNodeIterator* InitStdTreeIterator(TreeNodeIterator* self, TreeNode* _Pnode, TreeNodeList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static void FreeStdTreeNodes(TreeNodeAllocator* self, TreeNode* _Ptr, ulong _Count)
	{
		DeallocateNodes(_Ptr, _Count, 72UL, 8UL);
	}

	internal unsafe static void FreeStdTreeNode(TreeNodeHolder* self, TreeNode* _Pnode)
	{
		DeallocateNodes(_Pnode, 1UL, 72UL, 8UL);
	}

	/// <summary>
	/// The map is disposed through its MapTree view.
	/// </summary>
	internal unsafe static void DisposeStdMap(MapContainer* self)
	{
		DisposeMapTree((MapTree*)self);
	}

	/// <summary>
	/// The value in self's first word is handed to SetPresenterDatabasePath as the presenter, and
	/// the string handle is forwarded untouched. HasDatabaseConnection, SetDatabasePassword and
	/// both assembly loaders use the same first-word dispatch.
	/// </summary>
	internal unsafe static void SetDatabasePath(CAtRevitGuiPresenter* self, StringHandle* dbPath)
	{
		SetPresenterDatabasePath(*(long*)self, dbPath);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasDatabaseConnection(CAtRevitGuiPresenter* self)
	{
		return PresenterHasDatabaseConnection(*(long*)self);
	}

	internal unsafe static void SetDatabasePassword(CAtRevitGuiPresenter* self, StringHandle* dbPass)
	{
		SetPresenterDatabasePassword(*(long*)self, dbPass);
	}

	/// <summary>
	/// Returns the native loader's success flag; vehicleData is passed through for
	/// LoadPresenterVehicleAssembly to use.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LoadVehicleAssembly(CAtRevitGuiPresenter* self, StringHandle* vehicle, StringHandle* library, CAssembly* vehicleData)
	{
		return LoadPresenterVehicleAssembly(*(long*)self, vehicle, library, vehicleData);
	}

	/// <summary>
	/// unitIndex is passed as a pointer, so the callee sees the caller's variable itself rather
	/// than a copy.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LoadAssemblyUnitDetails(CAtRevitGuiPresenter* self, StringHandle* vehicle, StringHandle* library, int* unitIndex, CAsmUnitDrawDetails* unitData)
	{
		return LoadPresenterAssemblyUnitDetails(*(long*)self, vehicle, library, unitIndex, unitData);
	}

	internal unsafe static MapCursor* CopyStdMapIterator(MapTree* self, MapCursor* target)
	{
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Map and set nodes pass 40 and 8, not the 72 used for list and tree nodes. FreeStdSetNodes,
	/// FreeStdSetNode and FreeStdMapNode pass the same pair.
	/// </summary>
	internal unsafe static void FreeStdSetBuffer(MapNodeHolder* self)
	{
		DeallocateNodes((void*)*(long*)self, 1UL, 40UL, 8UL);
	}

	internal unsafe static MapNodeIterator* InitStdSetIterator(MapNodeIterator* self, MapNode* _Pnode, MapNodeList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static void FreeStdSetNodes(MapNodeAllocator* self, MapNode* _Ptr, ulong _Count)
	{
		DeallocateNodes(_Ptr, _Count, 40UL, 8UL);
	}

	internal unsafe static void FreeStdSetNode(MapNodeHolder* self, MapNode* _Pnode)
	{
		DeallocateNodes(_Pnode, 1UL, 40UL, 8UL);
	}

	internal unsafe static void FreeStdMapNode(MapTree* self, MapNode* _Newnode)
	{
		DeallocateNodes(_Newnode, 1UL, 40UL, 8UL);
	}

	/// <summary>
	/// Reads the IntPtr from the handle's first word, turns it back into a GCHandle and casts its
	/// target. A null target yields null, and a target of another type makes the cast throw. The
	/// slot must have been filled by AllocViewRef and not yet cleared by FreeViewRef.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static CAtRevitGuiViewRef GetViewRef(ViewRefHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle gchandle = (GCHandle)ptr;
		return (CAtRevitGuiViewRef)gchandle.Target;
	}

	/// <summary>
	/// Replaces the target of the existing handle in place. No new handle is made, so the slot
	/// value stays the same, and self is returned for chaining.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ViewRefHandle* SetViewRef(ViewRefHandle* self, CAtRevitGuiViewRef t)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Target = t;
		return self;
	}

	/// <summary>
	/// Frees the handle, so it no longer keeps the view alive, then zeroes the slot. After this,
	/// GetViewRef and SetViewRef need a fresh AllocViewRef first.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeViewRef(ViewRefHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Allocates a handle with a null target and writes its pointer into the slot, overwriting
	/// whatever was there. Each call makes a new handle, so each call should be paired with one
	/// FreeViewRef.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static ViewRefHandle* AllocViewRef(ViewRefHandle* self)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// Same lookup as GetViewRef, for a Transaction held by a GcHandleWrapper.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Transaction GetTransaction(GcHandleWrapper* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle gchandle = (GCHandle)ptr;
		return (Transaction)gchandle.Target;
	}

	/// <summary>
	/// Rebinds the wrapper's existing handle to t; the wrapper must already hold an allocated
	/// handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static GcHandleWrapper* SetTransaction(GcHandleWrapper* self, Transaction t)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Target = t;
		return self;
	}

	/// <summary>
	/// Allocates 56 bytes and constructs in place. flag is set only after
	/// ConstructPathFollowForward returns, so if it throws, the finally block deletes the block
	/// with the same size before the exception propagates. A null allocation returns null without
	/// constructing, and the catch only rethrows.
	/// </summary>
	internal unsafe static CDirectorPathFollowForward* CreatePathFollowForward()
	{
		CDirectorPathFollowForward* result;
		try
		{
			CDirectorPathFollowForward* block = (CDirectorPathFollowForward*)@new(56UL);
			bool flag = false;
			try
			{
				if (block != null)
				{
					result = ConstructPathFollowForward(block);
					flag = true;
				}
				else
				{
					result = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(block, 56UL);
				}
			}
		}
		catch
		{
			throw;
		}
		return result;
	}

	internal unsafe static CDirectorPathFollowReverse* CreatePathFollowReverse()
	{
		CDirectorPathFollowReverse* result;
		try
		{
			CDirectorPathFollowReverse* block = (CDirectorPathFollowReverse*)@new(64UL);
			bool flag = false;
			try
			{
				if (block != null)
				{
					result = ConstructPathFollowReverse(block);
					flag = true;
				}
				else
				{
					result = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(block, 64UL);
				}
			}
		}
		catch
		{
			throw;
		}
		return result;
	}

	/// <summary>
	/// Same pattern with 184 bytes.
	/// </summary>
	internal unsafe static CCmdInsertProfile* CreateInsertProfile()
	{
		CCmdInsertProfile* result;
		try
		{
			CCmdInsertProfile* block = (CCmdInsertProfile*)@new(184UL);
			bool flag = false;
			try
			{
				if (block != null)
				{
					result = ConstructInsertProfile(block);
					flag = true;
				}
				else
				{
					result = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(block, 184UL);
				}
			}
		}
		catch
		{
			throw;
		}
		return result;
	}

	/// <summary>
	/// Same pattern with 56 bytes, the size also used for the forward path-follow director.
	/// </summary>
	internal unsafe static CCmdRegenerate* CreateRegenerate()
	{
		CCmdRegenerate* result;
		try
		{
			CCmdRegenerate* block = (CCmdRegenerate*)@new(56UL);
			bool flag = false;
			try
			{
				if (block != null)
				{
					result = ConstructRegenerate(block);
					flag = true;
				}
				else
				{
					result = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(block, 56UL);
				}
			}
		}
		catch
		{
			throw;
		}
		return result;
	}

	/// <summary>
	/// Hands CleanupDraw to _atexit_m so it runs at exit.
	/// </summary>
	internal unsafe static void RegisterDrawCleanup()
	{
		_atexit_m(&CleanupDraw);
	}

	/// <summary>
	/// Every lock query and operation on CGrRevitLockDoc returns 0 whatever flag is passed, while
	/// IsDocumentLocked reports true. Callers therefore see a locked document with zero status
	/// codes.
	/// </summary>
	internal unsafe static int  GetLockState(CGrRevitLockDoc* self)
	{
		return 0;
	}

	internal unsafe static int  GetLockOwner(CGrRevitLockDoc* self)
	{
		return 0;
	}

	internal unsafe static int  LockDocument(CGrRevitLockDoc* self, [MarshalAs(UnmanagedType.U1)] bool forceLock)
	{
		return 0;
	}

	internal unsafe static int  UnlockDocument(CGrRevitLockDoc* self, [MarshalAs(UnmanagedType.U1)] bool forceUnlock)
	{
		return 0;
	}

	internal unsafe static int  GetLockStatus(CGrRevitLockDoc* self)
	{
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDocumentLocked(CGrRevitLockDoc* self)
	{
		return true;
	}

	/// <summary>
	/// Hands CleanupGr to _atexit_m so it runs at exit.
	/// </summary>
	internal unsafe static void RegisterGrCleanup()
	{
		_atexit_m(&CleanupGr);
	}

	internal unsafe static void HandleStdException(exception* error)
	{
	}

	/// <summary>
	/// The event is destroyed through its CTsEvent base.
	/// </summary>
	internal unsafe static void DisposeRevitEvent(CTsRevitEvent* self)
	{
		DisposeEvent((CTsEvent*)self);
	}

	/// <summary>
	/// The UIDocument is recovered from the GCHandle stored in the first word. FreeUIDocument is
	/// the matching release.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static UIDocument GetActiveUIDocument(UiDocumentHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle gchandle = (GCHandle)ptr;
		return (UIDocument)gchandle.Target;
	}

	internal unsafe static void ResetElementRange(GrElementVector* self, CGrElement** _First, CGrElement** _Last)
	{
	}

	/// <summary>
	/// 2305843009213693951 is ulong.MaxValue divided by 8 and rounded down (2^61 − 1). It is the
	/// largest count whose eight-byte-per-entry size still fits in a ulong, and AllocElementArray
	/// uses the same bound.
	/// </summary>
	internal unsafe static ulong GetMaxElementCount(GrElementVector* self)
	{
		return 2305843009213693951UL;
	}

	internal unsafe static CGrElement** AllocElementArray(ElementPointerAllocator* self, ulong _Count)
	{
		ulong size = _Count * 8UL;
		void* result;
		if (2305843009213693951UL < _Count)
		{
			size = ulong.MaxValue;
			result = AllocateLargeBlock(size);
		}
		else if (size >= 4096UL)
		{
			result = AllocateLargeBlock(size);
		}
		else
		{
			result = ((size != 0UL) ? @new(size) : null);
		}
		return (CGrElement**)result;
	}

	/// <summary>
	/// The byte size is recomputed as _Count × 8, so _Count must be the count used when allocating
	/// for the sizes to match.
	/// </summary>
	internal unsafe static void FreeElementArray(ElementPointerAllocator* self, CGrElement** _Ptr, ulong _Count)
	{
		DeallocateBlock(_Ptr, _Count * 8UL);
	}

	internal unsafe static CGrElement** GetElementPointer(CGrElement** _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void ReleaseElementPointer(ElementPointerAllocator* allocator, CGrElement** _Ptr)
	{
	}

	/// <summary>
	/// Frees one 40-byte block, the per-block size AllocElementBlock multiplies by.
	/// </summary>
	internal unsafe static void FreeElementBlock(ElementBlockAllocator* _Al, ElementBlockNode* _Ptr)
	{
		DeallocateBlock(_Ptr, 40UL);
	}

	internal unsafe static void DisposeStdVectorBase(ElementVectorHolder* self)
	{
		DisposeElementVectorBase((ElementVectorBase*)self);
	}

	internal unsafe static void ClearElementList(GrElementVector* self)
	{
		TidyElementVector(self);
	}

	/// <summary>
	/// Reads the block pointer from the holder's first word and frees 40 bytes.
	/// </summary>
	internal unsafe static void FreeStdVector(ElementBlockHolder* self)
	{
		DeallocateBlock((void*)*(long*)self, 40UL);
	}

	internal unsafe static ElementPointerIterator* InitElementIterator(ElementPointerIterator* self, CGrElement** _Parg, _Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	internal unsafe static ElementBlockNode* AllocElementBlock(ElementBlockAllocator* self, ulong _Count)
	{
		ulong size = _Count * 40UL;
		void* result;
		if (461168601842738790UL < _Count)
		{
			size = ulong.MaxValue;
			result = AllocateLargeBlock(size);
		}
		else if (size >= 4096UL)
		{
			result = AllocateLargeBlock(size);
		}
		else
		{
			result = ((size != 0UL) ? @new(size) : null);
		}
		return (ElementBlockNode*)result;
	}

	/// <summary>
	/// Frees _Count × 40 bytes, matching AllocElementBlock's size for the same count.
	/// </summary>
	internal unsafe static void FreeElementBlockRange(ElementBlockAllocator* self, ElementBlockNode* _Ptr, ulong _Count)
	{
		DeallocateBlock(_Ptr, _Count * 40UL);
	}

	/// <summary>
	/// The Revit platform is destroyed through its CTsCommandPlatform base.
	/// </summary>
	internal unsafe static void DisposeCommandPlatform(CTsRevitCommandPlatform* self)
	{
		DisposeCommandPlatformBase((CTsCommandPlatform*)self);
	}

	/// <summary>
	/// Init, table load and reset on the Revit command platform return immediately, and the
	/// registration, count and abbreviation methods below return 0. None of them stores what is
	/// passed in.
	/// </summary>
	internal unsafe static void InitCommandPlatform(CTsRevitCommandPlatform* self)
	{
	}

	internal unsafe static void LoadCommandTable(CTsRevitCommandPlatform* self, int* pCommandTable)
	{
	}

	internal unsafe static void ResetCommandPlatform(CTsRevitCommandPlatform* self)
	{
	}

	internal unsafe static int  RegisterCommand(CTsRevitCommandPlatform* self, CTsDirectorBase* pCommand)
	{
		return 0;
	}

	internal unsafe static int  GetCommandCount(CTsRevitCommandPlatform* self)
	{
		return 0;
	}

	internal unsafe static int  GetCommandAbbrev(CTsRevitCommandPlatform* self, ATL.ShellItem* abbrev)
	{
		return 0;
	}

	/// <summary>
	/// Hands CleanupCommand to _atexit_m so it runs at exit.
	/// </summary>
	internal unsafe static void RegisterCommandCleanup()
	{
		_atexit_m(&CleanupCommand);
	}

	/// <summary>
	/// The event list is emptied by TidyEventList.
	/// </summary>
	internal unsafe static void ClearEventList(EventList* self)
	{
		TidyEventList(self);
	}

	/// <summary>
	/// Event pointer arrays use the same eight-byte bound and size routing as AllocElementArray,
	/// and FreeEventArray recomputes _Count × 8.
	/// </summary>
	internal unsafe static CTsEvent** AllocEventArray(EventPointerAllocator* self, ulong _Count)
	{
		ulong size = _Count * 8UL;
		void* result;
		if (2305843009213693951UL < _Count)
		{
			size = ulong.MaxValue;
			result = AllocateLargeBlock(size);
		}
		else if (size >= 4096UL)
		{
			result = AllocateLargeBlock(size);
		}
		else
		{
			result = ((size != 0UL) ? @new(size) : null);
		}
		return (CTsEvent**)result;
	}

	internal unsafe static void FreeEventArray(EventPointerAllocator* self, CTsEvent** _Ptr, ulong _Count)
	{
		DeallocateBlock(_Ptr, _Count * 8UL);
	}

	internal unsafe static CTsEvent** GetEventPointer(CTsEvent** _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void ReleaseEventPointer(EventPointerAllocator* allocator, CTsEvent** _Ptr)
	{
	}

	/// <summary>
	/// Hands CleanupEvent to _atexit_m so it runs at exit.
	/// </summary>
	internal unsafe static void RegisterEventCleanup()
	{
		_atexit_m(&CleanupEvent);
	}

	/// <summary>
	/// The queue is disposed through its EventQueueBase view, and the node container below through
	/// EventNodeContainerBase.
	/// </summary>
	internal unsafe static void DisposeStdEventQueue(EventQueue* self)
	{
		DisposeEventQueueBase((EventQueueBase*)self);
	}

	internal unsafe static void DisposeStdEventNode(EventNodeContainer* self)
	{
		DisposeEventNodeContainerBase((EventNodeContainerBase*)self);
	}

	/// <summary>
	/// Frees the 56-byte block whose pointer sits in the holder's first word. FreeStdEventHeader
	/// does the same with 80 bytes.
	/// </summary>
	internal unsafe static void FreeStdEventBuffer(EventBufferHolder* self)
	{
		DeallocateBlock((void*)*(long*)self, 56UL);
	}

	internal unsafe static void FreeStdEventHeader(EventRecordHolder* self)
	{
		DeallocateBlock((void*)*(long*)self, 80UL);
	}

	internal unsafe static EventBufferNode* AllocStdEventBlock(EventBufferAllocator* self, ulong _Count)
	{
		ulong size = _Count * 56UL;
		void* result;
		if (329406144173384850UL < _Count)
		{
			size = ulong.MaxValue;
			result = AllocateLargeBlock(size);
		}
		else if (size >= 4096UL)
		{
			result = AllocateLargeBlock(size);
		}
		else
		{
			result = ((size != 0UL) ? @new(size) : null);
		}
		return (EventBufferNode*)result;
	}

	internal unsafe static void FreeStdEventBlock(EventBufferAllocator* self, EventBufferNode* _Ptr, ulong _Count)
	{
		DeallocateBlock(_Ptr, _Count * 56UL);
	}

	internal unsafe static EventRecordNode* AllocStdRecordBlock(EventRecordAllocator* self, ulong _Count)
	{
		ulong size = _Count * 80UL;
		void* result;
		if (230584300921369395UL < _Count)
		{
			size = ulong.MaxValue;
			result = AllocateLargeBlock(size);
		}
		else if (size >= 4096UL)
		{
			result = AllocateLargeBlock(size);
		}
		else
		{
			result = ((size != 0UL) ? @new(size) : null);
		}
		return (EventRecordNode*)result;
	}

	/// <summary>
	/// Frees _Count × 80 bytes, so the count must match the one used with AllocStdRecordBlock.
	/// </summary>
	internal unsafe static void FreeStdRecordBlock(EventRecordAllocator* self, EventRecordNode* _Ptr, ulong _Count)
	{
		DeallocateBlock(_Ptr, _Count * 80UL);
	}

	/// <summary>
	/// Single-record free of 80 bytes; FreeStdEventSingle below frees 56.
	/// </summary>
	internal unsafe static void FreeStdRecordSingle(EventRecordAllocator* _Al, EventRecordNode* _Ptr)
	{
		DeallocateBlock(_Ptr, 80UL);
	}

	internal unsafe static void FreeStdEventSingle(EventBufferAllocator* _Al, EventBufferNode* _Ptr)
	{
		DeallocateBlock(_Ptr, 56UL);
	}

	/// <summary>
	/// These base command-platform methods return immediately without touching self or their
	/// arguments.
	/// </summary>
	internal unsafe static void ResetPlatformState(CTsCommandPlatform* self)
	{
	}

	internal unsafe static void ShutdownPlatform(CTsCommandPlatform* self)
	{
	}

	internal unsafe static void LoadPlatformCommands(CTsCommandPlatform* self, int* cmds)
	{
	}

	internal unsafe static void LoadPlatformTable(CTsCommandPlatform* self, int* pCommandTable)
	{
	}

	/// <summary>
	/// Looks the key up with GetJsonMemberByKey and stores the converted value through val. The
	/// overloads differ only in the converter applied.
	/// </summary>
	internal unsafe static void ReadJsonValue(Value* root, StringHandle* key, int* val)
	{
		*val = GetJsonInt(GetJsonMemberByKey(root, key));
	}

	/// <summary>
	/// The low 32 bits of GetJsonUInt's result are written through an int view of val, so the
	/// stored uint keeps the same bit pattern. For example, 4294967295 reads back as 4294967295.
	/// </summary>
	internal unsafe static void ReadJsonValue(Value* root, StringHandle* key, uint* val)
	{
		*(int*)val = (int)GetJsonUInt(GetJsonMemberByKey(root, key));
	}

	internal unsafe static void ReadJsonValue(Value* root, StringHandle* key, double* val)
	{
		*val = GetJsonDouble(GetJsonMemberByKey(root, key));
	}

	internal unsafe static void ReadJsonValue(Value* root, StringHandle* key, bool* val)
	{
		*val = GetJsonBool(GetJsonMemberByKey(root, key));
	}

	/// <summary>
	/// A null pointer is skipped. Any other pointer goes to free, so the string must come from the
	/// matching C allocator.
	/// </summary>
	internal unsafe static void ReleaseJsonString(DefaultValueAllocator* self, char* value)
	{
		if (value != null)
		{
			free(value);
		}
	}

	/// <summary>
	/// Returns the address 48 bytes past the pointer held in the iterator's first word. For
	/// example, a stored 0x1000 gives 0x1030.
	/// </summary>
	internal unsafe static Value* GetJsonFirstValue(ValueIteratorBase* self)
	{
		return (Value*)(*(long*)self + 48L);
	}

	/// <summary>
	/// The iterator is disposed through its JsonNodeIterator view.
	/// </summary>
	internal unsafe static void DisposeJsonIterator(ValueIteratorBase* self)
	{
		DisposeJsonNodeIterator((JsonNodeIterator*)self);
	}

	/// <summary>
	/// Zeroes the first word of the comment info and returns it for chaining.
	/// </summary>
	internal unsafe static Value.CommentInfo* ClearJsonComment(Value.CommentInfo* self)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// The first word of the value is returned as a char pointer.
	/// </summary>
	internal unsafe static char* GetJsonStringValue(Value* self)
	{
		return (char*)*(long*)self;
	}

	/// <summary>
	/// Passes the key to ResolveJsonMember with its third argument false; ReadJsonValue looks keys
	/// up through GetJsonMemberByKey instead.
	/// </summary>
	internal unsafe static Value* GetJsonMember(Value* self, char* key)
	{
		return ResolveJsonMember(self, key, false);
	}

	internal unsafe static JsonCursor* CopyStdJsonIterator(JsonTree* self, JsonCursor* target)
	{
		*(long*)target = *(long*)self;
		return target;
	}

	/// <summary>
	/// Frees the 72-byte node whose pointer sits in the holder's first word.
	/// </summary>
	internal unsafe static void FreeJsonBuffer(JsonNodeHolder* self)
	{
		DeallocateBlock((void*)*(long*)self, 72UL);
	}

	internal unsafe static JsonNodeIterator* InitJsonIterator(JsonNodeIterator* self, JsonNode* _Pnode, JsonNodeList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static JsonNode* AllocJsonNodes(JsonNodeAllocator* self, ulong _Count)
	{
		ulong size = _Count * 72UL;
		void* result;
		if (256204778801521550UL < _Count)
		{
			size = ulong.MaxValue;
			result = AllocateLargeBlock(size);
		}
		else if (size >= 4096UL)
		{
			result = AllocateLargeBlock(size);
		}
		else
		{
			result = ((size != 0UL) ? @new(size) : null);
		}
		return (JsonNode*)result;
	}

	/// <summary>
	/// Frees _Count × 72 bytes, which matches AllocJsonNodes for the same count.
	/// </summary>
	internal unsafe static void FreeJsonNodes(JsonNodeAllocator* self, JsonNode* _Ptr, ulong _Count)
	{
		DeallocateBlock(_Ptr, _Count * 72UL);
	}

	internal unsafe static void FreeJsonNodeSingle(JsonNodeAllocator* _Al, JsonNode* _Ptr)
	{
		DeallocateBlock(_Ptr, 72UL);
	}

	internal unsafe static void FreeJsonNodeBlock(JsonNodeHolder* self, JsonNode* _Pnode)
	{
		DeallocateBlock(_Pnode, 72UL);
	}

	/// <summary>
	/// Every element block reports BLOCK.
	/// </summary>
	internal unsafe static CGrElement.ElementType GetElementType(CGrElementBlock* self)
	{
		return CGrElement.ElementType.BLOCK;
	}

	/// <summary>
	/// Allocates 272 bytes and copy-constructs from self. If construction throws, the block is
	/// deleted and the exception rethrown. CopyElementId runs only after construction succeeds,
	/// with copyId deciding how it treats the clone.
	/// </summary>
	internal unsafe static CGrElement* CloneElementBlock(CGrElementBlock* self, [MarshalAs(UnmanagedType.U1)] bool copyId)
	{
		CGrElement* result;
		try
		{
			CGrElementBlock* block = (CGrElementBlock*)@new(272UL);
			CGrElementBlock* clone;
			try
			{
				if (block != null)
				{
					clone = ConstructElementBlock(block, self);
				}
				else
				{
					clone = null;
				}
			}
			catch
			{
				delete(block, 272UL);
				throw;
			}
			CopyElementId((CGrElement*)self, copyId, (CGrElement*)clone);
			result = (CGrElement*)clone;
		}
		catch
		{
			throw;
		}
		return result;
	}

	/// <summary>
	/// GetElementBlockData's result is reinterpreted as a CTsElement pointer.
	/// </summary>
	internal unsafe static CTsElement* GetElementBlockAsElement(CGrElementBlock* self)
	{
		return (CTsElement*)GetElementBlockData(self);
	}

	/// <summary>
	/// Hands CleanupFactory to _atexit_m so it runs at exit.
	/// </summary>
	internal unsafe static void RegisterFactoryCleanup()
	{
		_atexit_m(&CleanupFactory);
	}

	/// <summary>
	/// The Revit factory is destroyed through its CGrFactory base.
	/// </summary>
	internal unsafe static void DisposeRevitFactory(CGrRevitFactory* self)
	{
		DisposeGrFactory((CGrFactory*)self);
	}

	/// <summary>
	/// Dispatches on the exact runtime type through Type.Equals, so a type derived from one of
	/// these matches no branch and null is returned. Each branch allocates a fixed size, constructs
	/// in place and deletes the block if the constructor throws.
	/// </summary>
	internal unsafe static CGrElement* CreateElementFromRevit(CGrRevitFactory* self, Element pElement)
	{
		CGrElement* result = null;
		try
		{
			System.Type type = pElement.GetType();
			if (type.Equals(typeof(DetailLine)))
			{
				// A detail line becomes a 208-byte CGrLine built from the element and its
				// GeometryCurve.
				Curve geometryCurve = ((CurveElement)pElement).GeometryCurve;
				CGrLine* lineBlock = (CGrLine*)@new(208UL);
				CGrLine* line;
				try
				{
					line = ((lineBlock != null) ? ConstructGrLine(lineBlock, pElement, geometryCurve) : null);
				}
				catch
				{
					delete(lineBlock, 208UL);
					throw;
				}
				result = (CGrElement*)line;
			}
			else if (type.Equals(typeof(DetailArc)))
			{
				Curve geometryCurve2 = ((CurveElement)pElement).GeometryCurve;
				// A bound curve becomes a CGrArc and an unbound one a CGrCircle, both 208 bytes
				// and built from the same curve.
				if (geometryCurve2.IsBound)
				{
					CGrArc* arcBlock = (CGrArc*)@new(208UL);
					CGrArc* arc;
					try
					{
						arc = ((arcBlock != null) ? ConstructGrArc(arcBlock, pElement, geometryCurve2) : null);
					}
					catch
					{
						delete(arcBlock, 208UL);
						throw;
					}
					result = (CGrElement*)arc;
				}
				else
				{
					CGrCircle* circleBlock = (CGrCircle*)@new(208UL);
					CGrCircle* circle;
					try
					{
						circle = ((circleBlock != null) ? ConstructGrCircle(circleBlock, pElement, geometryCurve2) : null);
					}
					catch
					{
						delete(circleBlock, 208UL);
						throw;
					}
					result = (CGrElement*)circle;
				}
			}
			else if (type.Equals(typeof(Group)))
			{
				// A group becomes a 272-byte CGrElementBlock, the same size CloneElementBlock
				// allocates.
				Group group = (Group)pElement;
				CGrElementBlock* groupBlock = (CGrElementBlock*)@new(272UL);
				CGrElementBlock* elementBlock;
				try
				{
					elementBlock = ((groupBlock != null) ? ConstructElementBlock(groupBlock, group) : null);
				}
				catch
				{
					delete(groupBlock, 272UL);
					throw;
				}
				result = (CGrElement*)elementBlock;
			}
			else if (type.Equals(typeof(TextNote)))
			{
				// A text note becomes a 240-byte CGrText.
				TextNote textNote = (TextNote)pElement;
				CGrText* textBlock = (CGrText*)@new(240UL);
				CGrText* text;
				try
				{
					text = ((textBlock != null) ? ConstructGrText(textBlock, textNote) : null);
				}
				catch
				{
					delete(textBlock, 240UL);
					throw;
				}
				result = (CGrElement*)text;
			}
		}
		catch (Exception ex)
		{
			// Any exception, including the rethrows above, ends here, and the method returns
			// whatever result held. That is null when the failure came before assignment. The
			// string from ToString is discarded.
			ex.ToString();
		}
		return result;
	}

	/// <summary>
	/// Releases the list and returns 1 whatever it held.
	/// </summary>
	internal unsafe static int  ApplyColorList(CGrRevitFactory* self, ColorList* colorList)
	{
		ReleaseColorList(colorList);
		return 1;
	}

	/// <summary>
	/// Builds a 16-byte CGrRevitUnits with the same allocate, construct and delete-on-throw
	/// pattern, and returns it through its CGrUnits view.
	/// </summary>
	internal unsafe static CGrUnits* CreateUnits(CGrRevitFactory* self)
	{
		CGrRevitUnits* result;
		try
		{
			CGrRevitUnits* block = (CGrRevitUnits*)@new(16UL);
			bool flag = false;
			try
			{
				if (block != null)
				{
					result = ConstructRevitUnits(block);
					flag = true;
				}
				else
				{
					result = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(block, 16UL);
				}
			}
		}
		catch
		{
			throw;
		}
		return (CGrUnits*)result;
	}

	/// <summary>
	/// Frees the UI document's handle and zeroes the slot. FreeDocumentHandle, FreeDocumentRef and
	/// FreeSchemaRef do the same for their own handle types.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeUIDocument(UiDocumentHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(long*)self = 0L;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeDocumentHandle(ApplicationHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(long*)self = 0L;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeDocumentRef(DocumentHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Same first-word GCHandle lookup, with the target cast to Schema.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Schema GetSchema(SchemaHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle gchandle = (GCHandle)ptr;
		return (Schema)gchandle.Target;
	}

	/// <summary>
	/// Rebinds the slot's existing handle to t and returns self; the slot must hold a live handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static SchemaHandle* SetSchema(SchemaHandle* self, Schema t)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Target = t;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeSchemaRef(SchemaHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Returns null for every DC.
	/// </summary>
	internal unsafe static Element GetRevitDcElement(CGrRevitDc* self)
	{
		return null;
	}

	/// <summary>
	/// Passes 2048 and 3584 to SetStreamFlagsRange and returns the same stream so calls can chain.
	/// SetStreamFlags passes 4 alone.
	/// </summary>
	internal unsafe static ios_base* SetStreamFlagsHex(ios_base* _Iosbase)
	{
		SetStreamFlagsRange(_Iosbase, 2048, 3584);
		return _Iosbase;
	}

	internal unsafe static ios_base* SetStreamFlags(ios_base* _Iosbase)
	{
		SetStreamFlagsRange(_Iosbase, 4);
		return _Iosbase;
	}

	/// <summary>
	/// Stores only _Parg in the iterator's first word; _Pvector is not kept.
	/// </summary>
	internal unsafe static StringIterator* InitStdStringIterator(StringIterator* self, StringHandle* _Parg, _Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	internal static void ResetStaticState()
	{
	}

	internal unsafe static void DisposeIteratorBase(_Iterator_base12* self)
	{
	}
}
