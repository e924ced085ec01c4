/*
 * Models order data for each photo. PictureClass holds a file path. OrderPicture extends it with
 * one count per entry in the shared SysPictureSize list, kept in two parallel arrays of the same
 * length, so one photo can carry counts for several sizes. Each SetOrderSize overload rebuilds
 * both arrays from that list, places the given count at one index and records that index as
 * selected. GoodsOrder holds a goods item with a string price and an integer count.
 */
using System.Windows.Forms;

namespace BrariTia
{
	// 写真配送画像クラス
	// 写真はDPIから裁ち落とし用のカット線がどのあたりになるかを決め、それを元に印刷原稿は作られるが
	// 印刷物は写真を印刷するため実際の原稿とはズレが生じるその誤差を吸収するためのクラスである
	// このクラスはそれぞれのデジカメ写真１枚ずつに持たせるものであるため、プロパティ上は
	// サイズ、枚数複数もてるようにしている
	internal class OrderPicture : PictureClass
	{
		public bool				DateChk;
		public SIZE[]			OrderSize;
		public int[]			OrderCount;
		public int				SelectedSizeIndex;		// 選択されているサイズ一覧上のインデックス値
		public bool				IsSetItem;				// ライブ配送のみで使用する変数で指定サイズが内側セットアイテムの場合はtrue
		public string			NameCardFilePath;		// ライブ配送のみで使用する変数で名刺の場合に使用する指定ファイルパス
		public string			HostFileName = "";		// 内側配送に使う、あるいは余白表示で使うファイル名とＵＲＬ

		public OrderPicture(string fpath) : base(fpath)
		{
			DateChk			= false;
		}

		public string GetUnit
		{
			get
			{
				if( IsSetItem == false )
					return "枚";
				return "Set";
			}
		}

		/// <summary>
		/// With three sizes, SelectedID 1 and count 5, OrderCount becomes {0,5,0}. If SelectedID
		/// matches no index, every count is 0 and SelectedSizeIndex keeps its earlier value.
		/// </summary>
		public void SetOrderSize(int count)
		{
			SysPictureSize	sps = SysPictureSize.Instance;
			int				max = sps.SizeArray.Count;
			// Both arrays are reallocated, so any counts from an earlier call are lost.
			OrderSize			= new SIZE[max];
			OrderCount			= new int[max];
			for(int i = 0; i < max; i++)
			{
				// Each list element must be a SIZE, or the cast throws InvalidCastException.
				OrderSize[i]			= (SIZE)sps.SizeArray[i];
				OrderCount[i]			= 0;
				if(sps.SelectedID == i)
				{
					OrderCount[i]		= count;
					SelectedSizeIndex	= i;
				}
			}
		}

		/// <summary>
		/// Works like the overload above, but the index comes from size_id; an out-of-range size_id
		/// leaves every count at 0.
		/// </summary>
		public void SetOrderSize(int size_id, int count)
		{
			SysPictureSize	sps = SysPictureSize.Instance;
			int max = sps.SizeArray.Count;
			OrderSize = new SIZE[max];
			OrderCount = new int[max];
			for (int i = 0; i < max; i++)
			{
				OrderSize[i] = (SIZE)sps.SizeArray[i];
				OrderCount[i] = 0;
				if (size_id == i)
				{
					OrderCount[i] = count;
					SelectedSizeIndex = i;
				}
			}
		}
	}

	// 写真画像クラス：デジカメ写真１枚のファイルパスを持つ
	internal class PictureClass
	{
		public string			FilePath;

		public PictureClass(string fpath)
		{
			FilePath		= fpath;
		}
	}

	internal class GoodsOrder
	{
		public string	GoodsName;
		public string	GoodsID;
		public string	GoodsPrice;
		public int		OrderCount;
	}
}
