/*
 * Keeps this object across scene loads, checks each frame until Initializer.isInitialized is true,
 * then loads TitleScene and destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BootManager : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        StartCoroutine(WaitInitialize());
    }

    // 初期化が完了するまで待つ.
    IEnumerator WaitInitialize()
    {
        while (!Initializer.isInitialized)
        {
            yield return null;
        }
        // シーンを遷移.
        SceneManager.LoadScene("TitleScene");

        Destroy(gameObject);
    }
}
