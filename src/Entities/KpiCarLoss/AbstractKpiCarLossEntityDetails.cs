/*
 * Adds Marque, Modele and Immatriculation to the car-loss base; the protected constructor lets
 * only subclasses create instances.
 */
namespace Dravotra.Reports.Commons.Models.Entities.KpiCarLoss
{
    public abstract class AbstractKpiCarLossEntityDetails : AbstractKpiCarLossEntity
    {
        public string Marque { get; set; }
        public string Modele { get; set; }
        public string Immatriculation { get; set; }
        protected AbstractKpiCarLossEntityDetails() { }
    }
}
