/*
 * Shows a dialog of checkboxes where the user picks which instruction-sheet items to import, and
 * returns the choice as a set of enum keys. The constructor builds its state in a fixed order:
 * labels, then disabling items for CSV import, then collecting the enabled checkboxes into an
 * all-items list and a header-only list, then mapping each checkbox to its enum key, then wiring
 * events. The header checkbox and the header items keep each other in step through two handlers
 * that share a bulk-change flag. On Execute, the checked items become ShijishoImportTargetList and
 * the dialog closes with OK. Construction errors are logged and exposed through HasError instead
 * of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Const;
using Stec.Common.Log;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 指示ー項目選択
    /// </summary>
    public partial class GP0002R_SelectImportItem : DmsBaseForm
    {
        /// <summary>
        /// エラー
        /// </summary>
        public bool HasError => _hasError;

        /// <summary>
        /// 取込対象リスト
        /// </summary>
        public HashSet<Enum> ShijishoImportTargetList => _shijishoImportTargetList;

        /// <summary>
        /// 取込対象リスト
        /// </summary>
        private HashSet<Enum> _shijishoImportTargetList;
        /// <summary>
        /// エラー
        /// </summary>
        private bool _hasError = false;
        /// <summary>
        /// 取込項目リスト（すべての項目）
        /// </summary>
        private readonly List<DmsCheckbox> importItemListAll = new List<DmsCheckbox>();
        /// <summary>
        /// 取込項目リスト（ヘッダ情報のみ）
        /// </summary>
        private readonly List<DmsCheckbox> importItemListHeaderOnly = new List<DmsCheckbox>();
        /// <summary>
        /// 取込対象名辞書
        /// </summary>
        private readonly Dictionary<Control, Enum> importNameDictionary = new Dictionary<Control, Enum>();
        /// <summary>
        /// CSVインポート部監視指示書だと更新不可のチェックボックスリスト
        /// </summary>
        private readonly List<DmsCheckbox> csvNGList = new List<DmsCheckbox>();

        /// <summary>
        /// 指示書部に存在する指示書からの呼び出しかどうか falseだとCSVインポート
        /// </summary>
        private bool isFromShijiYobidashi = false;

        /// <summary>
        /// ヘッダ情報チェック状態一括変更フラグ
        /// </summary>
        private bool isChangeBulk = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GP0002R_SelectImportItem(bool isFromShijiYobidashi = false)
        {
            // Designer setup must come first because every later step reads the checkboxes and
            // panels it creates.
            InitializeComponent();

            // In the designer only the layout is built, so the lists, the dictionary and the event
            // handlers stay empty.
            if (DesignMode) return;

            // Any failure in these steps is logged and recorded in _hasError rather than rethrown,
            // so the caller has to check HasError before using the form.
            try
            {
                this.isFromShijiYobidashi = isFromShijiYobidashi;

                //ラベル初期化
                InitLabel();

                // InitControl has to run before InitImportItemList. The collector skips disabled
                // checkboxes, so the ones disabled for CSV import never enter either list and are
                // never imported or counted toward the header state.
                InitControl();

                //取込項目リスト初期化
                InitImportItemList(Pnl_Select, false);

                //取込対象名、チェックボックスの辞書を作成
                InitDictionary();

                //イベント初期化
                InitEvent();
            }
            catch (Exception ex)
            {
                StecLogger.Fatal(ex);
                _hasError = true;
            }
        }

        /// <summary>
        /// ラベル初期化
        /// </summary>
        private void InitLabel()
        {
            // The designer Text values are overwritten here with strings from DmsLanguage, so
            // visible captions are decided by these LabelId lookups rather than by the designer.
            Btn_Execute.Text = DmsLanguage.GetText(LabelId.ImportExecute);
            Btn_Cancel.Text = DmsLanguage.GetText(LabelId.LineCancel);
            Chk_SeihinKbn.Text = DmsLanguage.GetText(LabelId.SeihinKbn2);
            Chk_Suetsuke.Text = DmsLanguage.GetText(LabelId.suetsuke);
            Chk_InstSheetType.Text = DmsLanguage.GetText(LabelId.InstSheetType);
            Chk_Assy.Text = DmsLanguage.GetText(LabelId.TehaiAssy2);
            Chk_KanriCode.Text = DmsLanguage.GetText(LabelId.KanriCode2);
            Chk_Hosyu.Text = DmsLanguage.GetText(LabelId.Hosyu);
            Chk_BukkenName.Text = DmsLanguage.GetText(LabelId.PropertyName);
            Chk_FuryoCode.Text = DmsLanguage.GetText(LabelId.BadCode2);
            Chk_HakkoUser.Text = DmsLanguage.GetText(LabelId.HakkoNameParenthesis);
            Chk_HyomenShori.Text = DmsLanguage.GetText(LabelId.HyomenShori2);
            Chk_Katashiki.Text = DmsLanguage.GetText(LabelId.Katashiki);
            Chk_HakkoRiyu.Text = DmsLanguage.GetText(LabelId.HakkoRiyu);
            Chk_Nonyusaki.Text = DmsLanguage.GetText(LabelId.Nonyusaki);
            Chk_KiboNoki.Text = DmsLanguage.GetText(LabelId.KiboNoki2);
            Chk_GenpinShori.Text = DmsLanguage.GetText(LabelId.GenpinShori);
            Chk_KanrenShijishoNo.Text = DmsLanguage.GetText(LabelId.KanrenShijishoNo);
            Chk_SendOrderInstructMail.Text = DmsLanguage.GetText(LabelId.SendOrderInstructMail);
            Chk_OrderInstructType.Text = DmsLanguage.GetText(LabelId.OrderInstructType);
            Chk_Haifusaki.Text = DmsLanguage.GetText(LabelId.Haifusaki);
            Chk_Header.Text = DmsLanguage.GetText(LabelId.CorporateInfo);
            Chk_Sagyo.Text = DmsLanguage.GetText(LabelId.SagyoShosai);
            Chk_Daisu.Text = DmsLanguage.GetText(LabelId.Daisu2);
            Chk_SendMailGroup.Text = DmsLanguage.GetText(LabelId.SendMailGroup);
            Chk_Meisai.Text = DmsLanguage.GetText(LabelId.Meisai2);
            Chk_SpecialNotes.Text = DmsLanguage.GetText(LabelId.SpecialNotes);
            Chk_SeisakuOrder.Text = DmsLanguage.GetText(LabelId.SeisakuOrder2);
        }

        private void InitControl()
        {
            // When called from CSV import (the constructor default is false), three items cannot
            // be imported, so they are unchecked and disabled.
            if (!isFromShijiYobidashi)
            {
                //指示書部の個別指示書作成 指示書読込、新規作成、コピー登録（指示書情報）からの呼び出しでない場合
                csvNGList.AddRange(new[] { Chk_SeisakuOrder, Chk_Katashiki, Chk_Nonyusaki });
                foreach (var item in csvNGList)
                {
                    // The chained assignment sets Checked to false and then Enabled to false. This
                    // class attaches its CheckedChanged handlers only later in InitEvent, so none
                    // of them react here.
                    item.Enabled = item.Checked = false;
                }
            }
        }

        /// <summary>
        /// 取込対象名、チェックボックスの辞書を作成
        /// </summary>
        private void InitDictionary()
        {
            // Every checkbox except Chk_Header needs an entry here, because HasImportTarget looks
            // up each checked item with the indexer and would throw KeyNotFoundException if one
            // were missing. Add also throws if the same checkbox is added twice. The keys come
            // from two different enum types, which is why the dictionary and the result set are
            // typed as Enum.
            importNameDictionary.Add(Chk_SeihinKbn, TBW_SHIJISHO_HEADER.SEIHIN_KBN);
            importNameDictionary.Add(Chk_InstSheetType, TBW_SHIJISHO_HEADER.BUNSHO_CODE);
            importNameDictionary.Add(Chk_Assy, TBW_SHIJISHO_HEADER.ASSY_CODE);
            importNameDictionary.Add(Chk_KanriCode, TBW_SHIJISHO_HEADER.KANRI_CODE);
            importNameDictionary.Add(Chk_Suetsuke, TBW_SHIJISHO_HEADER.SUETSUKE_FLG);
            importNameDictionary.Add(Chk_Hosyu, TBW_SHIJISHO_HEADER.HOSYU_FLG);
            importNameDictionary.Add(Chk_BukkenName, TBW_SHIJISHO_HEADER.JISSHI);
            importNameDictionary.Add(Chk_FuryoCode, TBW_SHIJISHO_HEADER.BAD_CODE);
            importNameDictionary.Add(Chk_HakkoUser, TBW_SHIJISHO_HEADER.HAKKO_NAME);
            importNameDictionary.Add(Chk_HyomenShori, TBW_SHIJISHO_HEADER.HYOMEN_SYORI);
            importNameDictionary.Add(Chk_Katashiki, TBW_SHIJISHO_HEADER.KATASHIKI);
            importNameDictionary.Add(Chk_HakkoRiyu, TBW_SHIJISHO_HEADER.HAKKO_RIYU);
            importNameDictionary.Add(Chk_Nonyusaki, TBW_SHIJISHO_HEADER.NONYUSAKI);
            importNameDictionary.Add(Chk_KiboNoki, TBW_SHIJISHO_HEADER.KIBO_NOKI);
            importNameDictionary.Add(Chk_GenpinShori, TBW_SHIJISHO_HEADER.GENPIN_SYORI);
            importNameDictionary.Add(Chk_KanrenShijishoNo, ConstValueParking.SHIJISHO_IMPORT_TARGET.KANREN_SHIJISHONO);
            importNameDictionary.Add(Chk_SendOrderInstructMail, TBW_SHIJISHO_HEADER.TEHAI_SHIJIMAIL_FLG);
            importNameDictionary.Add(Chk_OrderInstructType, TBW_SHIJISHO_HEADER.TEHAI_HAKKO_KBN);
            importNameDictionary.Add(Chk_Haifusaki, ConstValueParking.SHIJISHO_IMPORT_TARGET.HAIFU);
            importNameDictionary.Add(Chk_Sagyo, ConstValueParking.SHIJISHO_IMPORT_TARGET.SAGYO);
            importNameDictionary.Add(Chk_Daisu, ConstValueParking.SHIJISHO_IMPORT_TARGET.DAISU);
            importNameDictionary.Add(Chk_SendMailGroup, TBW_SHIJISHO_HEADER.MAIL_GROUP_ID);
            importNameDictionary.Add(Chk_Meisai, ConstValueParking.SHIJISHO_IMPORT_TARGET.MEISAI);
            importNameDictionary.Add(Chk_SpecialNotes, TBW_SHIJISHO_HEADER.TOKKIJIKO);
            importNameDictionary.Add(Chk_SeisakuOrder, ConstValueParking.SHIJISHO_IMPORT_TARGET.SEISAKU_SHIJI);
        }

        /// <summary>
        /// 取込項目リスト初期化 蓄積用
        /// </summary>
        /// <param name="control">TopLevelControl(最上位のフォームＰａｎｅｌ)</param>
        /// <param name="isHeaderInfo">Trueならヘッダ情報パネル以下のコントロール</param>
        private void InitImportItemList(Control control, bool isHeaderInfo)
        {
            // Walks the control tree depth-first. TableLayoutPanel and FlowLayoutPanel both derive
            // from Panel, so every layout panel, Pnl_Button included, is descended into, while
            // buttons match neither branch and are ignored.
            foreach (Control c in control.Controls)
            {
                if (c is DmsCheckbox && c.Enabled)
                {
                    // Chk_Header is the bulk toggle itself, not an importable item, so it is kept
                    // out of both lists.
                    if (c != Chk_Header)
                    {
                        importItemListAll.Add(c as DmsCheckbox);
                        if (isHeaderInfo)
                        {
                            importItemListHeaderOnly.Add(c as DmsCheckbox);
                        }
                    }
                }
                else if (c is Panel)
                {
                    //ヘッダ情報のスコープだったらヘッダ情報だけフラグを渡す
                    bool b = isHeaderInfo || c == Pnl_Header;
                    // Once the walk is inside Pnl_Header, the flag stays true for nested panels,
                    // so the two checkboxes in Pnl_Order also count as header items. For example,
                    // Chk_SendOrderInstructMail sits in Pnl_Order inside Pnl_Header and lands in
                    // both lists, while Chk_Sagyo sits directly in Pnl_Select and lands only in
                    // importItemListAll.
                    InitImportItemList(c, b);
                }
            }
        }

        /// <summary>
        /// イベント初期化
        /// </summary>
        private void InitEvent()
        {
            // Only header items get the per-item handler, so checkboxes outside Pnl_Header never
            // change Chk_Header.
            Chk_Header.CheckedChanged += Chk_Header_CheckedChanged;
            foreach (var item in importItemListHeaderOnly)
            {
                item.CheckedChanged += Chk_HeaderItem_CheckedChanged;
            }
        }

        /// <summary>
        /// ヘッダ情報チェックボックスチェック時の処理（一括変更と単体で動作を変更する）
        /// </summary>
        private void Chk_Header_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag makes Chk_HeaderItem_CheckedChanged ignore the CheckedChanged event
                // raised by each item set in the loop, so the header state is not re-evaluated
                // partway through the update.
                isChangeBulk = true;
                SetHeaderItemCheckStatusBulk(Chk_Header.Checked);
                isChangeBulk = false;
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// ヘッダ情報の項目すべてチェックする
        /// </summary>
        /// <param name="value"></param>
        private void SetHeaderItemCheckStatusBulk(bool value)
        {
            foreach (var item in importItemListHeaderOnly)
            {
                item.Checked = value;
            }
        }

        /// <summary>
        /// ヘッダ情報の項目チェックを変更した時
        /// </summary>
        private void Chk_HeaderItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isChangeBulk) return;  //一括変更中は動作しない
                SetHeaderCheckStatus();
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// ヘッダ情報の項目状態を確認して、すべてチェックされているか、一つでもチェック外されているか
        /// </summary>
        private void SetHeaderCheckStatus()
        {
            // Chk_SeihinKbn serves as the reference value. It sits in Pnl_Header and is never
            // disabled, so it is always in importItemListHeaderOnly.
            var checkValue = Chk_SeihinKbn.Checked;
            foreach (var item in importItemListHeaderOnly)
            {
               // Any disagreement means the items are mixed, and Chk_Header is left as it is. For
               // example, with all header items checked, unchecking one returns here and
               // Chk_Header stays checked; unchecking the last checked item makes all of them
               // false, and Chk_Header becomes unchecked.
               if(item.Checked != checkValue) return;
            }

            //ヘッダ情報の項目で値がすべてが一致したら一括変更イベントを止めてヘッダ情報に反映する
            if (Chk_Header.Checked != checkValue)
            {
                // The bulk handler is detached while Chk_Header is set; otherwise the change would
                // push the same value back onto every header item.
                Chk_Header.CheckedChanged -= Chk_Header_CheckedChanged;
                Chk_Header.Checked = checkValue;
                Chk_Header.CheckedChanged += Chk_Header_CheckedChanged;
            }
        }

        /// <summary>
        /// 取込実行
        /// </summary>
        private void Btn_Execute_Click(object sender, EventArgs e)
        {
            try
            {
                // HasImportTarget also builds the result set as a side effect, so
                // ShijishoImportTargetList is filled only once Execute is pressed. When nothing is
                // checked, message E0002 is shown and the dialog stays open.
                if (!HasImportTarget())
                {
                    DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.ImportTarget));
                    return;
                }

                // A DialogResult of OK is the signal that ShijishoImportTargetList holds the
                // chosen items.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// 取込対象があるか
        /// </summary>
        /// <returns>一つでもチェックがあればtrue</returns>
        private bool HasImportTarget()
        {
            // A new set is created on every call, so a retry after the error message reflects only
            // the current checks.
            _shijishoImportTargetList = new HashSet<Enum>();

            foreach (var item in importItemListAll)
            {
                if (item.Checked)
                {
                    // Only enabled checkboxes were collected, so items disabled for CSV import
                    // never reach the set.
                    _shijishoImportTargetList.Add(importNameDictionary[item]);
                }
            }

            //一つでもチェックあるか
            if (_shijishoImportTargetList.Count == 0) return false;

            return true;
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without setting DialogResult to OK, and ShijishoImportTargetList stays
                // null if Execute was never pressed.
                Close();
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }
    }
}
