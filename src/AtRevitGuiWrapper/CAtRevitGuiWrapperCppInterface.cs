using Ts.Math;

namespace AtRevitGuiWrapper
{
	/// <summary>
	/// Unit conversion of the native vehicle engine, reached from the wrappers.
	/// </summary>
	public static class CAtRevitGuiWrapperCppInterface
	{
		/// <summary>
		/// Converts a length between the codes of CUnitConverter (0 inches, 1 millimetres, 2 feet,
		/// 3 metres, 4 centimetres), which are the order of CGrUnits.eUnitType.
		/// </summary>
		public static double TsConvertUnit(double value, enumLengthUnitsType fromUnit, enumLengthUnitsType toUnit)
		{
			return Module1.ConvertUnitValue((CGrUnits.eUnitType)fromUnit, value, (CGrUnits.eUnitType)toUnit);
		}
	}
}
