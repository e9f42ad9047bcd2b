/*
 * Data-free marker attribute; only its presence on a target can matter.
 */
using System;

namespace Dravotra.Reports.Commons.Models.Entities.Configs
{
    public class AccessPageAttribute : Attribute
    {
        public AccessPageAttribute() { }
    }
}
