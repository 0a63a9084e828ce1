/*
 * Drives the map-selection screen. Button events from MapView become changes on
 * MapManager.Instance.currentMap (the track, mode, way, scene or weather), and then the matching
 * panel is redrawn. Lock flags and best scores are read from PlayerManager.Instance.player, and
 * unlock levels from GameData, and all of these are handed to the view. The flow starts with mode
 * selection. Next then opens either the career map list or the scene and time-of-day panel, and
 * LoadScene starts the race. UnLockedMap spends coins to clear one lock flag on the player,
 * selects the freed option and redraws that same panel.
 */
using UnityEngine;

public class MapViewPresenter : ViewPresenterMono<MapViewPresenter, MapView>
{
    /// <summary>
    /// Each time the panel opens, the coin, ticket and level readouts are refilled from the current
    /// player, so values that changed while the panel was hidden appear here.
    /// </summary>
    public override void ShowPanel()
    {
        base.ShowPanel();
        ViewComponent.txtPlayerCoin.text = PlayerManager.Instance.player.Coins.ToString();
        ViewComponent.txtPlayerTickets.text = PlayerManager.Instance.player.Tickets.ToString();
        ViewComponent.ShowPlayerLevel(PlayerManager.Instance.player.CurLevel, PlayerManager.Instance.player.CurrentExp,
            PlayerManager.Instance.player.needExp);
    }

    /// <summary>
    /// Handles every MapView button. The object argument is unboxed as an int for Back, the
    /// Selected events and UnLocked, so those senders must pass an int. Whatever the event, the
    /// click sound plays after the switch.
    /// </summary>
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.LoadScene:
                // The loader is turned on inside the callback handed to GameManager.LoadGame. It
                // is given "Play" plus the current sceneId, so sceneId 2 yields "Play2".
                GameManager.LoadGame(() =>
                {
                    ViewComponent.load.SetActive(true);
                    ViewComponent.load.GetComponent<LoadIng>()
                        .SetLoadName("Play" + MapManager.Instance.currentMap.sceneId);
                });
                break;
            case ViewEvent.Back:
                // A value of 0 leaves this screen for the car panel. Any other value stays here
                // and redraws the car name and the mode selection, which puts the flow back at its
                // first step.
                if ((int) o == 0)
                {
                    HidePanel();
                    CarsViewPresenter.Instance.ShowPanel();
                }
                else
                {
                    ShowSelectByCar();
                    ShowSelectByMode();
                }
                break;
            case ViewEvent.SelectedMap:
                SelectedMap((int) o);
                break;
            case ViewEvent.SelectedMode:
                // The int is cast straight to Map.GameMode. ShowSelectByMode then checks the way
                // locks for that mode and may replace currentMap with Temp.
                MapManager.Instance.currentMap.gameMode = (Map.GameMode) (int) o;
                ShowSelectByMode();
                break;
            case ViewEvent.SelectedWay:
                MapManager.Instance.currentMap.gameWay = (Map.GameWay) (int) o;
                ShowSelectByMode();
                break;
            case ViewEvent.SelectedScene:
                // Scene and weather changes both redraw through ShowSelectByScene, which only
                // handles sceneId 0 to 3.
                MapManager.Instance.currentMap.sceneId = (int) o;
                ShowSelectByScene();
                break;
            case ViewEvent.SelectedWeather:
                MapManager.Instance.currentMap.weather = (int) o;
                ShowSelectByScene();
                break;
            case ViewEvent.UnLocked:
                UnLockedMap((int) o);
                break;
            case ViewEvent.Next:
                // Career mode shows the map list. Every other mode shows the scene and
                // time-of-day panel instead.
                if (MapManager.Instance.currentMap.gameMode == Map.GameMode.CAREER)
                {
                    ViewComponent.imgMaps.gameObject.SetActive(true);
                    ViewComponent.imgMapInfo.gameObject.SetActive(true);
                    ViewComponent.imgSelectModePanel.gameObject.SetActive(false);
                    ViewComponent.imgSelectScenePanel.gameObject.SetActive(false);
                    ShowCareerMap();
                }
                else
                {
                    ViewComponent.imgMaps.gameObject.SetActive(false);
                    ViewComponent.imgMapInfo.gameObject.SetActive(false);
                    ViewComponent.imgSelectModePanel.gameObject.SetActive(false);
                    ViewComponent.imgSelectScenePanel.gameObject.SetActive(true);
                    ShowSelectByScene();
                }

