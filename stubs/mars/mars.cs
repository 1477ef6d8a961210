// Stands in for the namespaces mars and mars.Model, which the game imports but takes no member from.
namespace mars.Model
{
}
