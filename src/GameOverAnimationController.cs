/*
 * Animation-event handlers for the game-over animation. They raise and clear UserData.isAnimation
 * and play a sound. At the end they clear two progress flags and switch to MovieAdBeforeScene.
 */
using UnityEngine;

/// <summary>
/// ゲームオーバーアニメーションコントローラー
/// </summary>
public class GameOverAnimationController : MonoBehaviour
{
    private GameManager gameManager;

    /// <summary>
    /// スタート
    /// </summary>
    void Start()
    {
        // GameManagerのインスタンス取得
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    /// <summary>
    /// アニメーション開始時
    /// </summary>
    private void StartAnimation()
    {
        UserData.isAnimation = true;
    }

    /// <summary>
    /// アニメーション終了時
    /// </summary>
    private void EndAnimation()
    {
        UserData.isAnimation = false;
    }

    /// <summary>
    /// シーン切替 GameOver
    /// </summary>
    private void ChangeSceneGameOver()
    {
        // Clears isAnimation itself, so the scene change does not depend on EndAnimation having
        // fired. OnClickSwitch and GetItemSkull are then reset to false.
        UserData.isAnimation = false;

        // スイッチのクリックフラグセット
        UserData.SetFlag("OnClickSwitch", false);

        // 骸骨を持っているフラグをfalseにする
        UserData.SetFlag("GetItemSkull", false);

        // シーン切替
        LayoutController.ChangeScene("MovieAdBeforeScene");
    }

    private void SetSoundStupid()
    {
        Sound.PlaySE("stupid", 1f);
    }

    private void ShowText()
    {
    }

    private void HideText()
    {
    }
}
