/*
 * Tests the pause panel. Opening it sets the PAUSE state, stops time and copies the stored
 * settings into its toggles and dropdowns. Resume, leave, restart, sound, mirrors, camera and
 * control actions are each checked. Most pause buttons print a click-sound line after their own
 * output, unless sound has just been switched off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PauseTests : SceneTest
{
    /// <summary>
    /// This expected line always comes last, after the action's own output.
    /// </summary>
    const string ClickSound = "SoundManager.source: sound SoundManager.clips[0]\n";
    PauseView View => Get<PauseView>("Pause");
    InputSystem Input => Get<InputSystem>("InputSystem");

    [Fact]
    public void OpeningFreezesTheGameAndShowsTheStoredSettings()
    {
        // These settings are stored before opening the panel. ControlType 2 turns on wheel
        // control, SoundMute unticks the sound toggle, and camera index 3 becomes the dropdown
        // value. Mirrors are not set here, yet their toggle reads on.
        SetManager.Instance.ControlType = 2;
        SetManager.Instance.SoundMute = true;
        GameMgr.Instance.currentCameraParentIndex = 3;
        Click("Pause ShowPanel");
        Assert.Equal(GameState.PAUSE, GameMgr.Instance.GameState);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Input.wheelControl.activeSelf);
        Assert.True(GameMgr.Instance.lineCarControl.wheelControl);
        Assert.False(View.tglSound.isOn);
        Assert.True(View.tglMirrors.isOn);
        Assert.Equal(3, View.dropCamera.value);
        Assert.Equal(2, View.dropControl.value);
    }

    [Fact]
    public void ResumeRunsTheGameAgain()
    {
        // Resume hides the pause panel, shows the game panel and restarts the audio, the countdown
        // and time.
        Click("Pause ShowPanel", "Pause Resume");
        Assert.False(scene.objects["Pause"].activeSelf);
        Assert.True(scene.objects["Game"].activeSelf);
        Assert.True(GameMgr.Instance.lineCarControl.lineCarAudio.source.enabled);
        Assert.True(GamePlay.Instance.countDown.enabled);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void LeavingExitsToSceneZeroAndRestartingReloads()
    {
        // Index 0 leaves to scene 0 through ExitMenu. Index 1 shows an interstitial and the
        // loading image, then reloads the current scene.
        Assert.Equal("GameManager: ExitMenu\nSceneManager: load 0\n" + ClickSound, Click("Pause LoadScene 0"));
        var active = SceneManager.GetActiveScene().name;
        Assert.Equal("Ads: interstitial\nPause.load: shown\nSceneManager: load " + active + "\n" + ClickSound,
            Click("Pause LoadScene 1"));
    }

    [Fact]
    public void SoundOffSilencesTheClickAndMirrorsFollowTheirToggle()
    {
        // Sound starts checked. The first click unchecks it, so no click sound follows, and the
        // second click brings the sound back.
        Assert.Equal("Pause.tglSound: unchecked\n", Click("Pause Sound"));
        Assert.Equal("Pause.tglSound: checked\n" + ClickSound, Click("Pause Sound"));
        // Each Mirrors click flips both the toggle and the car's mirrors object.
        Click("Pause Mirrors");
        Assert.False(View.tglMirrors.isOn);
        Assert.False(GameMgr.Instance.lineCarControl.mirrors.activeSelf);
        Click("Pause Mirrors");
        Assert.True(GameMgr.Instance.lineCarControl.mirrors.activeSelf);
    }

    [Fact]
    public void CameraAndControlChoicesApply()
    {
        // The order of this array matches ControlChange indexes 0, 1 and 2.
        var controls = new[] { Input.tiltControl, Input.buttonControl, Input.wheelControl };
        for (int i = 0; i < 4; i++)
        {
            // CameraChange moves the main camera under the chosen parent and stores its index.
            // Indexes 0 to 3 are checked.
            Click("Pause CameraChange " + i);
            Assert.Same(GameMgr.Instance.cameraParents[i].transform, GameMgr.Instance.mainCamera.transform.parent);
            Assert.Equal(i, GameMgr.Instance.currentCameraParentIndex);
        }
        for (int i = 0; i < 3; i++)
        {
            Click("Pause ControlChange " + i);
            for (int c = 0; c < 3; c++)
            {
                // Only the chosen control object is active.
                Assert.Equal(c == i, controls[c].activeSelf);
            }
            // The car's wheelControl flag is true only for index 2.
            Assert.Equal(i == 2, GameMgr.Instance.lineCarControl.wheelControl);
        }
    }

    [Fact]
    public void PauseRequestsReachThePlatform()
    {
        // Level sends ShowAchievements, and every request is followed by the click sound.
        Assert.Equal("GameManager: OpenDownload com.drift.racing.car.drift.vas\n" + ClickSound
            + "GameManager: ShowLeaderboards 1 1\n" + ClickSound + "GameManager: ShowAchievements 1\n" + ClickSound,
            Click("Pause Game1", "Pause Rank", "Pause Level"));
    }
}
