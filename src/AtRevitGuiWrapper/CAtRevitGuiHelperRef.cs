using System;
using System.Collections.Generic;
using AtRevitGuiNative;

namespace AtRevitGuiWrapper
{
	public class CAtRevitGuiHelperRef : IDisposable
	{
		public CAtRevitGuiHelperRef()
		{
		}

		private void ReleaseNativeData()
		{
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
		/// Maps a property name to its position in this fixed order, or -1 when the name is absent.
		/// Order matters: reordering changes the index every caller receives, for example
		/// "BodyWidth" is 1 and "TowbarLength" is 5.
		/// </summary>
		public int GetPropertyItemIndex(string propertyItem)
		{
			List<string> idList = new List<string>();
			idList.Clear();
			idList.Add("BodyFrontToPivot");
			idList.Add("BodyWidth");
			idList.Add("BodyLength");
			idList.Add("BodyWheelBase");
			idList.Add("RearConnectorToPivot");
			idList.Add("TowbarLength");
			idList.Add("FrontTireSpacing");
			idList.Add("FrontTireDiameter");
			idList.Add("FrontTireWidth");
			idList.Add("FrontAxleTrackWidth");
			idList.Add("FrontAxleSpacing");
			idList.Add("RearTireSpacing");
			idList.Add("RearTireDiameter");
			idList.Add("RearTireWidth");
			idList.Add("RearAxleTrackWidth");
			idList.Add("RearAxleSpacing");
			idList.Add("RearAxleCenterToRearConnector");
			return idList.IndexOf(propertyItem);
		}

		/// <summary>
		/// Maps a dialog tag to its position in this fixed order, or -1 when the tag is absent, in
		/// the way of GetPropertyItemIndex.
		/// </summary>
		public int GetDialogId(string dialogTag)
		{
			List<string> tagList = new List<string>();
			tagList.Add("VEHI");
			tagList.Add("VI");
			tagList.Add("VD");
			tagList.Add("RE");
			tagList.Add("SG");
			tagList.Add("SS");
			tagList.Add("SC");
			tagList.Add("SL");
			tagList.Add("AUTH");
			tagList.Add("HELP");
			return tagList.IndexOf(dialogTag);
		}

		/// <summary>
		/// Appends the strings of a native string vector to the list, in their order.
		/// </summary>
		public unsafe void TStringVectorToStringList(NativeLayouts.TStringVector* stringVector, List<string> stringList)
		{
			int count = Module1.GetStringVectorSize(stringVector);
			for (int i = 0; i < count; i++)
			{
				stringList.Add(new string(Module1.GetStringVectorItem(stringVector, i)));
			}
		}
	}
}
