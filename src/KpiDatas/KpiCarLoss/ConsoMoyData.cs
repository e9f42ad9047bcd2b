/*
 * Builds monthly average-consumption report data from ConsoMoy rows and pairs each month with the
 * same month one year earlier. The entity constructor groups the current rows by Mois and looks up
 * the matching previous-year group. The base item averages ConsoMensuel and RefConstructeur for
 * the month and ConsoMensuel for the year before. With details on, each month is split again per
 * VehiculeId and matched to that vehicle's previous-year rows.
 */
using Dravotra.Reports.Commons.Models.Entities.KpiCarLoss;
using Dravotra.Reports.Commons.Models.Extensions;
using Dravotra.Reports.Commons.Models.Filters.KpiCarLoss;

namespace Dravotra.Reports.Commons.Models.KpiDatas.KpiCarLoss;

public class ConsoMoyData : IKpiCarLossData, IKpiData<IKpiCarLossFilter>
{
    public List<ConsoMoyDataItem> Items { get; set; } = new List<ConsoMoyDataItem>();
    public List<ConsoMoyDetailDataItem> DetailsItems { get; set; } = new List<ConsoMoyDetailDataItem>();

    public ConsoMoyData()
    {
    }

    public ConsoMoyData(IEnumerable<ConsoMoy> entities, IEnumerable<ConsoMoy> entitiesLastYear, bool details)
    {
        // The previous-year lookup is grouped from entitiesLastYear; e.g. March 2024 matches the
        // March 2023 rows there.
        var consoMoysLastYears = entitiesLastYear
            .GroupBy(e => e.Mois);

        // Groups form in ascending Mois order and on the full Mois value, while the previous-year
        // match below compares only the Date part.
        foreach(var cm in entities.OrderBy(e => e.Mois).GroupBy(e => e.Mois))
        {
            var consoMoy = cm.First();

            // When no previous-year month matches this is null, and the base item then sets
            // ConsoMoyAnneePrece to 0.
            var groupCmYearPrece = consoMoysLastYears.FirstOrDefault(g => g.Key.Date == consoMoy.Mois.Date.AddYears(-1));
            Items.Add(new ConsoMoyDataItem(cm, groupCmYearPrece));

            if (!details)
            {
                continue;
            }

            // Stays null when no previous-year month matched, and the ?. below then passes null to
            // every detail item of this month.
            var detailsConsoMoysLastYear = groupCmYearPrece?.GroupBy(e => e.VehiculeId);
            foreach (var groupVehicules in cm.GroupBy(e => e.VehiculeId))
            {
                DetailsItems.Add(new ConsoMoyDetailDataItem(groupVehicules, detailsConsoMoysLastYear?.FirstOrDefault(g => g.Key == groupVehicules.Key)));
            }
        }
    }
}

public class ConsoMoyDataItem : ConsoMoyBaseDataItem
{
    public ConsoMoyDataItem(IEnumerable<ConsoMoy> consoMoys, IEnumerable<ConsoMoy> consoMoysLastYear) : base(consoMoys, consoMoysLastYear)
    {
    }

    public ConsoMoyDataItem()
    {

    }
}

public class ConsoMoyDetailDataItem : ConsoMoyBaseDataItem
{
    public string Categorie { get; set; }

    public string CalrivikLoueur { get; set; }

    public string Marque { get; set; }

    public string Modele { get; set; }

    public string Immatriculation { get; set; }

    public ConsoMoyDetailDataItem(IEnumerable<ConsoMoy> consoMoys, IEnumerable<ConsoMoy> consoMoysLastYear) : base(consoMoys, consoMoysLastYear)
    {
        // Vehicle fields come from the first row of a vehicle group, which is never empty.
        var consoMoy = consoMoys.First();
        Categorie = consoMoy.Categorie;
        CalrivikLoueur = consoMoy.CalrivikLoueur;
        Marque = consoMoy.Marque;
        Modele = consoMoy.Modele;
        Immatriculation = consoMoy.Immatriculation;

        
    }

    public ConsoMoyDetailDataItem()
    {

    }
}

public abstract class ConsoMoyBaseDataItem
{
    /// <summary>
    /// Ticks of the date part of the month's first row, so the time of day is dropped.
    /// </summary>
    public long Date { get; set; }

    public double ConsoMoyTotal { get; set; }

    public double ConsoMoyAnneePrece { get; set; }

    public double MoyenneRefConst { get; set; }

    protected ConsoMoyBaseDataItem(IEnumerable<ConsoMoy> consoMoys, IEnumerable<ConsoMoy> consoMoysLastYear)
    {
        var consoMoy = consoMoys.FirstOrDefault();
        Date = consoMoy.Mois.Date.Ticks;

        double moyenneconsoMoyTotal = 0;
        double moyenneRefConst = 0;
        // An empty sequence leaves both averages at 0; e.g. ConsoMensuel values 6 and 8 give
        // ConsoMoyTotal 7.
        if (consoMoys.Any())
        {
            moyenneconsoMoyTotal = consoMoys.Average(k => k.ConsoMensuel);
            moyenneRefConst = consoMoys.Average(k => k.RefConstructeur);
        }

        double moyenneconsoMoyAnneePrece = 0;
        // A null or empty previous year gives 0, so a 0 here can mean either no data or a real
        // zero.
        if (consoMoysLastYear != null && consoMoysLastYear.Any())
        {
            moyenneconsoMoyAnneePrece = consoMoysLastYear.Average(k => k.ConsoMensuel);
        }

        ConsoMoyTotal = moyenneconsoMoyTotal;
        ConsoMoyAnneePrece = moyenneconsoMoyAnneePrece;
        MoyenneRefConst = moyenneRefConst;
    }

    protected ConsoMoyBaseDataItem()
    {

    }
}
