/*
 * Stand-in for the Thrift C# runtime's collections namespace. The generated files import it and
 * use none of its types; this empty class only keeps the namespace present.
 */
namespace Thrift.Collections
{
	internal static class CollectionsNamespace
	{
	}
}
