/*
 * Writes the track-selection screen's texts and lock icons from values passed in, and keeps no
 * state of its own. Every lock text goes through ShowLock, so a locked option reads "Locked, level
 * N" with its unlock level and an open one reads "Open".
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// View of the track-selection screen: each method shows what the presenter hands it.
/// </summary>
public class MapView : ViewMono
{
    public Text txtPlayerCoin, txtPlayerTickets, txtPlayerLevel, txtCarName, txtMap, txtMode, txtBestScore, txtScene;
    public Text[] txtWays = new Text[2], txtWeathers = new Text[3];
    public Image imgMaps, imgMapInfo, imgSelectModePanel, imgSelectScenePanel, imgcar;
    public Image[] selectMapImgs = new Image[6], imgLockeds = new Image[6];
    public Button btnNext, btnPlay;
    public Sprite currentMap;
    public GameObject load;

    public void ShowPlayerLevel(int level, int exp, int needExp)
    {
        // For example, level 1 with 0 of 100 experience gives "Lv 1 0/100".
        txtPlayerLevel.text = "Lv " + level + " " + exp + "/" + needExp;
    }

    public void ShowSelectByCar(string carName)
    {
        txtCarName.text = carName;
    }

    public void ShowMap(Map map)
    {
        // For example, locked map 4 reads "Map 4 locked" and open map 1 reads "Map 1".
        txtMap.text = "Map " + map.Id + (map.Locked ? " locked" : "");
    }

    public void ShowSelectByMode(bool oneLocked, bool twoLocked, float bestScore, int oneLevel, int twoLevel, Map map)
    {
        ShowLock(txtWays[0], oneLocked, oneLevel);
        ShowLock(txtWays[1], twoLocked, twoLevel);
        txtBestScore.text = bestScore.ToString();
        // The enum names print as declared, for example "ENDLESS Two".
        txtMode.text = map.gameMode + " " + map.gameWay;
    }

    /// <summary>
    /// Weather 0, 1 and 2 are day, dusk and night.
    /// </summary>
    public void ShowSelectByScene(int sceneId, bool dayLocked, bool duskLocked, bool nightLocked, int dayLevel,
        int duskLevel, int nightLevel, int weather)
    {
        ShowLock(txtWeathers[0], dayLocked, dayLevel);
        ShowLock(txtWeathers[1], duskLocked, duskLevel);
        ShowLock(txtWeathers[2], nightLocked, nightLevel);
        txtScene.text = "Scene " + sceneId + " weather " + weather;
    }

    public void UpdateShowImgLocked(int i, bool locked)
    {
        // i runs from 0 to 5, one slot per career map; the icon is visible while that map is
        // locked.
        imgLockeds[i].gameObject.SetActive(locked);
    }

    static void ShowLock(Text txt, bool locked, int level)
    {
        txt.text = locked ? "Locked, level " + level : "Open";
    }
}
