using UnityEngine;

/// <summary>
/// The share panel, also the exit question: its Yes button quits and its No button closes the panel.
/// </summary>
public class ShareView : ViewMono
{
    public GameObject objYesNo;

    public void HideYesNo()
    {
        objYesNo.SetActive(false);
    }

    public void Yes()
    {
        Application.Quit();
    }

    public void No()
    {
        gameObject.SetActive(false);
    }
}
