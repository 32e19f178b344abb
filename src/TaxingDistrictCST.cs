/*
 * Column names for the tax-category DataSet table and three rounding-method labels; TD_NO is
 * upper-case "NO", unlike AccountTitleCST.AT_NO's "No".
 */
namespace ElnoZo
{
	/// <summary>
	/// 課税区分データ・・・Dataset・カラム名称
	/// </summary>
	internal class TaxingDistrictCST{
		public const string TD_NO = "NO";
		public const string TD_NAME = "名称";
		public const string TD_KEYID = "短縮ID";
		public const string TD_TAX = "税率";
		public const string TD_ROUNDING_OFF = "端数計算方法";
		public const string TD_ID = "課税区分データＩＤ";
		public const string TD_ROUND_UP = "切上げ";
		public const string TD_ROUND_DOWN = "切捨て";
		public const string TD_HALF_ADJUST = "四捨五入";
	}
}
