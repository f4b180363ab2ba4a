/*
 * Animation-event handlers for the boss cat. They raise and clear UserData.isAnimation, set the
 * arrows through the GameManager found in Start, and record which animation finished as a UserData
 * flag.
 */
using UnityEngine;

/// <summary>
/// ボスキャットオブジェクト管理
/// </summary>
public class BossCatObjectController : MonoBehaviour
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
    /// Sets the arrow code "N" while the animation plays. Each end handler clears isAnimation, sets
    /// its own completion flag and sets a new arrow code.
    /// </summary>
    private void StartAnimation()
    {
        UserData.isAnimation = true;
        gameManager.SetArrow("N");
    }

    private void MoveEndAnimation()
    {
        UserData.isAnimation = false;
        UserData.SetFlag("BossCatMoveEnd", true);
        gameManager.SetArrow("L");
    }

    private void JumpEndAnimation()
    {
        UserData.isAnimation = false;
        UserData.SetFlag("BossCatJumpEnd", true);
        gameManager.SetArrow("L");
    }

    private void BreakEndAnimation()
    {
        UserData.isAnimation = false;
        UserData.SetFlag("IceCubeBreakEnd", true);
        gameManager.SetArrow("BR");
    }

    private void ShowText()
    {
    }

    private void HideText()
    {
    }
}
