/*
 * Attaches tap, press and release callbacks to a GameObject through its EventTrigger, adding that
 * component when it is missing. Each event type keeps only one entry, because registering a type
 * first removes every older entry of that type. A click plays the pyoko effect before its callback
 * unless the caller asks for no sound.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// EventTriggerによるタップイベントの登録 同じイベントは後から登録したものに置き換わる
/// </summary>
public class ClickEvent
{
    // クリック isNoSoundがtrueならタップ音無し eventNumberは呼び出し側が常に0
    public static void SetOnClickEvent(GameObject target, Action action, bool isNoSound = false, int eventNumber = 0)
    {
        SetEvent(target, EventTriggerType.PointerClick, () =>
        {
            if (!isNoSound)
            {
                Sound.PlaySE("pyoko");
            }
            action();
        });
    }

    // 押した時
    public static void SetOnPressEvent(GameObject target, Action action)
    {
        SetEvent(target, EventTriggerType.PointerDown, action);
    }

    // 離した時
    public static void SetOnReleaseEvent(GameObject target, Action action)
    {
        SetEvent(target, EventTriggerType.PointerUp, action);
    }

    private static void SetEvent(GameObject target, EventTriggerType eventType, Action action)
    {
        EventTrigger trigger = target.GetComponent<EventTrigger>() ?? target.AddComponent<EventTrigger>();
        trigger.triggers.RemoveAll(entry => entry.eventID == eventType);

        EventTrigger.Entry newEntry = new EventTrigger.Entry();
        newEntry.eventID = eventType;
        // The event data argument is dropped, so callers only pass a plain Action.
        newEntry.callback.AddListener((x) => action());
        trigger.triggers.Add(newEntry);
    }
}
