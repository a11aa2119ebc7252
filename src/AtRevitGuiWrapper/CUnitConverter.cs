/*
 * Converts lengths between unit codes by casting them to enumLengthUnitsType and calling the
 * native TsConvertUnit. The two-code constructor caches the factor for one pair of units, which
 * GetScalingFactor returns. The default constructor leaves that factor at 1. Codes run from 0 for
 * inches through 4 for centimetres.
 */
using Ts.Math;

namespace AtRevitGuiWrapper
{
	public class CUnitConverter
	{
		private double m_scalingFactor;

		public CUnitConverter(int fromUnitCode, int toUnitCode)
		{
			this.m_scalingFactor = 1.0;
			// Converting 1.0 yields the multiplier from fromUnitCode to toUnitCode. It overwrites
			// the 1.0 set just above.
			this.m_scalingFactor = CAtRevitGuiWrapperCppInterface.TsConvertUnit(1.0, (enumLengthUnitsType)fromUnitCode, (enumLengthUnitsType)toUnitCode);
		}

		public CUnitConverter()
		{
			this.m_scalingFactor = 1.0;
		}

		public double Convert(int fromUnit, int toUnit, double value)
		{
			return CAtRevitGuiWrapperCppInterface.TsConvertUnit(value, (enumLengthUnitsType)fromUnit, (enumLengthUnitsType)toUnit);
		}

		public double GetScalingFactor()
		{
			return this.m_scalingFactor;
		}

		/// <summary>
		/// Decimals that lengths in a unit are shown with: none for millimetres, one for
		/// centimetres and inches, two otherwise (feet, metres).
		/// </summary>
		public int GetDecimal(int unitCode)
		{
			if (unitCode == this.MM())
			{
				return 0;
			}
			if (unitCode == this.CM() || unitCode == this.Inches())
			{
				return 1;
			}
			return 2;
		}

		public uint Inches()
		{
			return 0;
		}

		public uint MM()
		{
			return 1;
		}

		public uint Feet()
		{
			return 2;
		}

		public uint Meters()
		{
			return 3;
		}

		public uint CM()
		{
			return 4;
		}
	}
}
