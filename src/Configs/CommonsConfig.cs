/*
 * Loads the reports service settings at startup into static properties that the rest of the
 * program reads. LoadConfig reads two JSON file paths, which environment variables can override,
 * and deserializes the OIDC settings and the per-tool URL lists from those files. It then reads
 * environment variables and throws ArgumentNullException for the first required one that is
 * missing. It points the shared Communs and Utilisateurs clients at COMMONS_URL and copies every
 * value into a new ReportsConfig exposed as LoadedConfig. Callers must await LoadConfig before
 * reading LoadedConfig, LoadedGraylogConfig or VisualisationPvUrl, which are null or empty until
 * then.
 */
using Dravotra.Communs.Front;
using Dravotra.Utilisateurs.Models.Config;
using Dravotra.Utilisateurs.Models.Entities;
using Newtonsoft.Json;
using System.IO;

namespace Dravotra.Reports.Commons.Models.Configs;

public static class CommonsConfig
{
    /// <summary>
    /// Default locations, kept only when PATH_OIDC_CONFIG or PATH_URL_API_REPORTS is unset.
    /// </summary>
    static string _pathOidcConfig = "/etc/dravotra/config/oidc.json";
    static string _pathUrlApiReports = "/etc/dravotra/config/url_api_reports.json";
    public static string VisualisationPvUrl { get; set; } = "";

    /// <summary>
    /// Null until LoadConfig runs, and the internal setters let only this assembly replace them.
    /// </summary>
    public static ReportsConfig LoadedConfig { get; internal set; }
    public static GraylogConfig LoadedGraylogConfig { get; internal set; }
    /// <summary>
    /// Everything after the one-millisecond delay runs synchronously with blocking file reads. A
    /// missing file raises FileNotFoundException carrying its path, and a missing required variable
    /// raises ArgumentNullException whose parameter name is the variable name.
    /// </summary>
    public static async Task LoadConfig()
    {
        await Task.Delay(1);

        // Chemins des fichiers de configuration

        _pathOidcConfig = Environment.GetEnvironmentVariable("PATH_OIDC_CONFIG") ?? _pathOidcConfig;
        _pathUrlApiReports = Environment.GetEnvironmentVariable("PATH_URL_API_REPORTS") ?? _pathUrlApiReports;

        // Both objects are replaced before any check, so if a later step throws, LoadedConfig is
        // left as a fresh ReportsConfig with MoisGlissants 6 and RepeatDays 1.
        LoadedConfig = new ReportsConfig();
        LoadedGraylogConfig = new GraylogConfig();

        LoadedGraylogConfig.LoadConfig();

        // Lire la configuration Oidc depuis le fichier

        if (!File.Exists(_pathOidcConfig))
            throw new FileNotFoundException(_pathOidcConfig);
        var oidcFileContent = File.ReadAllText(_pathOidcConfig);
        var oidcConfig = JsonConvert.DeserializeObject<OidcConfig>(oidcFileContent)!;

        // Lire la base urls des modules depuis le fichier

        if (!File.Exists(_pathUrlApiReports))
            throw new FileNotFoundException(_pathUrlApiReports);
        var urlApiReportsFileContent = File.ReadAllText(_pathUrlApiReports);
        // Keys must parse as EDravotraTool names or values, or deserialization throws.
        var urlApiReports = JsonConvert.DeserializeObject<Dictionary<EDravotraTool, IEnumerable<string>>>(urlApiReportsFileContent)!;

        // Lire les variables d'environnement pour les paramètres supplémentaires

        var commonUrl = Environment.GetEnvironmentVariable("COMMONS_URL") ?? throw new ArgumentNullException("COMMONS_URL");
        var baseUrl = Environment.GetEnvironmentVariable("BASE_URL") ?? throw new ArgumentNullException("BASE_URL");
        var apiDravotraUserToken = Environment.GetEnvironmentVariable("API_DRAVOTRA_USER_TOKEN") ?? throw new ArgumentNullException("API_DRAVOTRA_USER_TOKEN");
        if (Environment.GetEnvironmentVariable("MOIS_GLISSANTS") == null)
            throw new ArgumentNullException("MOIS_GLISSANTS");
        // Convert.ToInt32 throws FormatException for non-numeric text and OverflowException beyond
        // the Int32 range; for example "12" gives 12.
        var moisGlissants = Convert.ToInt32(Environment.GetEnvironmentVariable("MOIS_GLISSANTS"));
        // Optional: true only for the exact lowercase string "true", while unset, "True" or "1"
        // all give false.
        var forceLaunchOnStart = Environment.GetEnvironmentVariable("FORCE_START_ON_LAUNCH") != null ? Environment.GetEnvironmentVariable("FORCE_START_ON_LAUNCH") == "true" : false;
        if (Environment.GetEnvironmentVariable("REPEAT_DAYS") == null)
            throw new ArgumentNullException("REPEAT_DAYS");
        var repeatDays = Convert.ToInt32(Environment.GetEnvironmentVariable("REPEAT_DAYS"));
        var botWorkerToken = Environment.GetEnvironmentVariable("BOT_WORKER_TOKEN") ?? throw new ArgumentNullException("BOT_WORKER_TOKEN");

        // Setup

        DravotraCommunsConfig.ServerBaseUri = commonUrl;
        DravotraUtilisateursConfig.ServerBaseUri = commonUrl;

        // Mapper les valeurs dans l'objet de configuration partagé

        LoadedConfig.OidcConfig = oidcConfig;
        LoadedConfig.CommonUrl = commonUrl;
        LoadedConfig.BaseUrl = baseUrl;
        LoadedConfig.ApiDravotraUserToken = apiDravotraUserToken;
        LoadedConfig.UrlApiReports = urlApiReports;
        LoadedConfig.MoisGlissants = moisGlissants;
        LoadedConfig.ForceLaunchOnStart = forceLaunchOnStart;
        LoadedConfig.RepeatDays = repeatDays;
        LoadedConfig.BotWorkerToken = botWorkerToken;

        // Read last, so when it is missing the call throws even though LoadedConfig is already
        // fully populated.
        VisualisationPvUrl = Environment.GetEnvironmentVariable("VISUALISATION_PV_URL")
            ?? throw new ArgumentNullException("VISUALISATION_PV_URL");
    }
}

/// <summary>
/// LoadConfig overwrites every property, so the initializers for UrlApiReports, MoisGlissants and
/// RepeatDays matter only on a fresh instance.
/// </summary>
public class ReportsConfig
{
    public OidcConfig OidcConfig { get; internal set; }
    public string ApiDravotraUserToken { get; internal set; }
    public string CommonUrl { get; internal set; }
    public string BaseUrl { get; internal set; }
    public Dictionary<EDravotraTool, IEnumerable<string>> UrlApiReports { get; set; } = new();
    public int MoisGlissants { get; set; } = 6;
    public bool ForceLaunchOnStart { get; set; }
    public int RepeatDays { get; set; } = 1;
    public string BotWorkerToken { get; internal set; }
}

/// <summary>
/// Deserialized from the OIDC JSON file, where Newtonsoft.Json matches property names
/// case-insensitively by default.
/// </summary>
public class OidcConfig
{
    public string Authority { get; set; }
    public string ResponseType { get; set; }
    public string ClientId { get; set; }
    public string ClientSecret { get; set; }
    public string Scope { get; set; }
}

/// <summary>
/// Non persistée pour le moment, utiliser Environment Variable pour avoir les valeurs en back
/// </summary>
public class FrontClientConfig
{
    public string PortailUrl { get; set; }
    public string VisualisationPvUrl { get; set; }
}
