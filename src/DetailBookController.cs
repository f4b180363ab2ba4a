/*
 * Shows a close-up of a two-page book: on activation it marks the game as in a detail view, loads
 * this layout's child objects into roomGO by name, hides hints, clears the arrow and wires the
 * close and page buttons. The page button flips between the Page1 and Page2 objects using the page
 * counter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//本
public class DetailBookController : LayoutController
{
    //ゲームオブジェクト格納用
    static public Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;

    //ページ数
    int page = 1;

    //Layout有効化時
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        //ゲームオブジェクトを取得
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        //ヒントの非表示
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        //矢印を消す
        gameManager.SetArrow("");

        //クリックイベントのセット
        
        //×ボタン
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko", 1.0f);
        });

        //ページボタン
        ClickEvent.SetOnClickEvent(roomGO["ButtonRight"], () =>
            OnClickPageButton(), true 
        );

        ChangeImagesByFlag();
        yield return null;
    }

    
    //フラグによって画像を切り替える
    void ChangeImagesByFlag()
    {
        
    }

    //ページボタン押下時
    void OnClickPageButton()
    {
        Sound.PlaySE("page", 1.0f);

        // The counter alternates: starting at 1, a tap makes it 2 and shows Page2, then resets it
        // to 0, so the next tap makes it 1 and shows Page1 again.
        page += 1;

        if (page == 1)
        {
            roomGO["Page1"].SetActive(true);
            roomGO["Page2"].SetActive(false);
        } else {
            roomGO["Page1"].SetActive(false);
            roomGO["Page2"].SetActive(true);
            page = 0;
        }
    }
}
