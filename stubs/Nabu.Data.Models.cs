// Stand-in for the Nabu data library, which no package registry serves: only the entity
// interface that the KPI entities implement. Nothing calls a member through it.
namespace Nabu.Data.Models;

public interface IEntity
{
}
