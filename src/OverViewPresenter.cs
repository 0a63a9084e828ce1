/*
 * Runs the end-of-race panel. Show freezes the race: it turns off the countdown and the car audio
 * and calls GamePause(false). Restart turns both back on before restarting. Next and Restart both
 * go through an interstitial ad call whose callback does the loading, while the other buttons go
 * to GameManager.
 */
using UnityEngine.SceneManagement;

public class OverViewPresenter : ViewPresenterMono<OverViewPresenter, OverView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Next:
                // The next track is loaded only from the ad call's callback, through LoadNextMap.
                Ads.ads.showAdMobInterstitialOnly(LoadNextMap);
                break;
            case ViewEvent.Restart:
                // The countdown and car audio are re-enabled before the ad call. The restart and
                // the loader run only in its callback, which reloads the active scene by name.
                GameMgr.Instance.lineCarControl.lineCarAudio.source.enabled = true;
                GamePlay.Instance.countDown.enabled = true;
                Ads.ads.showAdMobInterstitialOnly(() =>
                {
                    GameMgr.Instance.ReStartGame();
                    ViewComponent.load.SetActive(true);
                    ViewComponent.load.GetComponent<LoadIng>().SetLoadName(SceneManager.GetActiveScene().name);
                });
                break;
            case ViewEvent.FreeCoins:
                GameMgr.Instance.isGetCoins = true;
                GameManager.GetFreeCoint();
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.MapLevel, 1);
                break;
            case ViewEvent.Achievement:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.MapLevel);
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.drift.racing.car.drift.vas");
                break;
            case ViewEvent.Rate:
                GameManager.RateGame();
                break;
            case ViewEvent.Share:
                GameManager.ShareOther();
                break;
        }
    }

    public void UpdateOverInfo(OverArgs oa)
    {
        ViewComponent.UpdateOverInfo(oa);
    }

    /// <summary>
    /// isTimeOver defaults to false and is passed to the view together with isWin.
    /// </summary>
    public void Show(bool isWin, bool isTimeOver = false)
    {
        // The rate prompt is turned on only while RateNum is below 2, and RateNum rises by one
        // each time it is turned on. Once two activations have happened, from this method or from
        // ShowPanel, the prompt is no longer turned on here.
        if (SetManager.Instance.RateNum < 2)
        {
            ViewComponent.imgRate.gameObject.SetActive(true);
            SetManager.Instance.RateNum++;
        }
        ViewComponent.Show(isWin, isTimeOver);
        GamePlay.Instance.countDown.enabled = false;
        GameMgr.Instance.lineCarControl.lineCarAudio.source.enabled = false;
        GameMgr.Instance.GamePause(false);
    }

    public override void ShowPanel()
    {
        base.ShowPanel();
        if (SetManager.Instance.RateNum < 2)
        {
            ViewComponent.imgRate.gameObject.SetActive(true);
            SetManager.Instance.RateNum++;
        }
    }

    /// <summary>
    /// Treats currentMap.Id as the map's index in mapList. With 5 maps, Id 3 loads mapList[4] as
    /// "Play" plus its sceneId. Id 4 is the last map, so the loader is given "0" instead.
    /// </summary>
    private void LoadNextMap()
    {
        if (MapManager.Instance.currentMap.Id < MapManager.Instance.mapList.Count - 1)
        {
            MapManager.Instance.currentMap = MapManager.Instance.mapList[MapManager.Instance.currentMap.Id + 1];
            ViewComponent.load.SetActive(true);
            ViewComponent.load.GetComponent<LoadIng>()
                .SetLoadName("Play" + MapManager.Instance.currentMap.sceneId);
        }
        else
        {
            ViewComponent.load.SetActive(true);
            ViewComponent.load.GetComponent<LoadIng>()
                .SetLoadName("0");
        }
    }
}
