using UnityEngine.UI;

/// <summary>
/// A pooled request of SpriteAtlasTools: the image waiting for its sprite and the sprite's name.
/// </summary>
public class ImageAndName
{
    public bool bUsing;
    public Image image;
    public string name;
}
