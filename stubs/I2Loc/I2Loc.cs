// Stands in for the I2 Localization library's namespace I2.Loc, which the game imports but takes no
// member from.
namespace I2.Loc
{
}
