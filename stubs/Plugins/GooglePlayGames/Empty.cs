// Stand-in for the Google Play Games plug-in types that only its own fragments name; they carry nothing here.
namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }

    public class TokenClient
    {
    }

    public enum CommonStatusCodes
    {
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayerStats
    {
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation
    {
    }
}
