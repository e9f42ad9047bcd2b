// Stand-in for the Hydra library, which no package registry serves: EDroit.cs and
// FavoriViewModel.cs import these namespaces and use nothing from them. A namespace reaches
// another assembly only through a type, hence one internal placeholder in each.
namespace Hydra.Model.Attributes
{
    internal static class Placeholder
    {
    }
}

namespace Hydra.Enum
{
    internal static class Placeholder
    {
    }
}
