/*
 * Runs the in-race pause panel. ShowPanel sets the PAUSE state, calls GamePause(false) and syncs
 * the sound, mirror, camera and control widgets with SetManager and GameMgr. ResumeGame reverses
 * this with GamePause(true) and shows the game panel again. Setting events first store the new
 * value in SetManager and then apply it. The LoadScene event either exits to the menu or reloads
 * the race after an interstitial ad call.
 */
using UnityEngine.SceneManagement;

public class PauseViewPresenter : ViewPresenterMono<PauseViewPresenter, PauseView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.LoadScene:
                // A value of 0 exits through GameManager.ExitMenu, whose callback loads build
                // index 0. Any other value reloads the active scene through the loader once the ad
                // call's callback runs.
                if ((int) o == 0)
                {
                    GameManager.ExitMenu(LoadMenu);
                }
                else
                {
                    Ads.ads.showAdMobInterstitialOnly(ReloadScene);
                }
                break;
            case ViewEvent.Resume:
                ResumeGame();
                break;
            case ViewEvent.Sound:
                SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                ViewComponent.UpdateSound(SetManager.Instance.SoundMute);
                break;
            case ViewEvent.Mirrors:
                // The toggled flag is stored, shown on the view and then applied, in that order.
                SetManager.Instance.UseMirrors = !SetManager.Instance.UseMirrors;
                ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors);
                SetManager.Instance.SetUseMirrors(SetManager.Instance.UseMirrors);
                break;
            case ViewEvent.CameraChange:
                // The camera index is saved as CameraType and applied. SetDefCamera also records
                // it in currentCameraParentIndex, which ShowPanel uses for the dropdown.
                int cameraid = (int) o;
                SetManager.Instance.CameraType = cameraid;
                SetDefCamera(cameraid);
                break;
            case ViewEvent.ControlChange:
                SetManager.Instance.ControlType = (int) o;
                SetDefController();
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.drift.racing.car.drift.vas");
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.MapLevel, 1);
                break;
            case ViewEvent.Level:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.MapLevel);
                break;
        }
        SoundManager.Instance.PlayAudio(MusicName.click);
    }

    void LoadScene(bool b)
    {
        if (b)
        {
            SceneManager.LoadScene(GameMgr.Instance.garageName);
        }
        else
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }


    void LoadMenu()
    {
        SceneManager.LoadScene(0);
    }

    void ReloadScene()
    {
        ViewComponent.load.SetActive(true);
        ViewComponent.load.GetComponent<LoadIng>().SetLoadName(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Hides this panel and shows the game panel. It then turns the countdown and car audio back on
    /// and calls GamePause(true), the opposite of ShowPanel's GamePause(false).
    /// </summary>
    void ResumeGame()
    {
        HidePanel();
        GameViewPresenter.Instance.ShowPanel();
        GameMgr.Instance.lineCarControl.lineCarAudio.source.enabled = true;
        GamePlay.Instance.countDown.enabled = true;
        GameMgr.Instance.GamePause(true);
    }

    /// <summary>
    /// Values 0 to 3 are passed on to SetCameraParent. Any other value skips that call but is still
    /// stored as currentCameraParentIndex.
    /// </summary>
    public void SetDefCamera(int ty)
    {
        switch (ty)
        {
            case 0:
                GameMgr.Instance.SetCameraParent(0);
                break;
            case 1:
                GameMgr.Instance.SetCameraParent(1);
                break;
            case 2:
                GameMgr.Instance.SetCameraParent(2);
                break;
            case 3:
                GameMgr.Instance.SetCameraParent(3);
                break;
        }
        GameMgr.Instance.currentCameraParentIndex = ty;
    }

    /// <summary>
    /// ControlType 0 is tilt, 1 is buttons and 2 is wheel, and the same number is passed to
    /// SwitchController. Only the wheel sets wheelControl to true, and other values change nothing.
    /// </summary>
    public void SetDefController()
    {
        switch (SetManager.Instance.ControlType)
        {
            case 0:
                SetTiltController();
                break;
            case 1:
                SetButtonController();
                break;
            case 2:
                SetWheelController();
                break;
        }
    }

    void SetMirrorsAndSound()
    {
        ViewComponent.UpdateSound(SetManager.Instance.SoundMute);
        ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors);
    }

    void SetController(int ty)
    {
        InputSystem.inputSystem.SwitchController(ty);
    }

    void SetTiltController()
    {
        GameMgr.Instance.lineCarControl.wheelControl = false;
        SetController(0);
    }

    void SetWheelController()
    {
        GameMgr.Instance.lineCarControl.wheelControl = true;
        SetController(2);
    }

    void SetButtonController()
    {
        GameMgr.Instance.lineCarControl.wheelControl = false;
        SetController(1);
    }

    /// <summary>
    /// Reapplies the stored controller every time the panel opens. The camera dropdown is set from
    /// currentCameraParentIndex, not from CameraType.
    /// </summary>
    public override void ShowPanel()
    {
        base.ShowPanel();
        GameMgr.Instance.GameState = GameState.PAUSE;
        GameMgr.Instance.GamePause(false);
        SetDefController();
        SetMirrorsAndSound();
        ViewComponent.dropCamera.value = GameMgr.Instance.currentCameraParentIndex;
        ViewComponent.dropControl.value = SetManager.Instance.ControlType;
    }
}
