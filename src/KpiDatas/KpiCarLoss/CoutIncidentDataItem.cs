/*
 * Collapses a group of incident cost records into one item, taking the base fields from the first
 * record and summing the costs.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dravotra.Reports.Commons.Models.KpiDatas.KpiCarLoss
{
    public class CoutIncidentDataItem : CoutIncidentBaseDataItem
    {
        public double Cout { get; set; }

        /// <summary>
        /// The sequence must hold at least one record, since First() throws on an empty sequence.
        /// </summary>
        public CoutIncidentDataItem(IEnumerable<Entities.KpiCarLoss.CoutIncident> coutIncidents)
                :base(coutIncidents.First())
        {
            Cout = coutIncidents.Sum(i => i.Cout);
        }

        public CoutIncidentDataItem() { }
    }
}
