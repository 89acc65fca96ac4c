/*
 * A summoned unit that adds nothing to the base summoned behaviour.
 */
namespace BELVOLOR
{
	public class InvokedMelee : Invoked
	{
	}
}
