/*
 * Holds a user's identity and rights: global rights in Droits and per-object rights in DroitsSur
 * keyed by id, which HaveRight and HaveRightOn check.
 */
using Dravotra.Reports.Commons.Models.Entities.Configs;
using System.Collections.Generic;

namespace Dravotra.Reports.Commons.Models
{
	public class UserRight
	{
		public string Id { get; set; }

		public string Agence { get; set; }

		public List<EDroit> Droits { get; set; } = new();

		public Dictionary<string, List<EDroit>> DroitsSur { get; set; } = new();

		public string DisplayName { get; set; }

		public string Identifiant { get; set; }

		public bool IsConnected { get; set; }

		public bool HaveRight(System.Enum droit)
		{
			// An enum of another type than EDroit casts to null, which matches no element, so the
			// result is false.
			return Droits.Any(d => d == droit as EDroit?);
		}

		public bool HaveRightOn(System.Enum droit, string id)
		{
			if(id == null)
			{
				return false;
			}

			if (!DroitsSur.ContainsKey(id))
			{
				return false;
			}

			return DroitsSur[id].Any(d => d == droit as EDroit?);
		}
	}
}
