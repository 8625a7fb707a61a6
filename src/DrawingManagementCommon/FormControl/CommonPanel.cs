/*
 * Provides the bottom bar shared by every screen, made of a status label and a close button, plus
 * a shared holder for the current client size. Create adds both controls to a form. It also hooks
 * an Application.Idle handler that copies MessageHandler.I.StatusMessage into the label, and
 * removes that handler when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Stec.Common.MessageHandler;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 画面共通の配置：各画面に共通の部品（ステータスメッセージの表示、閉じるボタン）を置き、
    /// 画面の表示領域の大きさを保持する（画面サイズ変更時に DmsBaseForm が設定する）。
    /// </summary>
    public class CommonPanel
    {
        /// <summary>共有インスタンス（表示中の画面の大きさを持つ）</summary>
        public static CommonPanel Instance { get; } = new CommonPanel();

        /// <summary>共通部品の高さ</summary>
        public const int BarHeight = 28;

        /// <summary>画面の表示領域の大きさ（タイトルバーを除く）</summary>
        public Size FormSize { get; private set; }

        /// <summary>画面の表示領域の大きさを設定する</summary>
        public void SetFormSize(Size size) => FormSize = size;

        /// <summary>
        /// 画面の下端に共通部品を置く：左にステータスメッセージ、右に閉じるボタン（画面の表示パネルより前面）。
        /// ステータスメッセージは表示が空いた時に共有のメッセージを読み直す。
        /// </summary>
        public static void Create(Form form)
        {
            // The label starts 4 px from the left and stops 100 px short of the right edge, and
            // stretches with the width. Math.Max keeps the width from going negative on very
            // narrow forms.
            var status = new Label
            {
                Name = "CommonPanel_Status",
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
                Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom,
                Bounds = new Rectangle(4, form.ClientSize.Height - BarHeight, Math.Max(0, form.ClientSize.Width - 100), BarHeight),
            };
            // The button is 84 px wide, sits 4 px from the right edge, and is inset 2 px inside
            // the 28 px bar.
            var close = new Button
            {
                Name = "CommonPanel_Close",
                Text = "閉じる",
                Anchor = AnchorStyles.Right | AnchorStyles.Bottom,
                Bounds = new Rectangle(form.ClientSize.Width - 88, form.ClientSize.Height - BarHeight + 2, 84, BarHeight - 4),
            };
            close.Click += (s, e) => form.Close();
            // Text is assigned only when the message has changed, so the label is not reset on
            // every idle pass.
            EventHandler idle = (s, e) => { if (status.Text != MessageHandler.I.StatusMessage) status.Text = MessageHandler.I.StatusMessage; };
            Application.Idle += idle;
            // Without this unsubscribe, the static Idle event would keep referencing the closed
            // form's label and keep updating it.
            form.FormClosed += (s, e) => Application.Idle -= idle;
            form.Controls.Add(status);
            form.Controls.Add(close);
        }
    }
}
