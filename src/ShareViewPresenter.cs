/*
 * Runs the share panel. ShowPanelAndMore opens it without its yes/no choice, and Execute opens one
 * of two fixed store identifiers.
 */
using System;

public class ShareViewPresenter : ViewPresenterMono<ShareViewPresenter, ShareView>
{
    ShareView shareView;
    protected override void InitPanel()
    {
        base.InitPanel();
        // shareView is set only here, so ShowPanelAndMore needs InitPanel to have run first.
        shareView = ViewComponent;
        
    }

    public void ShowPanelAndMore()
    {
        ShowPanel();
        shareView.HideYesNo();
    }

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.drift.racing.car.drift.vas");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.high.speed.endless.racing.vas");
                break;
            // Any other event throws, so the click sound plays only after Game1 or Game2.
            default:
                throw new ArgumentOutOfRangeException();
        }
        SoundManager.Instance.PlayAudio(MusicName.click);
    }
}
