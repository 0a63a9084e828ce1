/*
 * Drives the menu scene by clicking named commands and checks what gets printed, which objects are
 * active and which flags are set. Each test gets a fresh scene from SceneTest, so any clicks from
 * an earlier test are gone. Click returns all output since the previous Click, so a batch of
 * commands yields one combined string.
 */
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void StartShowsTheMenuInHomeState()
    {
        // started holds the output from scene start-up. EndsWith only pins the last two lines: the
        // menu is shown before GameStart is reported.
        Assert.EndsWith("Menu: shown\nGameManager: GameStart\n", started);
        Assert.Equal(GameState.HOME, GameMgr.Instance.GameState);
        // The car screen stays inactive until "Menu Next" opens it.
        Assert.False(scene.objects["Cars"].activeSelf);
        Click("Menu Next");
        Assert.True(scene.objects["Cars"].activeSelf);
    }

    [Fact]
    public void WithoutMenuBackTheMenuGivesWayToTheCarScreen()
    {
        // With menuBack cleared, ShowPanel activates the car screen.
        GameMgr.Instance.menuBack = false;
        Click("Menu ShowPanel");
        Assert.True(scene.objects["Cars"].activeSelf);
    }

    [Fact]
    public void ExitAsksThroughTheSharePanel()
    {
        // Exit reports ExitGame and then asks through the share panel. Answering No only hides
        // that panel, and nothing quits.
        Assert.Contains("GameManager: ExitGame\nShare: shown\n", Click("Menu Exit"));
        Assert.Equal("Share: hidden\n", Click("Share No"));
        Assert.Contains("Application: quit", Click("Menu Exit", "Share Yes"));
        // After Exit, the yes/no row stays active. MoreGame reuses the same share panel with that
        // row hidden.
        Assert.True(Get<ShareView>("Share").objYesNo.activeSelf);
        Assert.Contains("Share: shown\nShare.objYesNo: hidden\n", Click("Menu MoreGame"));
    }

    [Fact]
    public void MenuRequestsReachThePlatform()
    {
        // All eight clicks print into one string, so the checks below use Contains and do not
        // check order.
        var printed = Click("Menu Set", "Menu Rate", "Menu Share", "Menu Rank", "Menu Level", "Menu FreeCoins",
            "Menu Game1", "Menu Game2");
        Assert.True(scene.objects["Set"].activeSelf);
        Assert.Contains("GameManager: RateGame\n", printed);
        Assert.Contains("GameManager: ShareOther\n", printed);
        Assert.Contains("GameManager: ShowLeaderboards 1 1\n", printed);
        Assert.Contains("GameManager: ShowAchievements 1\n", printed);
        Assert.Contains("GameManager: GetFreeCoins\n", printed);
        Assert.Contains("GameManager: OpenDownload com.drift.racing.car.drift.vas\n", printed);
        Assert.Contains("GameManager: OpenDownload com.high.speed.endless.racing.vas\n", printed);
        Assert.True(GameMgr.Instance.isGetCoins);
    }

    [Fact]
    public void ShareOpensTheTwoGamesAndRefusesOtherEvents()
    {
        var printed = Click("Share Game1", "Share Game2");
        Assert.Contains("GameManager: OpenDownload com.drift.racing.car.drift.vas\n", printed);
        Assert.Contains("GameManager: OpenDownload com.high.speed.endless.racing.vas\n", printed);
        // Equal proves that an unsupported event on the share panel prints only the exception's
        // type and message.
        Assert.Equal("ArgumentOutOfRangeException: Specified argument was out of the range of valid values.\n",
            Click("Share Rate"));
    }

    [Fact]
    public void PromotionShowsThreeTimesAndOpensThreeGames()
    {
        // Four ShowPanel clicks print only three "shown" lines, because the fourth request shows
        // nothing.
        Assert.Equal("Popularize: shown\nPopularize: shown\nPopularize: shown\n",
            Click("Popularize ShowPanel", "Popularize ShowPanel", "Popularize ShowPanel", "Popularize ShowPanel"));
        // Indexes 0 to 2 each open a different download. Index 3 prints nothing, so the output has
        // three lines.
        Assert.Equal("GameManager: OpenDownload com.drift.racing.car.drift.vas\n"
            + "GameManager: OpenDownload com.high.speed.endless.racing.vas\n"
            + "GameManager: OpenDownload com.real.off.road.racing.vas\n",
            Click("Popularize Game3 0", "Popularize Game3 1", "Popularize Game3 2", "Popularize Game3 3"));
    }
}
