// The windows' plain logic, through the add-in's own classes (no WPF type: Mono cannot load it).
using System.Linq;
using AtRevitGuiWrapper;
using Xunit;

public class GuiTests
{
    // Unit codes of CUnitConverter: 0 inches, 1 millimetres, 2 feet, 3 metres, 4 centimetres.
    [Theory]
    [InlineData(2, 1.0, 1, 304.8)]
    [InlineData(4, 2.54, 0, 1.0)]
    [InlineData(3, 1.0, 2, 3.280839895)]
    [InlineData(0, 12.0, 2, 1.0)]
    public void UnitConverterConvertsBothWaysAndItsFactorIsTheConvertedOne(int from, double value, int to, double expected)
    {
        // With codes 2 (feet) and 1 (millimetres), 1.0 becomes 304.8; converting the expected
        // value back must give the input again, and the factor of a converter built for that pair
        // must equal the conversion of 1.0. Conversions compare to 6 decimal places, the factor to
        // 12.
        CUnitConverter converter = new CUnitConverter();
        Assert.Equal(expected, converter.Convert(from, to, value), 6);
        Assert.Equal(value, converter.Convert(to, from, expected), 6);
        Assert.Equal(converter.Convert(from, to, 1.0), new CUnitConverter(from, to).GetScalingFactor(), 12);
    }

    [Fact]
    public unsafe void FractionalInchDisplayUnitIsInchesAndFeetAndInchesIsFeet()
    {
        // The first argument is null here, and the two fractional display units must still map to
        // inches and feet.
        Assert.Equal(CGrUnits.eUnitType.eInches, Module1.ConvertDisplayUnitType(null, Autodesk.Revit.DB.DisplayUnitType.DUT_FRACTIONAL_INCHES));
        Assert.Equal(CGrUnits.eUnitType.eFeet, Module1.ConvertDisplayUnitType(null, Autodesk.Revit.DB.DisplayUnitType.DUT_FEET_FRACTIONAL_INCHES));
    }

    [Fact]
    public void UnitConverterGivesTheDecimalsOfEachUnit()
    {
        CUnitConverter converter = new CUnitConverter();
        // Position i of the expected array is the decimal count of unit code i: inches 1,
        // millimetres 0, feet 2, metres 2, centimetres 1.
        Assert.Equal(new[] { 1, 0, 2, 2, 1 }, new[] { 0, 1, 2, 3, 4 }.Select(converter.GetDecimal));
    }

    [Fact]
    public void PropertyItemIndexFollowsTheFixedOrderAndIsMinusOneForOthers()
    {
        CAtRevitGuiHelperRef helper = new CAtRevitGuiHelperRef();
        Assert.Equal(0, helper.GetPropertyItemIndex("BodyFrontToPivot"));
        Assert.Equal(1, helper.GetPropertyItemIndex("BodyWidth"));
        Assert.Equal(5, helper.GetPropertyItemIndex("TowbarLength"));
        Assert.Equal(16, helper.GetPropertyItemIndex("RearAxleCenterToRearConnector"));
        // A name outside the fixed list gives -1, and so does null, with no exception.
        Assert.Equal(-1, helper.GetPropertyItemIndex("LockToLockTime"));
        Assert.Equal(-1, helper.GetPropertyItemIndex(null));
    }

    [Fact]
    public void LocalizedAttributesLookTheKeyUpInTheResourceClass()
    {
        Assert.Equal(CYSAREX.Properties.Resources.BODY_DATA, new LocalizationResources.CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA").Category);
        Assert.Equal(CYSAREX.Properties.Resources.BODY_WIDTH, new LocalizationResources.DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_WIDTH").DisplayName);
        // A key missing from the resource class comes back as the key itself.
        Assert.Equal("NO_SUCH_KEY", new LocalizationResources.DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "NO_SUCH_KEY").DisplayName);
    }
}
