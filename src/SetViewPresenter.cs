public class SetViewPresenter : ViewPresenterMono<SetViewPresenter, SetView>
{
    public void ShowSeting()
    {
        ShowPanel();
    }
}
