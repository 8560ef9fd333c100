/*
 * The type files import this namespace but use no type from it; it is declared so that their
 * using directives resolve.
 */
namespace SolneVio.Comparers
{
}
