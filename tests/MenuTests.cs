using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void PlayShowsLevelSelectAfterATenthOfASecondAndBackReturns()
	{
		Do("click playButton", "wait 4");
		Assert.True(Find("menuObject").activeSelf);
		Assert.False(Find("selectObject").activeSelf);
		Do("wait 2");
		Assert.True(Find("selectObject").activeSelf);
		Assert.False(Find("menuObject").activeSelf);
		Do("click backButton", "wait 1");
		Assert.True(Find("menuObject").activeSelf);
		Assert.False(Find("selectObject").activeSelf);
	}
}
