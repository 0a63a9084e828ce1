using UnityEngine;
using UnityEngine.UI;

public class PauseView : ViewMono
{
    public Toggle tglSound, tglMirrors;
    public Dropdown dropCamera, dropControl;
    public GameObject load;

    /// <summary>
    /// The sound toggle is checked while the sound plays.
    /// </summary>
    public void UpdateSound(bool mute)
    {
        tglSound.isOn = !mute;
    }

    public void UpdateMirrors(bool useMirrors)
    {
        tglMirrors.isOn = useMirrors;
    }
}
