// Stand-in for the game's Android activity (com.unity.www.MainActivity), the host that shows the ads;
// it can't run here. Written from this project's callers: it records and prints each call in order,
// answers getStatus with the status it holds and getReward with whether a video opened since the last ask.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class MainActivity
    {
        public const string ClassName = "com.unity.www.MainActivity";

        /// <summary>False leaves UnityPlayer.currentActivity null, as on a device with none.</summary>
        public static bool Present = true;
        public static int Status;
        public static bool RewardPending;
        public static readonly List<string> Calls = new List<string>();

        internal static object Receive(string method, object[] args)
        {
            string call = method + "(" + string.Join(", ", args) + ")";
            Calls.Add(call);
            Console.WriteLine("[activity] " + call);
            switch (method)
            {
                case "openVideo":
                    RewardPending = true;
                    return null;
                case "getStatus":
                    return Status;
                case "getReward":
                    bool reward = RewardPending;
                    RewardPending = false;
                    return reward;
                default:
                    return null;
            }
        }
    }
}
