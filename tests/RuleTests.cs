using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RuleTests
{
	[Fact]
	public void ButtonCalculationsGiveTheCommentsExample()
	{
		guiControl.buttoncalculations(100, 50, 1000, 500);
		Assert.Equal(new[] { 2f, 50f, 10f, 20f }, new[] { guiControl.xval, guiControl.xdashval, guiControl.ydashval, guiControl.zval });
	}
}
