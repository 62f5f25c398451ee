/*
 * Checks startup. The splash is scaled to fill one screen side without passing the other while
 * keeping the texture's aspect ratio. The Loading level and ads follow at five seconds, not four,
 * and then the hangar opens. The host reports bad input and goes on.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void SplashFillsTheScreenKeepingItsAspectThenLoadingStartsAdsAndOpensTheHangar()
	{
		Session game = new Session();
		Rect inset = Session.Find("splash").guiTexture.pixelInset;
		Texture image = Session.Find("splash").guiTexture.texture;
		Assert.True(inset.width == Screen.width || inset.height == Screen.height);
		Assert.True(inset.width <= Screen.width && inset.height <= Screen.height);
		Assert.Equal((float)image.width / image.height, inset.width / inset.height, 2);

		Assert.DoesNotContain("level Loading", game.Run("wait 4"));
		string output = game.Run("wait 1", "show");
		Assert.Contains("level Loading\nads started: YOUR_INMOBI_APP_ID\nlevel Warehouse\n", output);
		Assert.Contains("scene Warehouse", output);
	}

	[Fact]
	public void TheHostSaysWhatItCannotDoAndGoesOn()
	{
		Session game = new Session();
		// Each failed command prints one line and the later commands still run. The scene stays
		// Splash.
		Assert.Equal("no such element: nothing\nunknown command: fly\nnothing to enter here\nnone\n", game.Run("tap nothing", "fly", "enter Checkpoint", "where nothing"));
		Assert.Contains("scene Splash", game.Run("show"));
	}
}
