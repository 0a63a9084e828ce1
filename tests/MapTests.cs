/*
 * Drives the track-selection panel with click lines in the form GameScene.Click reads, then checks
 * the printed stub lines and the state left in MapManager, Player and MapView. For example, "Map
 * SelectedWay 2" sends the view event SelectedWay with payload 2, and "Map ShowPanel" calls that
 * presenter method.
 */
using Xunit;

public class MapTests : SceneTest
{
    /// <summary>
    /// Each access reads the static instances anew instead of caching them.
    /// </summary>
    MapManager Maps => MapManager.Instance;
    Player Player => PlayerManager.Instance.player;
    MapView View => Get<MapView>("Map");

    [Fact]
    public void OpeningShowsCoinsTicketsAndLevel()
    {
        var printed = Click("Map ShowPanel");
        // These come from Player's defaults: 10000 coins, no tickets, level 1 with 0 of 100
        // experience.
        Assert.Contains("Map.txtPlayerCoin: 10000\nMap.txtPlayerTickets: 0\nMap.txtPlayerLevel: Lv 1 0/100\n", printed);
    }

    [Fact]
    public void ModeAndUnlockedDirectionLandOnTemp()
    {
        Player.EndlessTwoWayLocked = false;
        Player.EndLessTwoScore = 42;
        var printed = Click("Map Back 1", "Map SelectedMode 1", "Map SelectedWay 2");
        Assert.Same(Maps.Temp, Maps.currentMap);
        // The first direction still shows level 2 because GameData.endlessOneWayLockedLevel is 2;
        // clips[0] is the click sound.
        Assert.EndsWith("Map.txtWays[0]: Locked, level 2\nMap.txtWays[1]: Open\nMap.txtBestScore: 42\n"
            + "Map.txtMode: ENDLESS Two\nSoundManager.source: sound SoundManager.clips[0]\n", printed);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void LockedDirectionFallsBackToNo(int mode)
    {
        // Modes 1 to 3 are ENDLESS, TIME and FREE, and a new player has every direction locked, so
        // neither choice moves gameWay off No.
        Click("Map Back 1", "Map SelectedMode " + mode, "Map SelectedWay 1");
        Assert.Equal(Map.GameWay.No, Maps.Temp.gameWay);
        Click("Map SelectedWay 2");
        Assert.Equal(Map.GameWay.No, Maps.Temp.gameWay);
    }

    [Fact]
    public void SceneAndTimeOfDayAreChosenAndShown()
    {
        var printed = Click("Map SelectedScene 2", "Map SelectedWeather 1");
        Assert.Equal(2, Maps.currentMap.sceneId);
        Assert.Equal(1, Maps.currentMap.weather);
        // Levels 7, 8 and 9 are GameData's scene 2 levels, all locked because a new player has
        // only scene 0 by day.
        Assert.Contains("Map.txtWeathers[0]: Locked, level 7\nMap.txtWeathers[1]: Locked, level 8\n"
            + "Map.txtWeathers[2]: Locked, level 9\nMap.txtScene: Scene 2 weather 1\n", printed);
    }

    [Fact]
    public void NextInCareerChoosesTheHighestUnlockedMap()
    {
        // Maps 0, 1 and 3 are open and 2 stays locked, so Next must skip past the locked 2 and
        // land on 3.
        Maps.mapList[3].Locked = false;
        var printed = Click("Map Back 1", "Map Next");
        Assert.Same(Maps.mapList[3], Maps.currentMap);
        // GameScene put selectMapImgs[3] at (3, 0, 0), so the car image must move there.
        Assert.Equal(View.selectMapImgs[3].transform.position, View.imgcar.transform.position);
        Assert.Contains("Map.imgLockeds[2]: shown\nMap.imgLockeds[3]: hidden\n", printed);
        // "Map.currentMap" is the name the stub gave the view's sprite field, so the chosen map's
        // image takes that sprite.
        Assert.Contains("Map.txtMap: Map 3\nMap.selectMapImgs[3]: sprite Map.currentMap\n", printed);
        Assert.True(View.imgMaps.gameObject.activeSelf);
        Assert.True(View.btnPlay.gameObject.activeSelf);
        Assert.False(View.btnNext.gameObject.activeSelf);
    }

    [Fact]
    public void NextInOtherModesShowsTheScenePanel()
    {
        var printed = Click("Map Back 1", "Map SelectedMode 3", "Map Next");
        // Mode 3 is FREE; Temp keeps sceneId 0 and weather 0 from its defaults.
        Assert.Contains("Map.txtScene: Scene 0 weather 0\n", printed);
        Assert.True(View.imgSelectScenePanel.gameObject.activeSelf);
        Assert.False(View.imgMaps.gameObject.activeSelf);
        Assert.True(View.btnPlay.gameObject.activeSelf);
    }

    [Fact]
    public void ChosenCareerMapBecomesCurrentAndALockedOneDisablesPlay()
    {
        // Maps 0 and 1 start open and 4 starts locked; a locked map still becomes current but Play
        // goes disabled.
        Assert.Contains("Map.btnPlay: enabled\nMap.txtMap: Map 1\n", Click("Map SelectedMap 1"));
        Assert.Same(Maps.mapList[1], Maps.currentMap);
        Assert.Contains("Map.btnPlay: disabled\nMap.txtMap: Map 4 locked\n", Click("Map SelectedMap 4"));
        Assert.Same(Maps.mapList[4], Maps.currentMap);
    }

    [Fact]
    public void UnlockingTakesCoinsAndChoosesTheOption()
    {
        // Each unlock costs 5000 here: 10000 drops to 5000, and the second unlock below drops it
        // to 0. Payload 1 opens the Two direction and payload 4 opens night.
        var printed = Click("Map Back 1", "Map SelectedMode 2", "Map UnLocked 1");
        Assert.Contains("Map.txtPlayerCoin: 5000\n", printed);
        Assert.False(Player.TimeTwoWayLocked);
        Assert.Equal(Map.GameWay.Two, Maps.Temp.gameWay);
        Assert.Contains("Map.txtMode: TIME Two\nTip: shown\nTip.txtMessage: Unlocked Succeed\n", printed);
        Click("Map SelectedScene 3", "Map UnLocked 4");
        Assert.Equal(0, Player.Coins);
        Assert.False(Player.Scene3NightLocked);
        Assert.Equal(2, Maps.Temp.weather);
    }

    [Fact]
    public void UnlockWithTooFewCoinsChangesNothing()
    {
        // This is one coin short of the 5000 an unlock takes, and PlayerManager.GetCoins takes
        // nothing when short.
        Player.Coins = 4999;
        var printed = Click("Map Back 1", "Map SelectedMode 1", "Map UnLocked 0", "Map UnLocked 3");
        Assert.Equal(4999, Player.Coins);
        Assert.True(Player.EndlessOneWayLocked);
        Assert.True(Player.Scene0DuskLocked);
        Assert.Equal(Map.GameWay.No, Maps.Temp.gameWay);
        Assert.Equal(0, Maps.Temp.weather);
        Assert.EndsWith("Tip.txtMessage: NOT Enough Coins\nSoundManager.source: sound SoundManager.clips[0]\n", printed);
    }

    [Fact]
    public void PlayLoadsTheMapsScene()
    {
        var printed = Click("Map SelectedMap 3", "Map LoadScene");
        // The stub's LoadGame calls back at once, so the overlay shows before the "Play3" scene
        // load for map 3.
        Assert.Contains("GameManager: LoadGame\nMap.load: shown\nSceneManager: load Play3\n", printed);
    }

    [Fact]
    public void BackZeroGoesToTheCarScreenElseRedraws()
    {
        // Payload 0 swaps the map panel for the car panel; payload 2 below redraws the panel and
        // puts Temp back as the current map.
        Click("Map ShowPanel", "Map Back 0");
        Assert.False(scene.objects["Map"].activeSelf);
        Assert.True(scene.objects["Cars"].activeSelf);
        Click("Map SelectedMap 1");
        var printed = Click("Map Back 2");
        // "Car 1" is the name of CarManager's starting car.
        Assert.Contains("Map.txtCarName: Car 1\n", printed);
        Assert.Contains("Map.txtMode: CAREER No\n", printed);
        Assert.Same(Maps.Temp, Maps.currentMap);
    }

    [Fact]
    public void RankLevelAndFreeCoinsReachThePlatform()
    {
        var printed = Click("Map Rank", "Map Level", "Map FreeCoins");
        Assert.Contains("GameManager: ShowLeaderboards 1 1\n", printed);
        Assert.Contains("GameManager: ShowAchievements 1\n", printed);
        Assert.Contains("GameManager: GetFreeCoins\n", printed);
        // FreeCoins also sets GameMgr.isGetCoins, although the stubbed platform never pays any
        // coins.
        Assert.True(GameMgr.Instance.isGetCoins);
    }
}
