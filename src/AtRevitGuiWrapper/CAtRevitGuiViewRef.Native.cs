using AtRevitGuiNative;
using System;

namespace AtRevitGuiWrapper
{
	/// <summary>
	/// The members of the view wrapper that forward to its native view.
	/// </summary>
	public partial class CAtRevitGuiViewRef
	{
		/// <summary>
		/// The help topic of a dialog id (see GetDialogId), as the native view keeps it.
		/// </summary>
		public unsafe ulong GetHelpTopicId(int dialogId)
		{
			return Module1.GetHelpTopicId(this.m_pView, dialogId);
		}

		/// <summary>
		/// Path and password of the vehicle library database that the native view uses.
		/// </summary>
		public unsafe string GetCurrentDbPath()
		{
			return new string(Module1.GetCurrentDbPath(this.m_pView));
		}

		public unsafe string GetCurrentDbPassword()
		{
			return new string(Module1.GetCurrentDbPassword(this.m_pView));
		}

		/// <summary>
		/// Each grouping asks the native view for the values of its column in the vehicle library
		/// and puts them in GroupList, replacing the last grouping's.
		/// </summary>
		public unsafe void OnGroupByLibraryChecked()
		{
			this.SetGroupListToDialog(Module1.OnGroupByLibraryChecked(this.m_pView));
		}

		public unsafe void OnGroupByTypeChecked()
		{
			this.SetGroupListToDialog(Module1.OnGroupByTypeChecked(this.m_pView));
		}

		public unsafe void OnGroupByClassChecked()
		{
			this.SetGroupListToDialog(Module1.OnGroupByClassChecked(this.m_pView));
		}

		public unsafe void OnGroupByRegionChecked()
		{
			this.SetGroupListToDialog(Module1.OnGroupByRegionChecked(this.m_pView));
		}

		public unsafe void OnGroupByNumUnitsChecked()
		{
			this.SetGroupListToDialog(Module1.OnGroupByNumUnitsChecked(this.m_pView));
		}

		/// <summary>
		/// The unit code that the vehicle was made in (see CUnitConverter).
		/// </summary>
		public unsafe int GetCreationUnitCode(string vehicle, string library)
		{
			fixed (char* v = vehicle, l = library)
			{
				return Module1.GetCreationUnitCode(this.m_pView, v, l);
			}
		}

		/// <summary>
		/// The licence number that the vehicle was imported under; 0 for the library's own.
		/// </summary>
		public unsafe int getLicenseNumberFromDB(string vehicle, string library)
		{
			fixed (char* v = vehicle, l = library)
			{
				return Module1.GetLicenseNumberFromDB(this.m_pView, v, l);
			}
		}

		/// <summary>
		/// Removes the vehicle from the database; true when it was removed.
		/// </summary>
		public unsafe bool DeleteVEH(string vehicle, string library)
		{
			fixed (char* v = vehicle, l = library)
			{
				return Module1.DeleteVEH(this.m_pView, v, l);
			}
		}

		/// <summary>
		/// Removes every imported vehicle from the database; true when done.
		/// </summary>
		public unsafe bool DeleteAll()
		{
			return Module1.DeleteAll(this.m_pView);
		}

		/// <summary>
		/// Adds the vehicle of a .veh file to the database and makes it the current vehicle; true
		/// when it was added.
		/// </summary>
		public unsafe bool ImportVEH(string fileName)
		{
			fixed (char* f = fileName)
			{
				return Module1.ImportVEH(this.m_pView, f);
			}
		}

		// What a .veh file holds, read before it is imported.
		public unsafe int getLicenseNumber(string fileName) { fixed (char* f = fileName) return Module1.GetVehLicenseNumber(this.m_pView, f); }
		public unsafe string getVehType(string fileName) { fixed (char* f = fileName) return new string(Module1.GetVehType(this.m_pView, f)); }
		public unsafe string getLibName(string fileName) { fixed (char* f = fileName) return new string(Module1.GetVehLibName(this.m_pView, f)); }
		public unsafe string getVehName(string fileName) { fixed (char* f = fileName) return new string(Module1.GetVehName(this.m_pView, f)); }
		public unsafe string getClass(string fileName) { fixed (char* f = fileName) return new string(Module1.GetVehClass(this.m_pView, f)); }
		public unsafe string getRegion(string fileName) { fixed (char* f = fileName) return new string(Module1.GetVehRegion(this.m_pView, f)); }

		/// <summary>
		/// The information text of a vehicle, as the vehicle information window shows it.
		/// </summary>
		public unsafe string GetVehicleInfoTag(string vehicle, string library)
		{
			fixed (char* v = vehicle, l = library)
			{
				return new string(Module1.GetVehicleInfoTag(this.m_pView, v, l));
			}
		}

		/// <summary>
		/// Points the draw context at the shared one, set to highlight the dimension of the
		/// current property (and no longer the previous one's); the names go as their
		/// GetPropertyItemIndex, -1 for a property without a dimension.
		/// </summary>
		public unsafe void GetDrawContext(string previousProperty, string currentProperty, bool dimHilight, CDrawContextRef drawContext)
		{
			CAtRevitGuiHelperRef helper = new CAtRevitGuiHelperRef();
			drawContext.SetDrawContext(Module1.GetDetailDrawContext(this.m_pView, helper.GetPropertyItemIndex(previousProperty), helper.GetPropertyItemIndex(currentProperty), dimHilight));
		}

		/// <summary>
		/// Hands the vehicle's details from the library to vehicleData (not ready when the
		/// library lacks the vehicle).
		/// </summary>
		public unsafe void RetrieveVehicleData(string vehicle, string library, CAsmDetailsRef vehicleData)
		{
			fixed (char* v = vehicle, l = library)
			{
				vehicleData.SetAsmDetails(Module1.RetrieveVehicleData(this.m_pView, v, l));
			}
		}

		/// <summary>
		/// Copies one unit of the vehicle from the library into unitData; unitData keeps what it
		/// held when the library lacks that unit.
		/// </summary>
		public unsafe void RetrieveVehicleUnitData(string vehicle, string library, int unitIndex, CAsmUnitDetailsRef unitData)
		{
			Cysarex.Vehicle.CAsmUnitDetails unit;
			fixed (char* v = vehicle, l = library)
			{
				if (Module1.RetrieveVehicleUnitData(this.m_pView, v, l, unitIndex, &unit))
				{
					unitData.SetUnitData(&unit);
				}
			}
		}

		/// <summary>
		/// Frees the native view once; later calls find it null.
		/// </summary>
		private unsafe void ReleaseNativeData()
		{
			if (this.m_pView != null)
			{
				Module1.DestroyGuiView(this.m_pView);
				this.m_pView = null;
			}
		}
	}
}
