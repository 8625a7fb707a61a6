/*
 * Holds the string keys the form's partial class compares against. The names of controls are
 * matched with Control.Name in switch cases of a settings-change handler, and the message IDs are
 * looked up in the message table. Each control constant is built with nameof on itself, so its
 * value is always exactly its own identifier. Renaming a constant therefore changes the string it
 * holds, and the matching control's Name must change with it. Both nested classes are private
 * static, so only this form can reach them.
 */
using DrawingManagementCommon.FormControl;

namespace DrawingManagementParking.Window
{
    public partial class G8002PA_CopyRequest_N : DmsBaseForm
    {
        /// <summary>
        /// 設定変更イベントの対象コントロール名（Control.Name と同じ値。switch の case に使う）
        /// </summary>
        private static class TargetCmts
        {
            /// <summary>
            /// nameof yields the constant's own name, so Rad_IraiCopy holds "Rad_IraiCopy". Being
            /// const, these values are legal switch case labels, which static readonly fields would
            /// not be.
            /// </summary>
            public const string Rad_IraiCopy = nameof(Rad_IraiCopy);
            public const string Rad_IraiSagyo = nameof(Rad_IraiSagyo);
            public const string Rad_IraiRegist = nameof(Rad_IraiRegist);
            /// <summary>
            /// Check box names follow the same rule. A constant whose string matches no control's
            /// Name simply never hits its case, with no error raised.
            /// </summary>
            public const string Chk_OriFuyo = nameof(Chk_OriFuyo);
            public const string Chk_OriNormal = nameof(Chk_OriNormal);
            public const string Chk_OriFile = nameof(Chk_OriFile);
            public const string Chk_DaishiFuyo = nameof(Chk_DaishiFuyo);
            public const string Chk_Daishi = nameof(Chk_Daishi);
            public const string Chk_Vinyl = nameof(Chk_Vinyl);
            public const string Chk_DaishiFile = nameof(Chk_DaishiFile);
            public const string Chk_NoPrintSame = nameof(Chk_NoPrintSame);
            public const string Chk_DoPrintSame = nameof(Chk_DoPrintSame);
            public const string Chk_NyushukkoFuyo = nameof(Chk_NyushukkoFuyo);
            public const string Chk_Nyuko = nameof(Chk_Nyuko);
            public const string Chk_Syukko = nameof(Chk_Syukko);
            public const string Chk_HenkyakuFuyo = nameof(Chk_HenkyakuFuyo);
            public const string Chk_HenkyakuYo = nameof(Chk_HenkyakuYo);
            public const string Chk_ShiageFuyo = nameof(Chk_ShiageFuyo);
            public const string Chk_Hodome = nameof(Chk_Hodome);
            public const string Chk_AnaAke = nameof(Chk_AnaAke);
            public const string Chk_StampDate = nameof(Chk_StampDate);
            public const string Chk_StampSonae = nameof(Chk_StampSonae);
            public const string Chk_StampCorrection = nameof(Chk_StampCorrection);
            public const string Chk_StampReference = nameof(Chk_StampReference);
            public const string Chk_StampEibun = nameof(Chk_StampEibun);
            /// <summary>
            /// Sixteen constants cover every pairing of A1 through A4 with A1 through A4, four by
            /// four, and each must equal one control's Name exactly.
            /// </summary>
            public const string Chk_PrintPaperSizeA1toA1 = nameof(Chk_PrintPaperSizeA1toA1);
            public const string Chk_PrintPaperSizeA1toA2 = nameof(Chk_PrintPaperSizeA1toA2);
            public const string Chk_PrintPaperSizeA1toA3 = nameof(Chk_PrintPaperSizeA1toA3);
            public const string Chk_PrintPaperSizeA1toA4 = nameof(Chk_PrintPaperSizeA1toA4);
            public const string Chk_PrintPaperSizeA2toA1 = nameof(Chk_PrintPaperSizeA2toA1);
            public const string Chk_PrintPaperSizeA2toA2 = nameof(Chk_PrintPaperSizeA2toA2);
            public const string Chk_PrintPaperSizeA2toA3 = nameof(Chk_PrintPaperSizeA2toA3);
            public const string Chk_PrintPaperSizeA2toA4 = nameof(Chk_PrintPaperSizeA2toA4);
            public const string Chk_PrintPaperSizeA3toA1 = nameof(Chk_PrintPaperSizeA3toA1);
            public const string Chk_PrintPaperSizeA3toA2 = nameof(Chk_PrintPaperSizeA3toA2);
            public const string Chk_PrintPaperSizeA3toA3 = nameof(Chk_PrintPaperSizeA3toA3);
            public const string Chk_PrintPaperSizeA3toA4 = nameof(Chk_PrintPaperSizeA3toA4);
            public const string Chk_PrintPaperSizeA4toA1 = nameof(Chk_PrintPaperSizeA4toA1);
            public const string Chk_PrintPaperSizeA4toA2 = nameof(Chk_PrintPaperSizeA4toA2);
            public const string Chk_PrintPaperSizeA4toA3 = nameof(Chk_PrintPaperSizeA4toA3);
            public const string Chk_PrintPaperSizeA4toA4 = nameof(Chk_PrintPaperSizeA4toA4);
            /// <summary>
            /// Text box names also use nameof, so the case label and the control name stay
            /// identical as long as both are renamed together.
            /// </summary>
            public const string Txt_Bikou = nameof(Txt_Bikou);
            public const string Txt_DeliveryTime = nameof(Txt_DeliveryTime);
            public const string Txt_DaishiColor = nameof(Txt_DaishiColor);
            public const string Txt_Sakuban = nameof(Txt_Sakuban);
            public const string Txt_HutanCode = nameof(Txt_HutanCode);
            public const string Txt_Tel = nameof(Txt_Tel);
        }

        /// <summary>
        /// この画面が使うメッセージID（値はメッセージ表のキー）
        /// </summary>
        private static class MessageIdConstant
        {
            /// <summary>業務エラー</summary>
            public static class Logic
            {
                /// <summary>
                /// Unlike the control names, this is a literal string key into the message table.
                /// It happens to equal the constant's name, but renaming the constant leaves the
                /// value unchanged.
                /// </summary>
                public const string ES0018 = "ES0018";
            }

            /// <summary>確認ダイアログ</summary>
            public static class Dialog
            {
                /// <summary>
                /// This key belongs to the confirmation dialog group, kept apart from the
                /// business-error IDs under Logic.
                /// </summary>
                public const string Q0002 = "Q0002";
            }
        }
    }
}
