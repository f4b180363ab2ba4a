/*
 * Plain holder for one hint's title, detail and fuller detail.
 */
using UnityEngine;

public class HintSettingBase {
    public string hintTitle;
    public string hintDetail;
    public string hintMoreDetail;
}
