/*
 * Story summary popup. OnActiveLayout collects the layout's objects and sets the text by language.
 * Non-Japanese players also get the image from an overseas atlas, resized to the sprite's native
 * size.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// あらすじ表示
/// </summary>
public class SynopsisController : LayoutController
{
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    private AtlasSprite atlasSprite;

    public SynopsisController()
    {
    }
    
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

        if (Initializer.language != "Japanese")
        {
            // The atlas must exist before SetImageOverseas, which reads it.
            atlasSprite = new AtlasSprite("Images/Overseas/Other2_Texture_Overseas");
            SetImageOverseas();
            descriptionText.text = "A white cat that was misunderstood by the pirates and caught.\n\nThe white cat escaped safely from the pirate ship,With Mr.Mouse you met there If I were wandering the sea to go home on a boat.";
        }
        else
        {
            descriptionText.text = "海賊たちに勘違いをされ捕まってしまった白ねこ。 \n\n海賊船から無事に脱出したが、そこで出会ったねずみくんと一緒にボートで帰ろうと海を彷徨っていたら・・。";
        }
        
        yield return null;
    }

    private void SetImageOverseas()
    {
        popupGO["Image"].GetComponent<Image>().sprite = atlasSprite.GetSprite("PreviousImage");
        // Resizes the image to the replacement sprite, so a sprite of a different size is not
        // stretched into the old bounds.
        popupGO["Image"].GetComponent<Image>().SetNativeSize();
    }
}
