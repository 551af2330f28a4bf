// Stand-in for the Google mobile ad service: shows nothing, writes a line for each request and counts
// them by kind.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        static readonly Dictionary<string, int> requests = new Dictionary<string, int>();

        public static void Request(string kind)
        {
            requests[kind] = Requests(kind) + 1;
            UnityEngine.Debug.Log("ad request: " + kind);
        }

        public static int Requests(string kind)
        {
            int n;
            return requests.TryGetValue(kind, out n) ? n : 0;
        }

        internal static void Clear() { requests.Clear(); }
    }
}
