/*
 * Builds incident report data from CoutIncident rows split on the Responsable flag. It makes one
 * summary item per flag value, and, when details are asked for, one item per VehiculeId carrying
 * that vehicle's descriptive fields. CoutIncidentBaseDataItem turns the flag into one of the two
 * label constants declared here.
 */
using Dravotra.Reports.Commons.Models.Entities.KpiCarLoss;
using Dravotra.Reports.Commons.Models.Extensions;
using Dravotra.Reports.Commons.Models.Filters.KpiCarLoss;

namespace Dravotra.Reports.Commons.Models.KpiDatas.KpiCarLoss;

public class CoutIncidentData : IKpiCarLossData, IKpiData<IKpiCarLossFilter>
{
    /// <summary>
    /// Labels that CoutIncidentBaseDataItem stores in Responsabilite for a true and a false
    /// Responsable value.
    /// </summary>
    public const string ResponsableDescription = "Responsable";
    public const string NonResponsableDescription = "Non resposable";

    public List<CoutIncidentDataItem> Items { get; set; } = new List<CoutIncidentDataItem>();
    public List<CoutIncidentDetailDataItem> DetailsItems { get; set; } = new List<CoutIncidentDetailDataItem>();

    public CoutIncidentData()
    {

    }

    public CoutIncidentData(IEnumerable<CoutIncident> coutIncidents, bool details)
    {
        // A bool sorts false before true, so the non-responsible group comes first.
        coutIncidents = coutIncidents.OrderBy(c => c.Responsable);
        foreach (var group in coutIncidents.GroupBy(c => c.Responsable))
        {
            Items.Add(new CoutIncidentDataItem(group));
        }

        if (!details)
        {
            return;
        }

        // Detail groups span both flag values, so a vehicle with responsible and non-responsible
        // incidents gets a single detail item covering all of them.
        foreach (var vehicule in coutIncidents.GroupBy(c => c.VehiculeId))
        {
            DetailsItems.Add(new CoutIncidentDetailDataItem(vehicule));
        }
    }
}

public class CoutIncidentDetailDataItem : CoutIncidentDataItem
{
    public string Categorie { get; set; }

    public string CalrivikLoueur { get; set; }

    public string Marque { get; set; }

    public string Modele { get; set; }

    public string Immatriculation { get; set; }

    /// <summary>
    /// Vehicle fields come from the first incident of the group, all of which share one vehicle id.
    /// </summary>
    public CoutIncidentDetailDataItem(IEnumerable<CoutIncident> coutIncidents) : base(coutIncidents)
    {
        var coutIncident = coutIncidents.First();
        Categorie = coutIncident.Categorie;
        CalrivikLoueur = coutIncident.CalrivikLoueur;
        Marque = coutIncident.Marque;
        Modele = coutIncident.Modele;
        Immatriculation = coutIncident.Immatriculation;
    }

    public CoutIncidentDetailDataItem()
    {

    }
}

public abstract class CoutIncidentBaseDataItem
{
    public string Responsabilite { get; set; }

    protected CoutIncidentBaseDataItem(CoutIncident coutIncident)
    {
        // The label the summary rows are grouped by.
        Responsabilite = coutIncident.Responsable ? CoutIncidentData.ResponsableDescription : CoutIncidentData.NonResponsableDescription;
    }

    protected CoutIncidentBaseDataItem()
    {

    }
}
