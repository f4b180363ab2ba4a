/*
 * Animation-event handlers for the mouse. The start event marks an animation as running and sets
 * the arrows to "N". The move-end event clears that, records MouseMoveEnd, sets the arrows to "B"
 * and disables the Animator.
 */
using UnityEngine;

/// <summary>
/// ネズミオブジェクト管理
/// </summary>
public class MouseAnimationController : MonoBehaviour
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

    private void StartAnimation()
    {
        UserData.isAnimation = true;
        gameManager.SetArrow("N");
    }

    private void MoveEndAnimation()
    {
        UserData.isAnimation = false;
        UserData.SetFlag("MouseMoveEnd", true);
        // "B" replaces the "N" set by StartAnimation once the move completes.
        gameManager.SetArrow("B");

        // 通常状態に戻す
        GetComponent<Animator>().enabled = false;
    }

    private void ShowText()
    {
    }

    private void HideText()
    {
    }
}
