using StandIn;
using UnityEngine;
using Xunit;

public class OpeningTests
{
	[Fact]
	public void J1_Splash_requests_the_title_five_seconds_after_the_level_starts()
	{
		Scene.Open("psisplash");
		Host.Button("splashClicked");
		Assert.Contains("page: window.open('http://www.splashsite.example', '_blank')", Host.Log);
		Host.Run(4.9f);
		Assert.Equal("psisplash", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("title", Application.loadedLevelName);
	}
}
