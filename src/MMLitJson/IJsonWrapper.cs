/*
 * Declares a parameterless delegate type whose invocations return an IJsonWrapper.
 */
using LitJson;

namespace MMLitJson
{
	public delegate IJsonWrapper WrapperFactory ();
}
