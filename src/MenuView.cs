/// <summary>
/// View of the menu panel, adding nothing to ViewMono's event sending.
/// </summary>
public class MenuView : ViewMono
{
}
