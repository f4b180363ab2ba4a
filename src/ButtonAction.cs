/*
 * Registers press and release handlers on its own GameObject once, in Awake, choosing one of four
 * behaviors from the inspector value actionType. Type 0 shrinks the object with DOTween scale
 * tweens and then restores it. Types 1 to 3 swap the SpriteRenderer's sprite between a pushed
 * image and a normal image taken from GameManager.atlasSprite4. Every press plays the "pyoko"
 * sound effect.
 */
using UnityEngine;
using DG.Tweening;

public class ButtonAction : MonoBehaviour {
    /// <summary>
    /// Read only in Awake; any value outside 0 to 3 registers no handlers, so the object then does
    /// not react to presses.
    /// </summary>
    public int actionType;
    /// <summary>
    /// Resting scale for type 0, applied to x and y on release.
    /// </summary>
    public float scale;

    void Awake () {
        if(actionType == 0) {
            ActionType();
        }
        else if(actionType == 1) {
            ActionType1();
        }
        else if(actionType == 2) {
            ActionType2();
        }
        else if(actionType == 3) {
            ActionType3();
        }
    }

    private void ActionType() {
        // The pressed size is 10 units below scale. With scale 100 a press tweens to 90 and
        // release tweens back to 100, each over 0.2 seconds, with z kept at 1.
        float smallScale = scale - 10;
        ClickEvent.SetOnPressEvent(gameObject, () => {
            Sound.PlaySE("pyoko");
            this.gameObject.transform.DOScale(new Vector3(smallScale, smallScale, 1), 0.2f);
        });

        ClickEvent.SetOnReleaseEvent(gameObject, () => {
            this.gameObject.transform.DOScale(new Vector3(scale, scale, 1), 0.2f);
        });
    }

    private void ActionType1() {
        actionType = 1;
        ClickEvent.SetOnPressEvent(gameObject, () => {
            Sound.PlaySE("pyoko");
            // The sprite is looked up by name at each press, so the atlas in
            // GameManager.atlasSprite4 must be loaded before the first touch.
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailPillarQuest_ButtonPush");
        });

        ClickEvent.SetOnReleaseEvent(gameObject, () => {
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailPillarQuest_Button");
        });
    }

    private void ActionType2() {
        actionType = 2;
        ClickEvent.SetOnPressEvent(gameObject, () => {
            Sound.PlaySE("pyoko");
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailPillarQuest_ButtonResetPush");
        });

        ClickEvent.SetOnReleaseEvent(gameObject, () => {
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailPillarQuest_ButtonReset");
        });
    }

    private void ActionType3() {
        actionType = 3;
        ClickEvent.SetOnPressEvent(gameObject, () => {
            Sound.PlaySE("pyoko");
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailPillarQuest_ButtonFinishPush");
        });

        ClickEvent.SetOnReleaseEvent(gameObject, () => {
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailPillarQuest_ButtonFinish");
        });
    }

}
