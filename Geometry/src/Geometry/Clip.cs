/*
 * Declares a public class in the Geometry namespace with no members.
 */
namespace Geometry
{
	public class Clip
	{
	}
}
