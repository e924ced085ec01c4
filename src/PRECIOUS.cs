/*
 * Pairs a data-type string with a data string in public fields.
 */
namespace BrariTia
{
	public class PRECIOUS
	{
		public string	DATA_TYPE;
		public string	DATA;

		public PRECIOUS()
		{
		}
	}
}
