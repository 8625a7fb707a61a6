/*
 * Reads string-valued application settings from Properties.Settings.Default and turns each into a
 * boolean by comparing it with a fixed code such as "1", "2" or "3". One method instead returns a
 * raw value. Several methods test the same setting against different codes, so for
 * DirectSearchCustomEnter, DirectSearchCustomForcus and ZumenViewerCustom at most one method in
 * each group returns true. The class keeps no state, and every call reads the current setting
 * value, so a changed setting is seen on the next call.
 */
using System;
using System.Net.NetworkInformation;

namespace DrawingManagementParking.Common
{
    class CustomSettingsFunc
    {        

        /// <summary>
        /// 絞り込み検索(DirectSearchCustomEnter)が「1」かどうかを返す
        /// </summary>
        /// <returns>true:絞り込み検索(管理Noフォーカス) false:その他</returns>
        public static bool IsCustomEnterEtsuranForcus()
        {
            // The == operator compares string contents and returns false when the setting is null,
            // so an unset value means neither the "1" nor the "2" mode.
            return Properties.Settings.Default.DirectSearchCustomEnter == "1";
        }

        /// <summary>
        /// 絞り込み検索(DirectSearchCustomEnter)が「2」かどうかを返す
        /// </summary>
        /// <returns>true:絞り込み検索(物件名フォーカス) false:その他</returns>
        public static bool IsCustomEnterPropertyForcus()
        {
            return Properties.Settings.Default.DirectSearchCustomEnter == "2";
        }

        /// <summary>
        /// EnterKeyで絞り込み検索(DirectSearchCustomExecute)が「1」かどうかを返す
        /// </summary>
        /// <returns>true:EnterKeyで絞り込み検索する false:その他</returns>
        public static bool IsCustomEnterExecute()
        {
            // Equals is called on the setting value itself, so a null value throws
            // NullReferenceException here rather than returning false as the == checks do. The
            // same holds for the other Equals-based methods below.
            return Properties.Settings.Default.DirectSearchCustomExecute.Equals("1");
        }

        /// <summary>
        /// 検索結果なしで絞り込み検索が閉じるかどうかを返す
        /// </summary>
        /// <returns>true:検索結果なしで絞り込み検索を閉じる false:その他</returns>
        public static bool IsCustomClose()
        {
            return Properties.Settings.Default.DirectSearchCustomClose.Equals("1");
        }

        /// <summary>
        /// 起動時の入力項目にフォーカスを当てる設定が「1」かどうかを返す
        /// </summary>
        /// <returns>true:「社内仕様設定」管理Noフォーカス false:その他</returns>
        public static bool IsCustomActiveKanriNoForcus()
        {
            // DirectSearchCustomForcus is read by this method and the next two. A value other than
            // "1", "2" or "3", such as "0", makes all three return false.
            return Properties.Settings.Default.DirectSearchCustomForcus == "1";
        }

        /// <summary>
        /// 起動時の入力項目にフォーカスを当てる設定が「2」かどうかを返す
        /// </summary>
        /// <returns>true:「社内仕様設定」絞り込み物件名検索フォーカス false:その他</returns>
        public static bool IsCustomActiveEtsuranForcus()
        {
            return Properties.Settings.Default.DirectSearchCustomForcus == "2";
        }

        /// <summary>
        /// 起動時の入力項目にフォーカスを当てる設定が「3」かどうかを返す
        /// </summary>
        /// <returns>true:「社内仕様設定」図面管理物件名フォーカス false:その他</returns>
        public static bool IsCustomActivePropertyForcus()
        {
            return Properties.Settings.Default.DirectSearchCustomForcus == "3";
        }

        /// <summary>
        /// 起動前にクリアする項目管理Noが「1」かどうかを返す
        /// </summary>
        /// <returns>true:起動前にクリアする false:その他</returns>
        public static bool IsCustomActiveKanriNoClear()
        {
            return Properties.Settings.Default.DirectSearchCustomClearKanriNo.Equals("1");
        }
            
        /// <summary>
        /// 絞り込み検索(DirectSearchCustomEtsuran)が「1」かどうかを返す
        /// </summary>
        /// <returns>true:複数選択時1行もあればビューワーが開く false:その他</returns>
        public static bool IsCustomEtsuranSingleViewer()
        {
            return Properties.Settings.Default.DirectSearchCustomEtsuran.Equals("1");
        }

        /// <summary>
        /// SearchOnlyCustom が"1"かどうかを返す
        /// </summary>
        /// <returns>true:検索条件画面にピン設定がない場合、１行や０行でも検索条件画面が開く false:その他</returns>
        public static bool IsCustomSearchOnlySingleViewer()
        {
            return Properties.Settings.Default.SearchOnlyCustom.Equals("1");
        }

        /// <summary>
        /// "ExcelAddinCustom"の設定値を返す
        /// </summary>
        /// <returns>ExcelAddinCustomの設定値("1"/"2"等)</returns>
        public static string GetExcelAddinCustom()
        {
            // The value is returned as is, without any comparison, so callers decide what each
            // code means and must handle null themselves.
            return Properties.Settings.Default.ExcelAddinCustom;
        }

        /// <summary>
        /// "ZumenViewerCustom"が"1"かどうかを返す
        /// </summary>
        /// <returns>true:図面ビューワーカスタム1</returns>
        public static bool IsCheckEveryTimeZumenViewer()
        {
            return Properties.Settings.Default.ZumenViewerCustom == "1";
        }
        /// <summary>
        /// "ZumenViewerCustom"が"2"かどうかを返す
        /// </summary>
        /// <returns>true:図面ビューワーカスタム2</returns>
        public static bool IsNewAlwaysZumenViewer()
        {
            return Properties.Settings.Default.ZumenViewerCustom == "2";
        }
        /// <summary>
        /// "ZumenViewerCustom"が"3"かどうかを返す
        /// </summary>
        /// <returns>true:図面ビューワーカスタム3</returns>
        public static bool IsExistingAlwaysZumenViewer()
        {
            // A null ZumenViewerCustom also counts as mode 3, so with no value set this is the
            // only one of the three viewer checks that returns true. An empty string or any other
            // code makes all three return false.
            return Properties.Settings.Default.ZumenViewerCustom == "3" || Properties.Settings.Default.ZumenViewerCustom == null;
        }

    }
}
