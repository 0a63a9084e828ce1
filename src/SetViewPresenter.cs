/// <summary>
/// Opening settings only shows the panel, through the base ShowPanel.
/// </summary>
public class SetViewPresenter : ViewPresenterMono<SetViewPresenter, SetView>
{
    public void ShowSetting()
    {
        ShowPanel();
    }
}
