using UnityEngine;

/// <summary>
/// Base of every presenter: Instance is set in Awake, the panel hides itself at Start, and every event
/// that the view V on the same object sends reaches Execute.
/// </summary>
public class ViewPresenterMono<P, V> : MonoBehaviour where P : ViewPresenterMono<P, V> where V : ViewMono
{
    public static P Instance;
    protected V ViewComponent;

    void Awake()
    {
        Instance = (P) this;
        ViewComponent = GetComponent<V>();
        ViewComponent.OnViewEvent += Execute;
    }

    void Start()
    {
        InitPanel();
    }

    protected virtual void InitPanel()
    {
        HidePanel();
    }

    public virtual void ShowPanel()
    {
        ViewComponent.gameObject.SetActive(true);
    }

    public virtual void HidePanel()
    {
        ViewComponent.gameObject.SetActive(false);
    }

    protected virtual void Execute(ViewEvent ve, object o)
    {
    }
}
