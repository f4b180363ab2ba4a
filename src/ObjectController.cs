/*
 * Builds a name-to-object table of everything under a root, inactive objects included. It
 * remembers each object's active state from the first time it was seen, so HideDictionary can
 * return the current table to those states. A later object with the same name, in depth-first
 * order, overwrites the earlier entry.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ゲームオブジェクトの辞書
/// </summary>
public class ObjectController
{
    public static Dictionary<string, GameObject> ObjectGO = new Dictionary<string, GameObject>();

    // 最初に取得した時の表示状態
    private static Dictionary<GameObject, bool> firstActive = new Dictionary<GameObject, bool>();

    /// <summary>
    /// rootの下のオブジェクトを非表示のものも含めて名前で辞書にする 呼ぶたびに新しい辞書を作る
    /// </summary>
    public static void GetAllGameObject(GameObject root)
    {
        ObjectGO = new Dictionary<string, GameObject>();
        AddChildren(root.transform);
    }

    private static void AddChildren(Transform parent)
    {
        foreach (Transform child in parent)
        {
            ObjectGO[child.name] = child.gameObject;
            if (!firstActive.ContainsKey(child.gameObject))
            {
                firstActive[child.gameObject] = child.gameObject.activeSelf;
            }
            AddChildren(child);
        }
    }

    /// <summary>
    /// 辞書のオブジェクトを最初の表示状態に戻す
    /// </summary>
    public static void HideDictionary()
    {
        foreach (GameObject go in ObjectGO.Values)
        {
            go.SetActive(firstActive[go]);
        }
    }
}
