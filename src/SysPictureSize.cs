/*
 * Lazily builds one shared list of print sizes from the loaded settings, in file order, with the
 * index of the size chosen for the whole program.
 */
using System.Collections;

namespace BrariTia
{
	// システム全体で選択されているプリントサイズ
	internal sealed class SysPictureSize
	{
		public ArrayList	SizeArray;		// 設定ファイルのSIZE（ファイル順）
		public int			SelectedID;		// 選択されているサイズのインデックス値

		private SysPictureSize()
		{
			SizeArray = new ArrayList(XmlInfo.getXmlInformation().SIZE);
		}

		public static SysPictureSize Instance
		{
			get
			{
				if( instance == null )
					instance = new SysPictureSize();
				return instance;
			}
		}
		private static SysPictureSize instance;
	}
}
