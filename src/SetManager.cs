/// <summary>
/// The player's settings. RateNum counts how often the rating prompt was shown.
/// </summary>
public class SetManager
{
    public static SetManager Instance;
    public int RateNum;
    public bool SoundMute;
    public bool UseMirrors = true;
    public int CameraType;
    public int ControlType;

    public void SetUseMirrors(bool useMirrors)
    {
        GameMgr.Instance.lineCarControl.mirrors.SetActive(useMirrors);
    }
}
