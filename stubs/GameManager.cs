// Stand-in for the publisher's platform bridge (ads before loading, store pages, rating, sharing,
// leaderboards, achievements, rewarded video, exit hook). Every request prints; LoadGame, ExitGame and
// ExitMenu call back at once. No rewarded video is ever watched here, so no coins come of it.
using System;

public static class GameManager
{
    static void Print(string request)
    {
        Console.WriteLine("GameManager: " + request);
    }

    static void CallBack(string request, Action done)
    {
        Print(request);
        done();
    }

    public static void LoadGame(Action loaded) => CallBack("LoadGame", loaded);
    public static void ExitGame(Action exit) => CallBack("ExitGame", exit);
    public static void ExitMenu(Action exit) => CallBack("ExitMenu", exit);
    public static void GameStart() => Print("GameStart");
    public static void RateGame() => Print("RateGame");
    public static void ShareOther() => Print("ShareOther");
    public static void OpenDownload(string packageId) => Print("OpenDownload " + packageId);
    public static void ShowLeaderboardsRequested(int score, int board) => Print("ShowLeaderboards " + score + " " + board);
    public static void ShowAchievementsRequested(int level) => Print("ShowAchievements " + level);
    public static void GetFreeCoint() => Print("GetFreeCoins");
}
