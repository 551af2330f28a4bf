// Stand-in for the Unity ad service: shows nothing and writes a line for each request.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>
        /// The project's id with the ad service; none is set here.
        /// </summary>
        public static string gameId;

        public static void Initialize(string gameId)
        {
            Debug.Log("Advertisement.Initialize(" + gameId + ")");
        }
    }
}
