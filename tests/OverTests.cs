/*
 * Tests the game-over panel. Show picks the win, lose or time-over image, shows the rate prompt at
 * most twice and freezes play. Next and Restart show an interstitial and a loading image before
 * loading a scene. The panel's platform buttons print their requests with no click sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class OverTests : SceneTest
{
    /// <summary>
    /// Looks up the OverView component on the "Over" object again on each use.
    /// </summary>
    OverView View => Get<OverView>("Over");

    [Fact]
    public void ShowOpensWithTheBannerAndRatesTwiceOnly()
    {
        // Reading the asserts: "True" shows the win image, "False" the lose image, and "True True"
        // ends on the time-over image.
        var printed = Click("Over Show True", "Over Show False", "Over Show True True");
        // Splitting on the marker yields one more piece than the number of times it occurs.
        Assert.Equal(2, printed.Split("Over.imgRate: shown").Length - 1);
        Assert.Equal(2, SetManager.Instance.RateNum);
        Assert.Contains("Over.imgWin: shown\nOver.imgLose: hidden\nOver.imgTimeOver: hidden\n", printed);
        Assert.Contains("Over.imgWin: hidden\nOver.imgLose: shown\nOver.imgTimeOver: hidden\n", printed);
        Assert.True(scene.objects["Over"].activeSelf);
        Assert.True(View.imgTimeOver.gameObject.activeSelf);
        Assert.False(View.imgWin.gameObject.activeSelf);
        // Show stops the countdown and the car audio and sets timeScale to 0.
        Assert.False(GamePlay.Instance.countDown.enabled);
        Assert.False(GameMgr.Instance.lineCarControl.lineCarAudio.source.enabled);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Over.txtRank: 2\nOver.txtTime: 61.25\nOver.txtCoins: 300\n",
            Click("Over UpdateOverInfo 2 61.25 300"));
    }

    [Fact]
    public void NextLoadsTheNextMapAndAfterTheLastSceneZero()
    {
        // Next after map 2 selects mapList[3] and loads "Play3". After map 5 it loads scene 0
        // instead.
        Click("Map SelectedMap 2");
        Assert.Equal("Ads: interstitial\nOver.load: shown\nSceneManager: load Play3\n", Click("Over Next"));
        Assert.Same(MapManager.Instance.mapList[3], MapManager.Instance.currentMap);
        Click("Map SelectedMap 5");
        Assert.EndsWith("SceneManager: load 0\n", Click("Over Next"));
    }

    [Fact]
    public void RestartRunsTheGameAndReloads()
    {
        Click("Over Show True");
        // The name is read before Restart, because Restart reloads this same scene.
        var active = SceneManager.GetActiveScene().name;
        var printed = Click("Over Restart");
        Assert.True(GamePlay.Instance.countDown.enabled);
        Assert.True(GameMgr.Instance.lineCarControl.lineCarAudio.source.enabled);
        Assert.Equal(1, Time.timeScale);
        // timeScale is reset to 1 and printed before the loading image and the reload.
        Assert.EndsWith("Ads: interstitial\nTime: scale 1\nOver.load: shown\nSceneManager: load " + active + "\n", printed);
    }

    [Fact]
    public void OverRequestsReachThePlatformWithoutAClick()
    {
        // Equal checks the order too. Each button prints exactly one request, and no click-sound
        // line follows.
        Assert.Equal("GameManager: GetFreeCoins\nGameManager: ShowLeaderboards 1 1\nGameManager: ShowAchievements 1\n"
            + "GameManager: OpenDownload com.drift.racing.car.drift.vas\nGameManager: RateGame\nGameManager: ShareOther\n",
            Click("Over FreeCoins", "Over Rank", "Over Achievement", "Over Game1", "Over Rate", "Over Share"));
        Assert.True(GameMgr.Instance.isGetCoins);
    }
}
