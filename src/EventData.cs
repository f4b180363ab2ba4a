/// <summary>
/// Holds event text, a click-wait flag and an acquired item's number.
/// </summary>
public class EventData {
    public string data;
    public bool clickWaitFlag;

    // アイテム取得
    public bool itemGet;
    public int getItemNumber;

}
