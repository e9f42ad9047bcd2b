/*
 * Builds fleet-composition report data from CompositionDuParc rows. The entity constructor first
 * sorts the rows by CalrivikLoueur and removes repeated VehiculeId values. It then makes one
 * summary item per CalrivikLoueur value with its vehicle count, and, when details are asked for,
 * one detail item per distinct vehicle. The parameterless constructors leave both lists empty.
 */
using Dravotra.Reports.Commons.Models.Entities.KpiCarLoss;
using Dravotra.Reports.Commons.Models.Extensions;
using Dravotra.Reports.Commons.Models.Filters.KpiCarLoss;

namespace Dravotra.Reports.Commons.Models.KpiDatas.KpiCarLoss;

public class CompositionDuParcData : IKpiCarLossData, IKpiData<IKpiCarLossFilter>
{
    public List<CompositionDuParcDataItem> Items { get; set; } = new List<CompositionDuParcDataItem>();
    public List<CompositionDuParcDetailDataItem> DetailsItems { get; set; } = new List<CompositionDuParcDetailDataItem>();

    public CompositionDuParcData()
    {

    }
    public CompositionDuParcData(IEnumerable<CompositionDuParc> compositionDuParcs, bool details)
    {
        // The sort is deferred, so it runs again in each loop below; it keeps both the summary
        // groups and the detail rows in CalrivikLoueur order.
        compositionDuParcs = compositionDuParcs.OrderBy(c => c.CalrivikLoueur);
        // Duplicates are removed before grouping, so a vehicle listed twice counts once; e.g. rows
        // for vehicles A, A, B under "X" and C under "Y" give X with Nombre 2 and Y with Nombre 1.
        foreach (var group in compositionDuParcs.Distinct(c => c.VehiculeId).GroupBy(t => t.CalrivikLoueur))
        {
            Items.Add(new CompositionDuParcDataItem(group));
        }

        if (!details)
        {
            return;
        }

        foreach (var c in compositionDuParcs.Distinct(c => c.VehiculeId))
        {
            DetailsItems.Add(new CompositionDuParcDetailDataItem(c));
        }
    }




}

public class CompositionDuParcDataItem : CompositionDuParcBaseDataItem
{
    public int Nombre { get; set; }

    /// <summary>
    /// First() cannot fail here because a GroupBy group always holds at least one row, and every
    /// row in it shares the CalrivikLoueur copied into TypeParc.
    /// </summary>
    public CompositionDuParcDataItem(IEnumerable<CompositionDuParc> compositionDuParcs) : base(compositionDuParcs.First())
    {
        Nombre = compositionDuParcs.Count();
    }

    public CompositionDuParcDataItem()
    {

    }
}

public class CompositionDuParcDetailDataItem : CompositionDuParcBaseDataItem
{
    public string Categorie { get; set; }

    public string CalrivikLoueur { get; set; }

    public string Marque { get; set; }

    public string Modele { get; set; }

    public string Immatriculation { get; set; }



    public CompositionDuParcDetailDataItem(CompositionDuParc compositionDuParc) : base(compositionDuParc)
    {
        Categorie = compositionDuParc.Categorie;
        CalrivikLoueur = compositionDuParc.CalrivikLoueur;
        Marque = compositionDuParc.Marque;
        Modele = compositionDuParc.Modele;
        Immatriculation = compositionDuParc.Immatriculation;
    }

    public CompositionDuParcDetailDataItem()
    {

    }
}

public abstract class CompositionDuParcBaseDataItem
{
    public string TypeParc { get; set; }

    protected CompositionDuParcBaseDataItem(CompositionDuParc compositionDuParc)
    {
        // TypeParc holds the CalrivikLoueur value, the same key the summary items are grouped by.
        TypeParc = compositionDuParc.CalrivikLoueur;
    }

    protected CompositionDuParcBaseDataItem()
    {

    }
}
