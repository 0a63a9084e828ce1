using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void StartShowsTheMenuInHomeState()
    {
        Assert.EndsWith("Menu: shown\nGameManager: GameStart\n", Click());
        Assert.Equal(GameState.HOME, GameMgr.Instance.GameState);
        Assert.False(scene.objects["Cars"].activeSelf);
        Click("Menu Next");
        Assert.True(scene.objects["Cars"].activeSelf);
    }

    [Fact]
    public void WithoutMenuBackTheMenuGivesWayToTheCarScreen()
    {
        GameMgr.Instance.menuBack = false;
        Click("Menu ShowPanel");
        Assert.True(scene.objects["Cars"].activeSelf);
    }
}
