// Stand-in for the maker's framework type Void: the "no parameter / no result" type of a screen.
// It lives in the namespace Solribex so that it is found before System.Void in the files'
// own namespaces.
namespace Solribex
{
    public readonly struct Void
    {
    }
}
