/// <summary>
/// Slots of VSAnimation.animControlTAB that are not the screens' (1 to 13, 54, 100, 200).
/// </summary>
public enum eAssetAnim
{
    _AV_APPEAR = 150
}
