/// <summary>
/// Shows a panel of links to other games and limits how often it opens. ShowPanel counts its calls
/// in GameMgr.Instance.tgcount, and Execute maps the int index of the Game3 event to a fixed store
/// identifier.
/// </summary>
public class PopularizeViewPresenter : ViewPresenterMono<PopularizeViewPresenter, PopularizeView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Game3:
                OpenDownLoad((int) o);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Indexes 0 to 2 each open one identifier, and any other value does nothing.
    /// </summary>
    private void OpenDownLoad(int index)
    {
        switch (index)
        {
            case 0:
                GameManager.OpenDownload("com.drift.racing.car.drift.vas");
                break;
            case 1:
                GameManager.OpenDownload("com.high.speed.endless.racing.vas");
                break;
            case 2:
                GameManager.OpenDownload("com.real.off.road.racing.vas");
                break;
        }
    }

    /// <summary>
    /// tgcount rises on every call, even refused ones. Once it passes 3 the panel stays hidden, so
    /// starting from 0 only the first three calls show it.
    /// </summary>
    public override void ShowPanel()
    {
        GameMgr.Instance.tgcount++;
        if (GameMgr.Instance.tgcount > 3)
        {
            return;
        }
        base.ShowPanel();
    }
}
