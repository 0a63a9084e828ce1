/// <summary>
/// Shows the tip panel first, then writes the message into its text.
/// </summary>
public class TipViewPresenter : ViewPresenterMono<TipViewPresenter, TipView>
{
    public void UpdateTipMessage(string message)
    {
        ShowPanel();
        ViewComponent.txtMessage.text = message;
    }
}
