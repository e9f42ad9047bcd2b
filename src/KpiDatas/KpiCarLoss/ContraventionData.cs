/*
 * Builds traffic-offence report data from Contravention rows. It makes one summary item per
 * CategorieInfraction with its offence count and point total. When details are asked for, it also
 * makes one item per vehicle inside each category. Because detail items are built inside the
 * category loop, a vehicle with offences in two categories yields two detail items, each counting
 * only that category's offences.
 */
using Dravotra.Reports.Commons.Models.Entities.KpiCarLoss;
using Dravotra.Reports.Commons.Models.Extensions;
using Dravotra.Reports.Commons.Models.Filters.KpiCarLoss;

namespace Dravotra.Reports.Commons.Models.KpiDatas.KpiCarLoss;

public class ContraventionData : IKpiCarLossData, IKpiData<IKpiCarLossFilter>
{
    public List<ContraventionDataItem> Items { get; set; } = new List<ContraventionDataItem>();

    public List<ContraventionDetailDataItem> DetailsItems { get; set; } = new List<ContraventionDetailDataItem>();

    public ContraventionData()
    {
    }

    public ContraventionData(IEnumerable<Contravention> contraventions, bool details)
    {
        // Sorting first makes the groups come out in CategorieInfraction order, since GroupBy
        // keeps the order in which keys first appear.
        contraventions = contraventions.OrderBy(c => c.CategorieInfraction);
        foreach (var group in contraventions.GroupBy(c => c.CategorieInfraction))
        {
            Items.Add(new ContraventionDataItem(group));

            if (details)
            {
                foreach (var vehicule in group.GroupBy(c => c.VehiculeId))
                {
                    DetailsItems.Add(new ContraventionDetailDataItem(vehicule));
                }
            }
        }
    }
}

public class ContraventionDataItem : ContraventionAbstractDataItem
{
    public ContraventionDataItem(IEnumerable<Contravention> contraventions) : base(contraventions)
    {
    }
    public ContraventionDataItem()
    {

    }
}

public class ContraventionDetailDataItem : ContraventionAbstractDataItem
{
    public string Categorie { get; set; }

    public string CalrivikLoueur { get; set; }

    public string Marque { get; set; }

    public string Modele { get; set; }

    public string Immatriculation { get; set; }

    public ContraventionDetailDataItem(IEnumerable<Contravention> contraventions) : base(contraventions)
    {
        // All rows of this group share one VehiculeId, so the first row supplies the vehicle
        // fields.
        var contravention = contraventions.FirstOrDefault();
        Categorie = contravention.Categorie;
        CalrivikLoueur = contravention.CalrivikLoueur;
        Marque = contravention.Marque;
        Modele = contravention.Modele;
        Immatriculation = contravention.Immatriculation;
    }

    public ContraventionDetailDataItem()
    {

    }
}

public abstract class ContraventionAbstractDataItem
{
    public string CategorieContravention { get; set; }

    public int NbPoint { get; set; }

    public int NbContravention { get; set; }

    protected ContraventionAbstractDataItem(IEnumerable<Contravention> contraventions)
    {
        // Every row in a group shares CategorieInfraction; e.g. three offences worth 2, 0 and 4
        // points give NbContravention 3 and NbPoint 6.
        var contravention = contraventions.FirstOrDefault();

        CategorieContravention = contravention.CategorieInfraction;
        NbContravention = contraventions.Count();
        NbPoint = contraventions.Sum(c => c.NbPoint);
    }

    protected ContraventionAbstractDataItem()
    {

    }
}
