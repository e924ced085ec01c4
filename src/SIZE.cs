/*
 * Holds one print size entry: an ID, dimensions, names, a double price, a margin and counts.
 */
namespace BrariTia
{
	public class SIZE
	{
		public int		DATA_ID;
		public int		SIZE_WIDTH;
		public int		SIZE_HEIGHT;
		public string	DATA_NAME;
		public string	DATA_SIZE;
		public double	DATA_MONEY;
		public int		SIZE_PIXCEL;
		public int		MARGIN;
		public int		SETCOUNT;
		public int		LSIZE_RATE;
	
		public SIZE()
		{
		}
	}
}
