namespace BrariTia
{
	/// <summary>
	/// Root of the shop settings file (info_tax.xml).
	/// </summary>
	public class INFORMATION
	{
		public SIZE[]		SIZE;
		public FEE[]		FEE;
		public POSTAGE[]	POSTAGE;
		public PRECIOUS[]	PRECIOUS;
		public ORDER[]		ORDER;

		public INFORMATION()
		{
		}
	}
}
