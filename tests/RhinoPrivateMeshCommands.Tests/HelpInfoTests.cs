/*
 * Checks how HelpInfoAttribute builds help text for an enum type and its values: a lower-case
 * Description and a title-cased NewTitle. It also checks how StringUtil.UnCamelCase splits
 * camel-case names.
 */
using System.Linq;
using Rhino.PrivateMeshCommands;
using Rhino.PrivateMeshCommands.MeshTypes;
using Rhino.PrivateMeshCommands.Operations.Utils;
using Xunit;

public class HelpInfoTests
{
    [Fact]
    public void EnumHelpTitlesAndValues()
    {
        // Any value of the enum gives the title of its type, so Tris yields the
        // TessellationApplyTo title.
        var title = HelpInfoAttribute.HelpTitle(TessellationApplyTo.Tris);
        Assert.Equal("tessellation apply to", title.Description);
        Assert.Equal("Tessellation Apply To", title.NewTitle);
        var values = HelpInfoAttribute.HelpValues<TopologyType>();
        // TopologyType yields six entries, one per value, each keyed by its value.
        Assert.Equal(6, values.Length);
        var open = values.Single(v => v.Key == TopologyType.ValidOpen).Value;
        Assert.Equal("Valid Open", open.NewTitle);
        Assert.Equal("Open", HelpInfoAttribute.HelpValue(TopologyType.Open).NewTitle);
    }

    [Fact]
    public void UnCamelCaseKeepsLeadingCapitalsButTheTypeMarker()
    {
        Assert.Equal("Quad fan", StringUtil.UnCamelCase("QuadFan", capitalized: true, minimizeInBetween: true));
        // The leading E is dropped and the first word is lower-cased.
        Assert.Equal("topology Step", StringUtil.UnCamelCase("ETopologyStep"));
        // Each capital in a run starts its own word, so UV becomes "u V".
        Assert.Equal("u V Mode", StringUtil.UnCamelCase("UVMode"));
    }
}
