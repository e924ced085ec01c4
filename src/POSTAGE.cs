/*
 * Wraps a single postage data string in one public field.
 */
namespace BrariTia
{
	public class POSTAGE
	{
		public string	DATA;

		public POSTAGE()
		{
		}
	}
}
