using System;
using UnityEngine;

/// <summary>
/// Base of every view: its buttons send (event, payload) to the presenter on the same object.
/// </summary>
public class ViewMono : MonoBehaviour
{
    public event Action<ViewEvent, object> OnViewEvent;

    public void Send(ViewEvent ve, object o = null)
    {
        OnViewEvent(ve, o);
    }
}
