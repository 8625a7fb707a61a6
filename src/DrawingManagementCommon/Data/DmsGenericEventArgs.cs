/*
 * Carries a message's ID, text, buttons and icon to DMSMessageBox.Generic handlers, with Result as
 * the way back; Result is object, so only a DialogResult set there replaces the dialog.
 */
using System;
using System.Windows.Forms;

namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// 汎用イベント引数（メッセージ表示・画面表示後などの通知に使う）
    /// </summary>
    public class DmsGenericEventArgs : EventArgs
    {
        public DmsGenericEventArgs() { }
        public DmsGenericEventArgs(string id, string text) { Id = id; Text = text; }
        /// <summary>ID（メッセージID 等）</summary>
        public string Id { get; set; }
        /// <summary>内容（表示した文言 等）</summary>
        public string Text { get; set; }
        /// <summary>ボタン</summary>
        public MessageBoxButtons Buttons { get; set; }
        /// <summary>アイコン</summary>
        public MessageBoxIcon Icon { get; set; }
        /// <summary>結果（ハンドラが設定するとメッセージボックスを表示せずにこの値を返す）</summary>
        public object Result { get; set; }
    }
}
