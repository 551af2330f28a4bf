// Stand-in for the Unity ad service: shows nothing, writes a line for each request and counts them.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>
        /// The project's id with the ad service; none is set here.
        /// </summary>
        public static string gameId;

        public static int initializations;

        public static void Initialize(string gameId)
        {
            initializations++;
            Debug.Log("Advertisement.Initialize(" + gameId + ")");
        }
    }
}
