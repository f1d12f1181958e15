// Stand-in for the Boo.Lang runtime, which NuGet does not serve: six scripts name the namespace
// by `using` and call nothing in it.
namespace Boo.Lang.Runtime { }
