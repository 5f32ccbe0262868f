/*
 * Checks that, once the plugin's Start has run, importing doubles the saved build area and
 * exporting writes half while keeping the live value.
 */
using System.IO;
using System.Reflection;
using DSPMechaConfig;
using Xunit;

public class PluginTests
{
    /// <summary>
    /// Runs once before any test, so Start's effect is in place for all cases.
    /// </summary>
    static PluginTests()
    {
        typeof(Plugin).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new Plugin(), null);
    }

    [Theory]
    [InlineData("90", 180)]
    [InlineData("70", 160)]
    public void LoadingDoublesBuildArea(string save, float buildArea)
    {
        Mecha mecha = new Mecha();
        mecha.Import(new StringReader(save));
        Assert.Equal(buildArea, mecha.buildArea);
    }

    [Theory]
    [InlineData(200, "100")]
    [InlineData(150, "80")]
    public void SavingHalvesBuildArea(float buildArea, string save)
    {
        StringWriter writer = new StringWriter();
        Mecha mecha = new Mecha { buildArea = buildArea };
        mecha.Export(writer);
        Assert.Equal(save, writer.ToString().Trim());
        // For example, 200 is saved as 100 but stays 200 in memory.
        Assert.Equal(buildArea, mecha.buildArea);
    }
}