                // Both branches end on the same step: Next hides itself and the Play button
                // appears.
                ViewComponent.btnNext.gameObject.SetActive(false);
                ViewComponent.btnPlay.gameObject.SetActive(true);
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.MapLevel, 1);
                break;
            case ViewEvent.Level:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.MapLevel);
                break;
            case ViewEvent.FreeCoins:
                // isGetCoins is set on GameMgr before the free-coin request is made.
                GameMgr.Instance.isGetCoins = true;
                GameManager.GetFreeCoint();
                break;
        }
        SoundManager.Instance.PlayAudio(MusicName.click);
    }

    /// <summary>
    /// Makes mapList[i] the current map and enables Play only when that map's Locked is false. It
    /// then shows the map's details.
    /// </summary>
    void SelectedMap(int i)
    {
        MapManager.Instance.currentMap = MapManager.Instance.mapList[i];
        if (MapManager.Instance.mapList[i].Locked)
        {
            ViewComponent.btnPlay.interactable = false;
        }
        else
        {
            ViewComponent.btnPlay.interactable = true;
        }

        ViewComponent.ShowMap(MapManager.Instance.currentMap);
    }

    /// <summary>
    /// Only the current car's name is passed, taken from CarManager.Instance.currentCar.
    /// </summary>
    public void ShowSelectByCar()
    {
        ViewComponent.ShowSelectByCar(CarManager.Instance.currentCar.name);
    }

    /// <summary>
    /// Redraws the mode panel for the current mode. It passes both way-lock flags, the best score
    /// of the selected way and the unlock levels from GameData.
    /// </summary>
    public void ShowSelectByMode()
    {
        // Mode selection works on MapManager.Instance.Temp. If currentMap is any other map, such
        // as one taken from mapList by SelectedMap, Temp becomes current and its mode is forced to
        // CAREER. A mode written onto that other map is not carried over.
        if (MapManager.Instance.currentMap != MapManager.Instance.Temp)
        {
            MapManager.Instance.currentMap = MapManager.Instance.Temp;
            MapManager.Instance.currentMap.gameMode = Map.GameMode.CAREER;
        }

        // bestScore stays 0 for CAREER and FREE, and for a way of No. Only the One and Two
        // branches of ENDLESS and TIME assign it.
        float bestScore = 0;
        switch (MapManager.Instance.currentMap.gameMode)
        {
            case Map.GameMode.CAREER:
                ViewComponent.ShowSelectByMode(false, false, 0, 0, 0, MapManager.Instance.currentMap);
                break;
            case Map.GameMode.ENDLESS:
                // If the selected way's lock flag is still set, the way falls back to GameWay.No,
                // yet that way's best score is still read. Example: ENDLESS with way Two and
                // EndlessTwoWayLocked true gives gameWay No and bestScore EndLessTwoScore.
                if (MapManager.Instance.currentMap.gameWay == Map.GameWay.One)
                {
                    if (PlayerManager.Instance.player.EndlessOneWayLocked)
                    {
                        MapManager.Instance.currentMap.gameWay = Map.GameWay.No;
                    }

                    bestScore = PlayerManager.Instance.player.EndLessOneScore;
                }
                else if (MapManager.Instance.currentMap.gameWay == Map.GameWay.Two)
                {
                    if (PlayerManager.Instance.player.EndlessTwoWayLocked)
                    {
                        MapManager.Instance.currentMap.gameWay = Map.GameWay.No;
                    }

                    bestScore = PlayerManager.Instance.player.EndLessTwoScore;
                }

                // Both lock flags and both unlock levels go to the view, whichever way is
                // selected.
                ViewComponent.ShowSelectByMode(PlayerManager.Instance.player.EndlessOneWayLocked,
                    PlayerManager.Instance.player.EndlessTwoWayLocked, bestScore, GameData.endlessOneWayLockedLevel,
                    GameData.endlessTwoWayLockedLevel, MapManager.Instance.currentMap);
                break;
            case Map.GameMode.TIME:
                if (MapManager.Instance.currentMap.gameWay == Map.GameWay.One)
                {
                    if (PlayerManager.Instance.player.TimeOneWayLocked)
                    {
                        MapManager.Instance.currentMap.gameWay = Map.GameWay.No;
                    }
                    bestScore = PlayerManager.Instance.player.TimeOneScore;
                }
                else if (MapManager.Instance.currentMap.gameWay == Map.GameWay.Two)
                {
                    if (PlayerManager.Instance.player.TimeTwoWayLocked)
                    {
                        MapManager.Instance.currentMap.gameWay = Map.GameWay.No;
                    }
                    bestScore = PlayerManager.Instance.player.TimeTwoScore;
                }
                ViewComponent.ShowSelectByMode(PlayerManager.Instance.player.TimeOneWayLocked, PlayerManager.Instance.player.TimeTwoWayLocked, bestScore, GameData.timeOneWayLockedLevel, GameData.timeTwoWayLockedLevel, MapManager.Instance.currentMap);
                break;
            // FREE keeps no best score, so 0 is passed. The lock fallback works the same as in the
            // other modes.
            case Map.GameMode.FREE:
                if (MapManager.Instance.currentMap.gameWay == Map.GameWay.One)
                {
                    if (PlayerManager.Instance.player.FreeOneWayLocked)
                    {
                        MapManager.Instance.currentMap.gameWay = Map.GameWay.No;
                    }
                }
                else if (MapManager.Instance.currentMap.gameWay == Map.GameWay.Two)
                {
                    if (PlayerManager.Instance.player.FreeTwoWayLocked)
                    {
                        MapManager.Instance.currentMap.gameWay = Map.GameWay.No;
                    }
                    
                }
                ViewComponent.ShowSelectByMode(PlayerManager.Instance.player.FreeOneWayLocked, PlayerManager.Instance.player.FreeTwoWayLocked, 0, GameData.freeOneWayLockedLevel, GameData.freeTwoWayLockedLevel, MapManager.Instance.currentMap);
                break;
        }
    }

    /// <summary>
    /// Picks the scene's three time-of-day lock flags and unlock levels by sceneId and passes them
    /// along with the current weather. UnLockedMap pairs weather 0, 1 and 2 with the Day, Dusk and
    /// Night flags.
    /// </summary>
    public void ShowSelectByScene()
    {
        // A sceneId outside 0 to 3 matches no case, so the panel is left as it was.
        switch (MapManager.Instance.currentMap.sceneId)
        {
            case 0:
                ViewComponent.ShowSelectByScene(0, PlayerManager.Instance.player.Scene0DayLocked,
                    PlayerManager.Instance.player.Scene0DuskLocked, PlayerManager.Instance.player.Scene0NightLocked,
                    GameData.scene0dayLockedLevel, GameData.scene0duskLockedLevel, GameData.scene0nightLockedLevel,
                    MapManager.Instance.currentMap.weather);
                break;
            case 1:
                ViewComponent.ShowSelectByScene(1, PlayerManager.Instance.player.Scene1DayLocked,
                    PlayerManager.Instance.player.Scene1DuskLocked, PlayerManager.Instance.player.Scene1NightLocked,
                    GameData.scene1dayLockedLevel, GameData.scene1duskLockedLevel, GameData.scene1nightLockedLevel,
                    MapManager.Instance.currentMap.weather);
                break;
            case 2:
                ViewComponent.ShowSelectByScene(2, PlayerManager.Instance.player.Scene2DayLocked,
                    PlayerManager.Instance.player.Scene2DuskLocked, PlayerManager.Instance.player.Scene2NightLocked,
                    GameData.scene2dayLockedLevel, GameData.scene2duskLockedLevel, GameData.scene2nightLockedLevel,
                    MapManager.Instance.currentMap.weather);
                break;
            case 3:
                ViewComponent.ShowSelectByScene(3, PlayerManager.Instance.player.Scene3DayLocked,
                    PlayerManager.Instance.player.Scene3DuskLocked, PlayerManager.Instance.player.Scene3NightLocked,
                    GameData.scene3dayLockedLevel, GameData.scene3duskLockedLevel, GameData.scene3nightLockedLevel,
                    MapManager.Instance.currentMap.weather);
                break;
        }
    }

    /// <summary>
    /// Marks each map's lock image and selects the last unlocked map in list order. Example: Locked
    /// values false, false, true, false give j = 3. If every map is locked, j stays 0 and map 0 is
    /// selected.
    /// </summary>
    public void ShowCareerMap()
    {
        int j = 0;
        for (int i = 0; i < MapManager.Instance.mapList.Count; i++)
        {
            ViewComponent.UpdateShowImgLocked(i, MapManager.Instance.mapList[i].Locked);
            if (!MapManager.Instance.mapList[i].Locked)
            {
                j = i;
            }
        }
        // Reading mapList[j] here needs mapList to hold at least one map.
        MapManager.Instance.currentMap = MapManager.Instance.mapList[j];
        ViewComponent.ShowMap(MapManager.Instance.currentMap);
        // The car marker is moved onto the chosen map's image, and that image gets the currentMap
        // sprite. selectMapImgs must have an entry at index j.
        ViewComponent.imgcar.transform.position = ViewComponent.selectMapImgs[j].transform.position;
        ViewComponent.selectMapImgs[j].sprite = ViewComponent.currentMap;
    }

    /// <summary>
    /// UpdateCoins and UpdateTickets each refresh only their own text from the player. UnLockedMap
    /// calls UpdateCoins right after a paid unlock.
    /// </summary>
    public void UpdateCoins()
    {
        ViewComponent.txtPlayerCoin.text = PlayerManager.Instance.player.Coins.ToString();
    }

    public void UpdateTickets()
    {
        ViewComponent.txtPlayerTickets.text = PlayerManager.Instance.player.Tickets.ToString();
    }

    /// <summary>
    /// lockedid 0 and 1 unlock way One or Two for the current mode. 2, 3 and 4 unlock day, dusk or
    /// night for the current scene.
    /// </summary>
    public void UnLockedMap(int lockedid)
    {
        // Each unlock costs 5000 coins. When GetCoins reports false, a tip is shown and the method
        // returns before any lock flag changes.
        if (!PlayerManager.Instance.GetCoins(5000))
        {
            TipViewPresenter.Instance.UpdateTipMessage("NOT Enough Coins");
            return;
        }
        UpdateCoins();
        switch (lockedid)
        {
            // After the flag is cleared, the freed option is also selected (way One here), so the
            // redraw shows it as the active choice.
            case 0:
                if (MapManager.Instance.currentMap.gameMode == Map.GameMode.ENDLESS)
                {
                    PlayerManager.Instance.player.EndlessOneWayLocked = false;
                }
                else if (MapManager.Instance.currentMap.gameMode == Map.GameMode.TIME)
                {
                    PlayerManager.Instance.player.TimeOneWayLocked = false;
                }
                else if (MapManager.Instance.currentMap.gameMode == Map.GameMode.FREE)
                {
                    PlayerManager.Instance.player.FreeOneWayLocked = false;
                }
                MapManager.Instance.currentMap.gameWay = Map.GameWay.One;
                ShowSelectByMode();
                break;
            case 1:
                if (MapManager.Instance.currentMap.gameMode == Map.GameMode.ENDLESS)
                {
                    PlayerManager.Instance.player.EndlessTwoWayLocked = false;
                }
                else if (MapManager.Instance.currentMap.gameMode == Map.GameMode.TIME)
                {
                    PlayerManager.Instance.player.TimeTwoWayLocked = false;
                }
                else if (MapManager.Instance.currentMap.gameMode == Map.GameMode.FREE)
                {
                    PlayerManager.Instance.player.FreeTwoWayLocked = false;
                }
                MapManager.Instance.currentMap.gameWay = Map.GameWay.Two;
                ShowSelectByMode();
                break;
            // The scene unlocks pick the player flag by currentMap.sceneId, checked one value at a
            // time from 0 to 3.
            case 2:
                if (MapManager.Instance.currentMap.sceneId == 0)
                {
                    PlayerManager.Instance.player.Scene0DayLocked = false;
                }
                else if (MapManager.Instance.currentMap.sceneId == 1)
                {
                    PlayerManager.Instance.player.Scene1DayLocked = false;
                }
                else if (MapManager.Instance.currentMap.sceneId == 2)
                {
                    PlayerManager.Instance.player.Scene2DayLocked = false;
                }
                else if (MapManager.Instance.currentMap.sceneId == 3)
                {
                    PlayerManager.Instance.player.Scene3DayLocked = false;
                }
                // weather 0 goes with the Day flag, 1 with Dusk and 2 with Night, matching the
                // order of flags passed to ShowSelectByScene.
                MapManager.Instance.currentMap.weather = 0;
                ShowSelectByScene();
                break;
            case 3:
                if (MapManager.Instance.currentMap.sceneId == 0)
                {
                    PlayerManager.Instance.player.Scene0DuskLocked = false;
                }
                else if (MapManager.Instance.currentMap.sceneId == 1)
                {
                    PlayerManager.Instance.player.Scene1DuskLocked = false;
                }
                else if (MapManager.Instance.currentMap.sceneId == 2)
                {
                    PlayerManager.Instance.player.Scene2DuskLocked = false;
                }
                else if (MapManager.Instance.currentMap.sceneId == 3)
                {
                    PlayerManager.Instance.player.Scene3DuskLocked = false;
                }
                MapManager.Instance.currentMap.weather = 1;
                ShowSelectByScene();
                break;
            case 4:
                if (MapManager.Instance.currentMap.sceneId == 0)
                {
                    PlayerManager.Instance.player.Scene0NightLocked = false;
                }
                else if (MapManager.Instance.currentMap.sceneId == 1)
                {
                    PlayerManager.Instance.player.Scene1NightLocked = false;
                }
                else if (MapManager.Instance.currentMap.sceneId == 2)
                {
                    PlayerManager.Instance.player.Scene2NightLocked = false;
                }
                else if (MapManager.Instance.currentMap.sceneId == 3)
                {
                    PlayerManager.Instance.player.Scene3NightLocked = false;
                }
                MapManager.Instance.currentMap.weather = 2;
                ShowSelectByScene();
                break;
        }
        TipViewPresenter.Instance.UpdateTipMessage("Unlocked Succeed");
    }
}
