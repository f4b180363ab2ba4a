/// <summary>
/// アイテム番号 ItemSettingの番号と同じ
/// </summary>
public class Item
{
    /// <summary>
    /// The numbers skip values such as 14, 16 and 17, and none is 0, which the bag uses for an
    /// empty slot.
    /// </summary>
    public const int Glove = 5;
    public const int Jug = 6;
    public const int Cork = 7;
    public const int Star = 8;
    public const int Driver = 9;
    public const int Wrench = 10;
    public const int Card = 11;
    public const int Burner = 12;
    public const int Panel = 13;
    public const int Icicle = 15;
    public const int Key = 18;
    public const int Rope = 19;
}
