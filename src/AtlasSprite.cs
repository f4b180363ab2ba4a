/*
 * Loads every sprite under one Resources path into a table keyed by sprite name and answers
 * lookups by that name. When two sprites share a name, the one loaded later replaces the earlier
 * one.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Resourcesのパスにあるスプライトを名前で引く
/// </summary>
public class AtlasSprite
{
    private Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

    public AtlasSprite(string path)
    {
        foreach (Sprite sprite in Resources.LoadAll<Sprite>(path))
        {
            sprites[sprite.name] = sprite;
        }
    }

    // 無い名前ならnull
    public Sprite GetSprite(string name)
    {
        Sprite sprite;
        sprites.TryGetValue(name, out sprite);
        return sprite;
    }
}
