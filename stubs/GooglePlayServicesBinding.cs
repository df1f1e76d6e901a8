// Stand-in for the Google Play Games plug-in (GooglePlayServicesBinding): no sign-in service,
// it keeps the signed-in state, achievement steps and each leaderboard's scores on this machine.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GooglePlayServicesBinding
{
    public static bool SignedIn { get; private set; }
    public static readonly Dictionary<string, int> AchievementSteps = new Dictionary<string, int>();
    public static readonly Dictionary<string, List<long>> Leaderboards = new Dictionary<string, List<long>>();

    public static void signIn()
    {
        SignedIn = true;
        Engine.Say("signed in to Play Games as " + Environment.UserName);
    }

    public static void signOut()
    {
        if (SignedIn) Engine.Say("signed out of Play Games");
        SignedIn = false;
    }

    public static string getPlayerName() => SignedIn ? Environment.UserName : "";

    public static void incrementAchievement(string achievementId, int numSteps)
    {
        AchievementSteps.TryGetValue(achievementId, out int steps);
        AchievementSteps[achievementId] = steps + numSteps;
    }

    /// <summary>
    /// This only prints the stored step counts; the real plug-in opens the Play Games achievements
    /// screen.
    /// </summary>
    public static void displayAllAchievements()
    {
        Engine.Say("achievements:");
        foreach (KeyValuePair<string, int> achievement in AchievementSteps)
            Engine.Say("  " + achievement.Key + ": " + achievement.Value + " steps");
    }

    public static void submitScore(string leaderboardId, long score)
    {
        if (!Leaderboards.ContainsKey(leaderboardId)) Leaderboards[leaderboardId] = new List<long>();
        Leaderboards[leaderboardId].Add(score);
        Engine.Say("score " + score + " submitted to " + leaderboardId);
    }

    public static void displayLeaderboardForId(string leaderboardId)
    {
        List<long> scores = Leaderboards.ContainsKey(leaderboardId) ? Leaderboards[leaderboardId] : new List<long>();
        Engine.Say("leaderboard " + leaderboardId + ": " + string.Join(", ", scores));
    }

    public static void displayAllLeaderborads()
    {
        Engine.Say("leaderboards:");
        foreach (string id in Leaderboards.Keys) displayLeaderboardForId(id);
    }
}
