using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example's scene afresh and clicks as a player types them; started holds what
/// the start printed, and Click what was printed since the last Click.
/// </summary>
public abstract class SceneTest
{
    readonly StringWriter output = new StringWriter();
    protected readonly GameScene scene;
    protected readonly string started;

    protected SceneTest()
    {
        Console.SetOut(output);
        scene = new GameScene();
        started = Click();
    }

    protected string Click(params string[] lines)
    {
        foreach (var line in lines)
        {
            scene.Click(line);
        }
        var printed = output.ToString();
        output.GetStringBuilder().Clear();
        return printed;
    }

    protected T Get<T>(string name)
    {
        return scene.objects[name].GetComponent<T>();
    }
}
