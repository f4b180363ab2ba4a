/*
 * Popup saying the inventory is full. OnActiveLayout collects the layout's objects and fills Text
 * in Japanese or English, and Hide destroys the popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TMPro;

/// <summary>
/// アイテム満杯表示
/// </summary>
public class ItemMaxController : LayoutController
{
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    public ItemMaxController()
    {
    }

    // 表示
    public void View()
    {
    }

    // 非表示
    public void Hide()
    {
        Destroy(gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(gameObject);
        popupGO = ObjectController.ObjectGO;

        TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();

        // Every language other than "Japanese" falls back to the English message.
        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "Items are full and can not be obtained";
        }
        else
        {
            descriptionText.text = "アイテムがいっぱいで\n入手できません";
        }
        
        yield return null;
    }
}
