/*
 * Checks that LoadAdsApp's TestConnect and LoadXmlImage fetch the promotion file, and that
 * XmlImage shows the loaded sprite only when connected with data present. It also checks that
 * XmlImage opens the store page and removes itself.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class PromoTests : Play
{
	/// <summary>
	/// Resolves the promotion file from the test binaries' folder and turns it into a file URI.
	/// </summary>
	static readonly string Promo = new Uri(Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../stubs/promo/promo.xml"))).AbsoluteUri;

	static GameObject LoadAdsApp(string url)
	{
		GameObject app = Make("LoadAdsApp");
		app.AddComponent<TestConnect>().URL = url;
		app.AddComponent<LoadXmlImage>().URL = url;
		// The 0.1 s run lets the load finish before any promotion is built.
		Player.Run(0.1f);
		return app;
	}

	static XmlImage Promotion(bool isFirst)
	{
		XmlImage image = null;
		Player.Build(() => {
			image = Make<XmlImage>("Promotion");
			image.isFirst = isFirst;
			image.myXmlImage = image.gameObject.AddComponent<SpriteRenderer>();
		});
		return image;
	}

	[Fact]
	public void LoadsThePromotionAndShowsBothImages()
	{
		GameObject app = LoadAdsApp(Promo);
		LoadXmlImage load = app.GetComponent<LoadXmlImage>();
		Assert.Equal("com.example.end", load.GooglePlayIdEnd);
		XmlImage first = Promotion(true), end = Promotion(false);
		Assert.True(first.gameObject.activeSelf && end.gameObject.activeSelf);
		Assert.Same(load.mySprite, first.myXmlImage.sprite);
		Assert.Same(load.mySpriteEnd, end.myXmlImage.sprite);
	}

	[Fact]
	public void StaysInactiveWhenOfflineUnansweredOrMissing()
	{
		GameObject app = LoadAdsApp(Promo.Replace("promo.xml", "none.xml"));
		Assert.False(app.GetComponent<TestConnect>().Connected);
		Assert.False(Promotion(true).gameObject.activeSelf);
		// Being connected is not enough: the image appears only once a sprite and a GooglePlayId
		// exist.
		app.GetComponent<TestConnect>().Connected = true;
		Assert.False(Promotion(false).gameObject.activeSelf);
		app.GetComponent<LoadXmlImage>().mySprite = NewSprite();
		app.GetComponent<LoadXmlImage>().GooglePlayId = "id";
		Assert.True(Promotion(true).gameObject.activeSelf);
		// Losing reachability makes InternetConnect false, and the image hides again.
		Player.Reachability = NetworkReachability.NotReachable;
		Assert.False(app.GetComponent<TestConnect>().InternetConnect());
		Assert.False(Promotion(true).gameObject.activeSelf);
	}

	[Fact]
	public void GotoLinkOpensTheStorePageAndRemovesTheImage()
	{
		LoadAdsApp(Promo);
		XmlImage first = Promotion(true), end = Promotion(false);
		first.gameObject.SendMessage("gotoLink", SendMessageOptions.DontRequireReceiver);
		end.gameObject.SendMessage("DestroyXmlImage", SendMessageOptions.DontRequireReceiver);
		// The step lets the destroys take effect. Unity's == then treats both destroyed components
		// as null.
		Player.Step();
		Assert.Equal(new[] { "market://details?id=com.example.first" }, Player.OpenedUrls);
		Assert.True(first == null && end == null);
	}
}
