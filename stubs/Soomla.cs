// Stand-in for the Soomla Profile SDK (Soomla.Profile.SoomlaProfile) with its Facebook provider:
// no social network, it keeps who is logged in and what was posted while logged in.
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Profile
{
    public enum Provider { FACEBOOK }

    public static class SoomlaProfile
    {
        static readonly HashSet<Provider> loggedIn = new HashSet<Provider>();

        public static readonly List<string> Posts = new List<string>();

        /// <summary>
        /// This does nothing in this stub; the real SoomlaProfile.Initialize sets up the configured
        /// social providers before they are used.
        /// </summary>
        public static void Initialize() { }

        public static bool IsLoggedIn(Provider provider) => loggedIn.Contains(provider);

        public static void Login(Provider provider)
        {
            if (loggedIn.Add(provider)) Engine.Say("logged in to " + provider);
        }

        public static void Logout(Provider provider)
        {
            if (loggedIn.Remove(provider)) Engine.Say("logged out of " + provider);
        }

        public static void UpdateStatus(Provider provider, string status, string payload)
        {
            if (IsLoggedIn(provider)) Post(provider, "status: " + status);
        }

        public static void UploadCurrentScreenShot(MonoBehaviour requestingMono, Provider provider, string title, string message, string payload)
        {
            if (IsLoggedIn(provider)) Post(provider, "screenshot of " + Engine.SceneName + ": " + title + " - " + message);
        }

        static void Post(Provider provider, string post)
        {
            Posts.Add(post);
            Engine.Say("posted to " + provider + ": " + post);
        }
    }
}
