/*
 * Defines the attribute input kinds and one attribute item's master settings, and turns an item
 * into FarPoint Spread cell types. getType converts the INPUT_TYPE string to DmsZokuseiType, and
 * both cell-type factories switch on it. createZokuseiCellType serves list display.
 * inputZokuseiCellType adds entry rules for date, selection and text items and otherwise falls
 * back to the display type.
 */
using FarPoint.Win.Spread.CellType;

namespace DrawingManagementCommon.Zokusei
{
    /// <summary>属性の入力種別（INPUT_TYPE の値）</summary>
    public enum DmsZokuseiType
    {
        /// <summary>テキスト</summary>
        TEXT = 1,
        /// <summary>年月日（カレンダー）</summary>
        NENGAPPI = 2,
        /// <summary>選択</summary>
        SELECT = 3,
        /// <summary>見出し（表示のみ）</summary>
        LABEL = 4,
        /// <summary>数値</summary>
        NUMBER = 5,
        /// <summary>複数選択</summary>
        MULTI = 6,
        /// <summary>ボタン</summary>
        BUTTON = 7,
        /// <summary>チェックボックス</summary>
        CHECKBOX = 8,
        /// <summary>URL</summary>
        URL = 9,
    }

    /// <summary>
    /// 属性項目（サーバの属性マスタ1件）と、その一覧・入力用のセル型
    /// </summary>
    public class ZokuseiKomoku
    {
        public string ZOKUSEI_GROUP_ID { get; set; }
        /// <summary>
        /// BindColumnName returns this ID, so it must match the name of the data table column that
        /// holds the item's values.
        /// </summary>
        public string ZOKUSEI_KOMOKU_ID { get; set; }
        /// <summary>
        /// Used as the column header, with "*" appended when MUST_INPUT_FLG is exactly "1", and as
        /// the caption of BUTTON cells.
        /// </summary>
        public string ZOKUSEI_KOMOKU_NAME { get; set; }
        /// <summary>入力種別（DmsZokuseiType の値）</summary>
        public string INPUT_TYPE { get; set; }
        /// <summary>入力書式（年月日の書式など）</summary>
        public string INPUT_FORM { get; set; }
        /// <summary>必須入力（"1":必須）</summary>
        public string MUST_INPUT_FLG { get; set; }
        /// <summary>選択のみ（"1":一覧からのみ選択）</summary>
        public string SELECT_ONLY_FLG { get; set; }
        /// <summary>IME（"1":オン）</summary>
        public string IME_MODE { get; set; }
        /// <summary>初期値</summary>
        public string INIT { get; set; }
        /// <summary>最大バイト長</summary>
        public int LENGTH { get; set; }
        /// <summary>列幅</summary>
        public int WIDTH { get; set; }
        /// <summary>並び順（0 以下は並べ替えない）</summary>
        public int RECORD_SORT_NO { get; set; }
        /// <summary>昇順・降順（ASC / DESC）</summary>
        public string ASC_DESC { get; set; }

        /// <summary>入力種別</summary>
        public DmsZokuseiType getType() => int.TryParse(INPUT_TYPE, out int t) ? (DmsZokuseiType)t : DmsZokuseiType.TEXT;

        /// <summary>データ表の列名（属性項目ID）</summary>
        public string BindColumnName() => ZOKUSEI_KOMOKU_ID;

        /// <summary>初期値（未設定は空文字）</summary>
        public string GetInitValue() => INIT ?? "";

        /// <summary>列見出し（必須項目は末尾に "*"）</summary>
        public string ColumnHeaderName() => ZOKUSEI_KOMOKU_NAME + ("1" == MUST_INPUT_FLG ? "*" : "");

        /// <summary>一覧表示用のセル型</summary>
        public ICellType createZokuseiCellType()
        {
            // INPUT_TYPE is parsed again on each call. Text that is not an integer maps to TEXT.
            // An integer outside the enum, such as 0, casts to an unnamed value and reaches the
            // default branch.
            switch (getType())
            {
                case DmsZokuseiType.BUTTON: return new ButtonCellType { Text = ZOKUSEI_KOMOKU_NAME };
                case DmsZokuseiType.CHECKBOX: return new CheckBoxCellType();
                case DmsZokuseiType.URL: return new HyperLinkCellType();
                case DmsZokuseiType.NUMBER: return new NumberCellType();
                // TEXT, NENGAPPI, SELECT, MULTI, LABEL and unknown types all display as text
                // cells, and only LABEL is read-only.
                default: return new TextCellType { ReadOnly = getType() == DmsZokuseiType.LABEL };
            }
        }

        /// <summary>入力用のセル型（文字数・書式・選択のみを反映する）</summary>
        public ICellType inputZokuseiCellType()
        {
            switch (getType())
            {
                case DmsZokuseiType.NENGAPPI:
                    // An empty INPUT_FORM falls back to yyyy/MM/dd; otherwise the stored format is
                    // used as given.
                    return new DateTimeCellType { DateTimeFormat = DateTimeFormat.UserDefined, UserDefinedFormat = string.IsNullOrEmpty(INPUT_FORM) ? "yyyy/MM/dd" : INPUT_FORM };
                case DmsZokuseiType.SELECT:
                case DmsZokuseiType.MULTI:
                    // SELECT and MULTI share one combo cell. It is editable unless SELECT_ONLY_FLG
                    // is exactly "1", so null or "0" both allow free typing.
                    return new ComboBoxCellType { Editable = "1" != SELECT_ONLY_FLG };
                case DmsZokuseiType.TEXT:
                    // A LENGTH of zero or less leaves the text cell with no maximum length.
                    return LENGTH > 0 ? new TextCellType { MaxLength = LENGTH } : new TextCellType();
                default:
                    // LABEL, NUMBER, BUTTON, CHECKBOX, URL and unknown values reuse the display
                    // cell type, so they get no extra input rules.
                    return createZokuseiCellType();
            }
        }
    }
}
