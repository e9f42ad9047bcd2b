// Stand-in for the commons front client library, which no package registry serves: only the
// server address that CommonsConfig.LoadConfig sets.
namespace Dravotra.Communs.Front;

public static class DravotraCommunsConfig
{
    public static string ServerBaseUri { get; set; }
}
