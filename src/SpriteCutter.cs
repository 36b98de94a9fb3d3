using UnityEngine;

/// <summary>
/// Makes a sprite from a fraction of another's texture rect, keeping its bottom-left corner and
/// scaling width and height.
/// </summary>
public class SpriteCutter{

    public static Sprite Cut(Sprite input, float w, float h, Vector2 pivot)
    {
            Sprite output;
            Texture2D tex = input.texture;
            Rect rec = input.textureRect;
            rec.width *=w;
            rec.height *= h;
            output = Sprite.Create(tex, rec, pivot);
            return output;
        

    }
}
