using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The one scene: the menu scene's panels and the race scene's, each a GameObject named after it with
/// its view and presenter, and the race objects. Building it starts a fresh game and starts the scene.
/// </summary>
public class GameScene
{
    public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

    public GameScene()
    {
        PlayerManager.Instance = new PlayerManager();
        MapManager.Instance = new MapManager();
        SetManager.Instance = new SetManager();
        CarManager.Instance = new CarManager();
        Add("GameMgr", typeof(GameMgr));
        Add("GamePlay", typeof(GamePlay));
        Add("InputSystem", typeof(InputSystem));
        Add("SoundManager", typeof(SoundManager));
        Add("Cars", typeof(CarsView), typeof(CarsViewPresenter));
        Add("Map", typeof(MapView), typeof(MapViewPresenter));
        Add("Set", typeof(SetView), typeof(SetViewPresenter));
        Add("Tip", typeof(TipView), typeof(TipViewPresenter));
        Add("Share", typeof(ShareView), typeof(ShareViewPresenter));
        Add("Popularize", typeof(PopularizeView), typeof(PopularizeViewPresenter));
        Add("Game", typeof(GameView), typeof(GameViewPresenter));
        Add("Pause", typeof(PauseView), typeof(PauseViewPresenter));
        Add("Over", typeof(OverView), typeof(OverViewPresenter));
        Add("Menu", typeof(MenuView), typeof(MenuViewPresenter));
        var map = objects["Map"].GetComponent<MapView>();
        var over = objects["Over"].GetComponent<OverView>();
        for (int i = 0; i < map.selectMapImgs.Length; i++)
        {
            map.selectMapImgs[i].transform.position = new Vector3(i, 0, 0);
        }
        foreach (var load in new[] { map.load, over.load, objects["Pause"].GetComponent<PauseView>().load })
        {
            load.AddComponent<LoadIng>();
            load.SetActive(false);
        }
        over.imgRate.gameObject.SetActive(false);
        MonoBehaviour.StartAll();
    }

    void Add(string name, params Type[] components)
    {
        objects[name] = new GameObject(name);
        foreach (var component in components)
        {
            objects[name].AddComponent(component);
        }
    }

    /// <summary>
    /// "Panel ViewEvent [int]" is the panel's view sending that event; "Panel Method [args]" calls that
    /// public method of the panel's presenter or view. An exception is printed, as the engine logs it.
    /// </summary>
    public void Click(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            var target = objects[words[0]];
            if (Enum.TryParse(words[1], out ViewEvent ve))
            {
                target.GetComponent<ViewMono>().Send(ve, words.Length > 2 ? int.Parse(words[2]) : null);
                return;
            }
            var (component, method) = target.GetComponents<MonoBehaviour>().Reverse()
                .SelectMany(c => c.GetType().GetMethods().Where(m => m.Name == words[1]).Select(m => (c, m))).First();
            method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, Args(method.GetParameters(), words.Skip(2).ToArray()), null);
        }
        catch (Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }

    /// <summary>
    /// Converts the words to the parameters; a lone class parameter is built from them by its constructor.
    /// </summary>
    static object[] Args(ParameterInfo[] parameters, string[] words)
    {
        if (parameters.Length == 1 && parameters[0].ParameterType.IsClass && parameters[0].ParameterType != typeof(string))
        {
            var constructor = parameters[0].ParameterType.GetConstructors()[0];
            return new[] { constructor.Invoke(Args(constructor.GetParameters(), words)) };
        }
        return parameters.Select((p, i) => i < words.Length
            ? Convert.ChangeType(words[i], p.ParameterType, CultureInfo.InvariantCulture)
            : p.DefaultValue).ToArray();
    }
}
