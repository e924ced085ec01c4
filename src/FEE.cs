/*
 * Holds one fee entry as type, name and amount, all stored as strings.
 */
namespace BrariTia
{
	public class FEE
	{
		public string	DATA_TYPE;
		public string	DATA_NAME;
		public string	DATA_MONEY;

		public FEE()
		{
		}
	}
}
