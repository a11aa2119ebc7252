/*
 * Managed side of a native GUI view. The constructor creates the native view through
 * CAtRevitGuiView.Create, passing itself, and keeps the returned pointer. Each Set...ToDialog
 * method copies the strings of a native string vector into a new list through
 * CAtRevitGuiHelperRef. It then replaces the matching list field, which a property exposes.
 * Disposal calls ReleaseNativeData.
 */
using AtRevitGuiNative;
using System;
using System.Collections.Generic;

namespace AtRevitGuiWrapper
{
	public partial class CAtRevitGuiViewRef : IDisposable
	{
		private string m_groupName;

		private string m_vehicleName;

		private string m_libraryName;

		private List<string> m_groupList;

		private List<string> m_idList;

		private List<string> m_displayTypeList;

		private List<string> m_displayTypeIdList;

		private unsafe CAtRevitGuiView* m_pView;

		/// <summary>
		/// List properties return the live list object, so a caller's edits show up here. The
		/// setters store the given list without copying it.
		/// </summary>
		public List<string> DisplayTypeIdList
		{
			get
			{
				return this.m_displayTypeIdList;
			}
			set
			{
				this.m_displayTypeIdList = value;
			}
		}

		public List<string> DisplayTypeList
		{
			get
			{
				return this.m_displayTypeList;
			}
			set
			{
				this.m_displayTypeList = value;
			}
		}

		public List<string> GroupList
		{
			get
			{
				return this.m_groupList;
			}
			set
			{
				this.m_groupList = value;
			}
		}

		public string GroupName
		{
			get
			{
				return this.m_groupName;
			}
			set
			{
				this.m_groupName = value;
			}
		}

		public List<string> IdList
		{
			get
			{
				return this.m_idList;
			}
			set
			{
				this.m_idList = value;
			}
		}

		public string LibraryName
		{
			get
			{
				return this.m_libraryName;
			}
			set
			{
				this.m_libraryName = value;
			}
		}

		public string VehicleName
		{
			get
			{
				return this.m_vehicleName;
			}
			set
			{
				this.m_vehicleName = value;
			}
		}

		/// <summary>
		/// Of the four lists, only m_groupList gets an empty list here. m_idList, m_displayTypeList
		/// and m_displayTypeIdList stay null until their property or Set...ToDialog method assigns
		/// them.
		/// </summary>
		public unsafe CAtRevitGuiViewRef()
		{
			this.m_pView = CAtRevitGuiView.Create(this);
			this.m_groupName = "";
			this.m_vehicleName = "";
			this.m_libraryName = "";
			this.m_groupList = new List<string>();
			this.m_groupList.Clear();
		}

		/// <summary>
		/// Delegates to a fresh helper on each call. For example "VD" gives 2, and a tag not in the
		/// helper's list gives -1.
		/// </summary>
		public int GetDialogId(string dialogTag)
		{
			return new CAtRevitGuiHelperRef().GetDialogId(dialogTag);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.ReleaseNativeData();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Replaces the field with a new list instead of refilling the old one. A list fetched
		/// earlier through DisplayTypeIdList therefore keeps its old contents.
		/// </summary>
		public unsafe void SetDisplayTypeIdListToDialog(NativeLayouts.TStringVector* idList)
		{
			CAtRevitGuiHelperRef helper = new CAtRevitGuiHelperRef();
			List<string> aList = new List<string>();
			helper.TStringVectorToStringList(idList, aList);
			this.m_displayTypeIdList = aList;
		}

		public unsafe void SetDisplayTypeListToDialog(NativeLayouts.TStringVector* displayTypeList)
		{
			CAtRevitGuiHelperRef helper = new CAtRevitGuiHelperRef();
			List<string> aList = new List<string>();
			helper.TStringVectorToStringList(displayTypeList, aList);
			this.m_displayTypeList = aList;
		}

		public unsafe void SetGroupListToDialog(NativeLayouts.TStringVector* groupList)
		{
			CAtRevitGuiHelperRef helper = new CAtRevitGuiHelperRef();
			List<string> aList = new List<string>();
			helper.TStringVectorToStringList(groupList, aList);
			this.m_groupList = aList;
		}

		public unsafe void SetTypeIdListToDialog(NativeLayouts.TStringVector* idList)
		{
			CAtRevitGuiHelperRef helper = new CAtRevitGuiHelperRef();
			List<string> aList = new List<string>();
			helper.TStringVectorToStringList(idList, aList);
			this.m_idList = aList;
		}
	}
}
