/// <summary>
/// Animation ids of the alert view's backgrounds in AssetsPipeline.animInfo, after the screens' ids
/// (0 to 411).
/// </summary>
public enum eAssetSprite
{
    _ALERTVIEW_OK = 412,
    _ALERTVIEW_YESNO = 413
}
