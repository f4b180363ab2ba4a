/*
 * Base for layouts and popups: every time the object is enabled, it starts OnActiveLayout as a
 * coroutine, which subclasses override to set themselves up. It also wraps scene loading.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// レイアウトとポップアップの基底クラス
/// </summary>
public class LayoutController : MonoBehaviour
{
    // 有効化されるたびにレイアウトを初期化する
    void OnEnable()
    {
        StartCoroutine(OnActiveLayout());
    }

    /// <summary>
    /// Layout有効化時
    /// </summary>
    public virtual IEnumerator OnActiveLayout()
    {
        yield return null;
    }

    // シーン切替
    public static void ChangeScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
