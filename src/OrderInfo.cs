/*
 * Collects the fields written to a print order information file. Each field is a string that
 * starts empty, so unset items read as empty text rather than null. Amounts such as the subtotal,
 * tax, total and postage are strings too, so any arithmetic needs parsing first.
 */
namespace BrariTia
{
    public class OrderInfo
    {
        //印刷オーダー情報ファイルの出力項目

        //お届け日
        public string ORDER_DELIVERY = "";

        //定型郵便選択チェック
        public string ORDER_SETTLEMENT = "";

        //お届け先選択チェック
        public string ORDER_RECIEVE = "";

        //Ｋのマーク選択チェック
        public string K_SELECT = "";

        //Ｋのマークパスワード
        public string K_PWD = "";

        //納品書明細選択チェック
        public string MEISAI_SELECT = "";

        //糊なし選択チェック
        public string IMAGE_YOHAKU_SELECT = "";

        //コメント欄
        public string COMMENT = "";

        //小計金額
        public string ORDER_SUB_TOTAL = "";

        //消費税
        public string ORDER_TAX = "";

        //合計金額
        public string ORDER_TOTAL_MONEY = "";

        //郵便料金
        public string ORDER_POSTAGE = "";

        //無料配送ドメイン
        public string DOMAIN = "";
    }
}
