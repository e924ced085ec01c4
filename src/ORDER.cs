/*
 * Wraps a single string of order data in one public field.
 */
namespace BrariTia
{
	public class ORDER
	{
		public string	DATA;

		public ORDER()
		{
		}
	}
}
