using UnityEngine;
using System.Collections;
using System.Xml;

// On "LoadAdsApp": reads the cross-promotion XML at URL,
//   <apps><first id="store id" image="first.png"/><end id="store id" image="end.png"/></apps>
// and loads both images, taken relative to the XML's URL, for XmlImage.
public class LoadXmlImage : MonoBehaviour {
	public string URL;
	public string GooglePlayId, GooglePlayIdEnd;
	public Sprite mySprite, mySpriteEnd;

	IEnumerator Start () {
		WWW www = new WWW(URL);
		yield return www;
		if (www.error != null)
			yield break;
		XmlDocument xml = new XmlDocument();
		xml.LoadXml(www.text);
		XmlElement first = xml.DocumentElement["first"], end = xml.DocumentElement["end"];
		WWW image = new WWW(Near(first.GetAttribute("image")));
		WWW imageEnd = new WWW(Near(end.GetAttribute("image")));
		yield return image;
		yield return imageEnd;
		GooglePlayId = first.GetAttribute("id");
		mySprite = ToSprite(image);
		GooglePlayIdEnd = end.GetAttribute("id");
		mySpriteEnd = ToSprite(imageEnd);
	}

	string Near(string file){
		return new System.Uri(new System.Uri(URL), file).AbsoluteUri;
	}

	Sprite ToSprite(WWW www){
		if (www.error != null)
			return null;
		Texture2D t = www.texture;
		return Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f));
	}
}
