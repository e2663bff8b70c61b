using UnityEngine;

public class Decorate : MonoSingleton<Decorate> {

    /// <summary>
    /// The decoration the player picked to place.
    /// </summary>
    public Sprite sprite;

    public void ClearSprite()
    {
        sprite = null;
    }
}
