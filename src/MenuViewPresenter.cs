/// <summary>
/// Runs the main menu. InitPanel sets the game state to HOME and shows the panel. Execute sends
/// each menu button to another presenter or to a GameManager call, then plays the click sound.
/// </summary>
public class MenuViewPresenter : ViewPresenterMono<MenuViewPresenter, MenuView>
{
    protected override void InitPanel()
    {
        base.InitPanel();
        GameMgr.Instance.GameState = GameState.HOME;
        ShowPanel();
    }

    public override void ShowPanel()
    {
        // When menuBack is false, the menu is skipped and the car panel opens instead.
        // GameManager.GameStart runs in both cases.
        if (GameMgr.Instance.menuBack)
        {
            base.ShowPanel();
        }
        else
        {
            CarsViewPresenter.Instance.ShowPanel();
        }

        GameManager.GameStart();
    }

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Exit:
                // The share panel's ShowPanel is handed to ExitGame as a callback rather than
                // called here.
                GameManager.ExitGame(ShareViewPresenter.Instance.ShowPanel);
                break;
            case ViewEvent.MoreGame:
                ShareViewPresenter.Instance.ShowPanelAndMore();
                break;
            case ViewEvent.Next:
                CarsViewPresenter.Instance.ShowPanel();
                break;
            case ViewEvent.Rate:
                GameManager.RateGame();
                break;
            case ViewEvent.Share:
                GameManager.ShareOther();
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.MapLevel, 1);
                break;
            case ViewEvent.Level:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.MapLevel);
                break;
            case ViewEvent.Set:
                SetViewPresenter.Instance.ShowSetting();
                break;
            case ViewEvent.FreeCoins:
                GameMgr.Instance.isGetCoins = true;
                GameManager.GetFreeCoint();
                break;
            case ViewEvent.Game1:
                // Game1 and Game2 each open a fixed store identifier through
                // GameManager.OpenDownload.
                GameManager.OpenDownload("com.drift.racing.car.drift.vas");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.high.speed.endless.racing.vas");
                break;
        }
        SoundManager.Instance.PlayAudio(MusicName.click);
    }
}
