/*
 * Runs the library once and prints what it gets: settings loaded from the environment, a car-loss
 * filter read from JSON, the four car-loss data sets built from sample rows, a user's rights and a
 * favourite's view model. LoadConfig must finish first, because it is what fills LoadedConfig and
 * VisualisationPvUrl.
 */
using Dravotra.Reports.Commons.Models;
using Dravotra.Reports.Commons.Models.Configs;
using Dravotra.Reports.Commons.Models.Entities.Configs;
using Dravotra.Reports.Commons.Models.Entities.KpiCarLoss;
using Dravotra.Reports.Commons.Models.Filters.KpiCarLoss;
using Dravotra.Reports.Commons.Models.KpiDatas;
using Dravotra.Reports.Commons.Models.KpiDatas.KpiCarLoss;
using Dravotra.Reports.Commons.Models.ViewModels;
using Dravotra.Utilisateurs.Models.Entities;
using Newtonsoft.Json;

// Throws when a required variable or settings file is missing.
await CommonsConfig.LoadConfig();
var config = CommonsConfig.LoadedConfig;
Console.WriteLine($"BaseUrl: {config.BaseUrl}, MoisGlissants: {config.MoisGlissants}, RepeatDays: {config.RepeatDays}");
Console.WriteLine($"UrlApiReports: {JsonConvert.SerializeObject(config.UrlApiReports)}");
Console.WriteLine($"VisualisationPvUrl: {CommonsConfig.VisualisationPvUrl}");

// Any filter property absent from the JSON, such as Geolocalisation, reads as its type's default.
var filter = (IKpiCarLossFilter)IKpiData<IKpiCarLossFilter>.DeserializeFilter(
    "{\"Agence\":\"Lyon\",\"MoisDebut\":\"2024-01-01\",\"MoisFin\":\"2024-02-29\",\"Loueur\":\"Alpha\",\"VehiculeIds\":[\"V1\",\"V2\"]}");
Console.WriteLine($"Filter: {filter.Agence} {filter.MoisDebut:yyyy-MM} to {filter.MoisFin:yyyy-MM}, lessor {filter.Loueur}, vehicles {string.Join(",", filter.VehiculeIds)}");

// Three vehicles of two lessors, over two months, and the same months a year before.
T Row<T>(string vehicule, string loueur, int annee, int mois) where T : AbstractKpiCarLossEntityDetails, new()
    => new T { VehiculeId = vehicule, CalrivikLoueur = loueur, Mois = new DateTime(annee, mois, 1), Marque = "Renault", Modele = "Kangoo", Immatriculation = "AB-" + vehicule };
var vehicules = new[] { ("V1", "Alpha"), ("V2", "Alpha"), ("V3", "Beta") };
// Six tuples in vehicle order (V1 month 1, V1 month 2, V2 month 1 and so on), so the index i below
// runs from 0 to 5.
var months = vehicules.SelectMany(v => new[] { 1, 2 }.Select(m => (Vehicule: v.Item1, Loueur: v.Item2, Mois: m))).ToList();

// The true argument keeps the per-vehicle DetailsItems; with false they stay empty.
var composition = new CompositionDuParcData(months.Select(r => Row<CompositionDuParc>(r.Vehicule, r.Loueur, 2024, r.Mois)), true);
// Index i gives this year 6, 7, 8, 6, 7, 8 and last year 7, 8, 7, 8, 7, 8, against a reference of
// 6.
var conso = new ConsoMoyData(
    months.Select((r, i) => { var c = Row<ConsoMoy>(r.Vehicule, r.Loueur, 2024, r.Mois); c.ConsoMensuel = 6 + i % 3; c.RefConstructeur = 6; return c; }),
    months.Select((r, i) => { var c = Row<ConsoMoy>(r.Vehicule, r.Loueur, 2023, r.Mois); c.ConsoMensuel = 7 + i % 2; c.RefConstructeur = 6; return c; }),
    true);
// Even rows are Vitesse fines worth 1 point, odd rows Stationnement with none.
var contraventions = new ContraventionData(
    months.Select((r, i) => { var c = Row<Contravention>(r.Vehicule, r.Loueur, 2024, r.Mois); c.CategorieInfraction = i % 2 == 0 ? "Vitesse" : "Stationnement"; c.NbPoint = i % 2 == 0 ? 1 : 0; return c; }),
    true);
// Rows 0 and 3 are responsible, costing 100 and 400; the other four cost 200, 300, 500 and 600.
var couts = new CoutIncidentData(
    months.Select((r, i) => { var c = Row<CoutIncident>(r.Vehicule, r.Loueur, 2024, r.Mois); c.Responsable = i % 3 == 0; c.Cout = 100 * (i + 1); return c; }),
    true);
foreach (var data in new object[] { composition, conso, contraventions, couts })
{
    Console.WriteLine($"{data.GetType().Name}: {JsonConvert.SerializeObject(data)}");
}

// Kpi_AchatEvaluation is not in Droits, so the second check prints False.
var user = new UserRight { Droits = { EDroit.Kpi_CarLoss } };
Console.WriteLine($"Right Kpi_CarLoss: {user.HaveRight(EDroit.Kpi_CarLoss)}, Kpi_AchatEvaluation: {user.HaveRight(EDroit.Kpi_AchatEvaluation)}");

var favori = new FavoriViewModel(new KpiFavori { Id = "1", Name = "Parc Lyon", Filter = "{\"Agence\":\"Lyon\"}", Kpi = nameof(CompositionDuParcData), Outil = EDravotraTool.Reports });
Console.WriteLine($"Favori: {JsonConvert.SerializeObject(favori)}");
