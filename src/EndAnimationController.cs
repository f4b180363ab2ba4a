/*
 * Animation-event target that plays the "Owari" sound effect; Start and Update are empty.
 */
using UnityEngine;

/// <summary>
/// エンドのアニメーションコントローラー
/// </summary>
public class EndAnimationController : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {

    }

    public void SetSoundFinish()
    {
        Sound.PlaySE("Owari", 1f);
    }
}
