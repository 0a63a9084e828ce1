/*
 * View of the tip panel; TipViewPresenter writes its message into txtMessage.
 */
using UnityEngine.UI;

public class TipView : ViewMono
{
    public Text txtMessage;
}
