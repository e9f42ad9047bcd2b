// Stand-in for the users client library, which no package registry serves: the members that
// CommonsConfig, KpiFavori and FavoriViewModel use.
namespace Dravotra.Utilisateurs.Models.Config
{
    public static class DravotraUtilisateursConfig
    {
        public static string ServerBaseUri { get; set; }
    }

    /// <summary>
    /// Plain stand-in: the Graylog log server is not here, and this library reads none of its
    /// settings.
    /// </summary>
    public class GraylogConfig
    {
        public void LoadConfig()
        {
        }
    }
}

namespace Dravotra.Utilisateurs.Models.Entities
{
    /// <summary>
    /// The Dravotra tools; the keys of url_api_reports.json parse as these names.
    /// </summary>
    public enum EDravotraTool
    {
        Communs,
        Utilisateurs,
        Reports
    }
}
