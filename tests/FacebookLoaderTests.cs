/*
 * Checks that one frame after the iOS loader starts, FB.FacebookImpl is the IOSFacebook component
 * on a FacebookSDK object.
 */
using Facebook;
using UnityEngine;
using Xunit;

public class FacebookLoaderTests : EngineTest
{
	[Fact]
	public void StartingTheLoaderHandsTheIOSComponentToFB()
	{
		new GameObject("Loader").AddComponent<IOSFacebookLoader>();
		Engine.Step(0.125f);
		Assert.Same(GameObject.Find("FacebookSDK").GetComponent<IOSFacebook>(), FB.FacebookImpl);
	}
}
