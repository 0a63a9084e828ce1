/// <summary>
/// View of the popularize panel, adding nothing to ViewMono's event sending.
/// </summary>
public class PopularizeView : ViewMono
{
}
