/*
 * Checks that CommonsConfig.LoadConfig fills its settings from environment variables and two JSON
 * files, and how it fails when one of them is missing. xUnit builds a new instance for each test,
 * so the constructor sets every variable and writes both files before each test, and Dispose
 * removes them afterwards. Tests that need other input change a single variable or delete a file
 * first.
 */
using Dravotra.Communs.Front;
using Dravotra.Reports.Commons.Models.Configs;
using Dravotra.Utilisateurs.Models.Config;
using Dravotra.Utilisateurs.Models.Entities;

namespace Dravotra.Reports.Commons.Models.Tests;

/// <summary>
/// Process variables and static settings are shared: every LoadConfig test stays in this class.
/// </summary>
public class CommonsConfigTests : IDisposable
{
    /// <summary>
    /// Paired by index with the values array in the constructor: the two file paths, then the
    /// commons URL, the base URL and so on. Both arrays must keep the same order and length.
    /// </summary>
    static readonly string[] Variables = { "PATH_OIDC_CONFIG", "PATH_URL_API_REPORTS", "COMMONS_URL", "BASE_URL",
        "API_DRAVOTRA_USER_TOKEN", "MOIS_GLISSANTS", "FORCE_START_ON_LAUNCH", "REPEAT_DAYS", "BOT_WORKER_TOKEN", "VISUALISATION_PV_URL" };

    readonly string _oidc = Path.GetTempFileName();
    readonly string _urls = Path.GetTempFileName();

    public CommonsConfigTests()
    {
        File.WriteAllText(_oidc, "{\"Authority\":\"http://localhost:5001\",\"ClientId\":\"reports\"}");
        // Keys are tool names: Reports gets one URL and Communs an empty list, which the first
        // test reads back by EDravotraTool.
        File.WriteAllText(_urls, "{\"Reports\":[\"http://localhost:5002\"],\"Communs\":[]}");
        var values = new[] { _oidc, _urls, "http://localhost:5000", "http://localhost:5003", "token", "12", "true", "3", "bot", "http://localhost:5004" };
        for (var i = 0; i < Variables.Length; i++)
        {
            Environment.SetEnvironmentVariable(Variables[i], values[i]);
        }
    }

    public void Dispose()
    {
        foreach (var variable in Variables)
        {
            // Setting null deletes the variable, so none of them outlives the test.
            Environment.SetEnvironmentVariable(variable, null);
        }
        File.Delete(_oidc);
        File.Delete(_urls);
    }

    [Fact]
    public async Task LoadConfigFillsTheSettings()
    {
        await CommonsConfig.LoadConfig();

        var config = CommonsConfig.LoadedConfig;
        Assert.Equal("http://localhost:5001", config.OidcConfig.Authority);
        Assert.Equal("reports", config.OidcConfig.ClientId);
        Assert.Equal(new[] { "http://localhost:5002" }, config.UrlApiReports[EDravotraTool.Reports]);
        Assert.Empty(config.UrlApiReports[EDravotraTool.Communs]);
        Assert.Equal("http://localhost:5000", config.CommonUrl);
        Assert.Equal("http://localhost:5003", config.BaseUrl);
        Assert.Equal("token", config.ApiDravotraUserToken);
        Assert.Equal(12, config.MoisGlissants);
        Assert.True(config.ForceLaunchOnStart);
        Assert.Equal(3, config.RepeatDays);
        Assert.Equal("bot", config.BotWorkerToken);
        Assert.NotNull(CommonsConfig.LoadedGraylogConfig);
        Assert.Equal("http://localhost:5004", CommonsConfig.VisualisationPvUrl);
        // COMMONS_URL also becomes the server address of both client configs.
        Assert.Equal("http://localhost:5000", DravotraCommunsConfig.ServerBaseUri);
        Assert.Equal("http://localhost:5000", DravotraUtilisateursConfig.ServerBaseUri);
    }

    [Fact]
    public async Task OnlyLowercaseTrueForcesTheLaunch()
    {
        Environment.SetEnvironmentVariable("FORCE_START_ON_LAUNCH", "True");
        await CommonsConfig.LoadConfig();
        // Only the exact string true turns the flag on; True reads as false.
        Assert.False(CommonsConfig.LoadedConfig.ForceLaunchOnStart);
    }

    [Fact]
    public async Task MissingFileThrows()
    {
        File.Delete(_urls);
        var error = await Assert.ThrowsAsync<FileNotFoundException>(CommonsConfig.LoadConfig);
        // The exception message is the missing path itself.
        Assert.Equal(_urls, error.Message);
    }

    [Theory]
    [InlineData("BASE_URL")]
    [InlineData("MOIS_GLISSANTS")]
    [InlineData("VISUALISATION_PV_URL")]
    public async Task MissingVariableThrows(string variable)
    {
        Environment.SetEnvironmentVariable(variable, null);
        var error = await Assert.ThrowsAsync<ArgumentNullException>(CommonsConfig.LoadConfig);
        // ParamName names the missing variable.
        Assert.Equal(variable, error.ParamName);
    }
}
