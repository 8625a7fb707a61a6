/*
 * Turns a DataTable into the combo box's bound list, optionally with a blank first row that is
 * selected by default. It also makes an empty Text clear the selection. setDataTable copies the
 * table and rebinds from scratch on every call, and Init unbinds and empties the list. Init then
 * clears the text through the overridden Text setter. The auto-complete subclass only adds
 * suggest-append completion over the list items.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// データテーブルから選択肢を作るコンボボックス。FirstBlank のとき先頭に空欄の選択肢を置く。
    /// </summary>
    public class DmsComboBox : ComboBox
    {
        /// <summary>setDataTable で先頭に空欄の選択肢を加えるか</summary>
        [Category("Dms"), DefaultValue(true)]
        public bool FirstBlank { get; set; } = true;

        /// <summary>
        /// 空の文字を入れると、空欄の選択肢がなければ何も選ばない（ComboBox は空の文字では選択を外さない）。
        /// 大文字/小文字だけを変えるとき（入力中の大文字化）は入力位置を動かさない
        /// </summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                // True only when the new text differs in letter case alone, e.g. "abc" becoming
                // "ABC". In that case the caret is saved before base.Text moves it and is restored
                // afterwards as an empty selection.
                bool recased = value != base.Text && string.Equals(value, base.Text, System.StringComparison.OrdinalIgnoreCase);
                int caret = recased ? SelectionStart : 0;
                base.Text = value;
                if (recased) Select(caret, 0);
                // Runs only when a non-blank item is selected. If the blank row is selected,
                // assigning "" leaves it selected.
                if (value == "" && SelectedIndex >= 0 && GetItemText(SelectedItem) != "")
                {
                    // Mono は選択を外すと表の位置（0 未満にならない）に合わせて先頭を選び直す。二度目で外れる
                    SelectedIndex = -1;
                    SelectedIndex = -1;
                }
            }
        }

        /// <summary>選択肢と入力を空にする</summary>
        public void Init()
        {
            // The binding is dropped first because Items cannot be changed while DataSource is
            // set.
            DataSource = null;
            Items.Clear();
            Text = "";
        }

        /// <summary>
        /// 表の行を選択肢にする（表示する列 displayMember、値の列 valueMember）。
        /// FirstBlank のときは先頭に空欄（文字列の列は ""）の行を加えて選ぶ。元の表は変えない。
        /// </summary>
        public void setDataTable(DataTable table, string displayMember, string valueMember)
        {
            // Works on a copy, so the blank row never reaches the caller's table.
            DataTable items = table.Copy();
            if (FirstBlank)
            {
                DataRow blank = items.NewRow();
                foreach (string col in new[] { displayMember, valueMember })
                {
                    // Only string columns get "". Other types stay DBNull, and a member name that
                    // the table lacks is skipped.
                    if (items.Columns.Contains(col) && items.Columns[col].DataType == typeof(string)) blank[col] = "";
                }
                items.Rows.InsertAt(blank, 0);
            }
            // Unbinding first means the new member names are never applied against the previous
            // source.
            DataSource = null;
            DisplayMember = displayMember;
            ValueMember = valueMember;
            DataSource = items;
            // Row 0 is the blank row when FirstBlank is set. An empty table with FirstBlank off
            // leaves nothing selected.
            SelectedIndex = items.Rows.Count > 0 ? 0 : -1;
        }

        /// <summary>背景をエラー色にする</summary>
        public void SetErrorColor() => ErrorColor.Set(this);

        /// <summary>背景をエラー前の色に戻す</summary>
        public void ResetErrorColor() => ErrorColor.Reset(this);
    }

    /// <summary>
    /// 入力した文字で選択肢を絞り込むコンボボックス
    /// </summary>
    public class DmsComboAutoComplete : DmsComboBox
    {
        public DmsComboAutoComplete()
        {
            AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            AutoCompleteSource = AutoCompleteSource.ListItems;
        }
    }
}
