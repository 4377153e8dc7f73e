// Stand-in for the Unity engine.
namespace UnityEngine
{
    public enum RuntimePlatform { LinuxPlayer, IPhonePlayer }

    public static class Application
    {
        public static RuntimePlatform platform;
    }
}
