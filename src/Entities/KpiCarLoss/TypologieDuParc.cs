using System.ComponentModel.DataAnnotations.Schema;

namespace Dravotra.Reports.Commons.Models.Entities.KpiCarLoss
{
    /// <summary>
    /// Adds no columns of its own but is mapped to its own table.
    /// </summary>
    [Table("TypologieDuParcs", Schema = "KpiCarLoss")]
    public class TypologieDuParc : AbstractKpiCarLossEntityDetails
    {
        public TypologieDuParc() { }
    }
}
