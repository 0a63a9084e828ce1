/// <summary>
/// View of the settings panel, adding nothing to ViewMono's event sending.
/// </summary>
public class SetView : ViewMono
{
}
