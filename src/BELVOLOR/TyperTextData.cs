/*
 * Holds one piece of typewriter text and returns its first characters, wrapped in a rich-text
 * color tag when a color is set.
 */
using Gamelogic;
using MMLib;
using MMLib.UI;
namespace BELVOLOR
{
    public class TyperTextData
    {
        public int GroupId;
        public string TextContent;
        public string ColorString;

        /// <summary>
        /// For example, with TextContent "Hello", index 3 gives "Hel", or
        /// "&lt;color=red&gt;Hel&lt;/color&gt;" when ColorString is "red". An index above the
        /// length gives an empty string, an index equal to the length gives the whole text, and a
        /// negative index makes Substring throw.
        /// </summary>
        public string GetStringData(int index)
        {
            if (index > TextContent.Length)
            {
                return string.Empty;
            }

            if(string.IsNullOrEmpty(ColorString))
            {
                return TextContent.Substring(0, index);
            }
            else
            {
                return string.Format("<color={0}>{1}</color>", ColorString, TextContent.Substring(0, index));
            }
        }
    }
}
