/*
 * Holds the mod's identifier, name and version; the identifier keys the options page registration.
 */
namespace MonkeyJumpscare
{
    public static class PluginInfo
    {
        public const string PLUGIN_GUID = "MonkeyJumpscare";
        public const string PLUGIN_NAME = "MonkeyJumpscare";
        public const string PLUGIN_VERSION = "1.0.0";
    }
}
