/*
 * Handles PDF preview and temporary save on the instruction-sheet form, plus the input and
 * attachment checks that run before saving. Preview copies the current form values into the shared
 * CommonCondition.PrintTehai object and then asks PrintTehaiShijiProcess to build and open the
 * PDF. Temporary save runs in a fixed order: user guard, ValidateSave(true), attachment existence,
 * two confirmation dialogs, folder copy, attachment upload, then the header update and form close.
 * The validators mark and focus the offending control or spread cell, then throw LogicException,
 * so the first failing check stops the rest. The save handler's catch turns that error code into a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Log;
using static DrawingManagementCommon.Files.DmsFileCheck;
using Stec.Common.Exception;
using Stec.Common.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.IO;
using Stec.Common.Entity;
using DrawingManagementCommon.Validation;
using static Stec.Common.Utility.StringUtility;
using System.Deployment.Application;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 手配指示書登録フォーム
    /// </summary>
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// PDFプレビューボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_PreviewPDF_Click(object sender, EventArgs e)
        {
            // リクエストパラメータ作成
            // 品番
            CommonCondition.PrintTehai.HinbanCode = string.IsNullOrEmpty(Txt_HinbanCode.Text) ? null : Txt_HinbanCode.Text.Trim();

            // 派遣先コード
            CommonCondition.PrintTehai.HaisakiCode = Cmb_Haisaki.SelectedValue == null ? string.Empty : ((M_HAISAKI_Entity.M_HAISAKI_Data)((ComboItem)Cmb_Haisaki.Items[Cmb_Haisaki.SelectedIndex]).Value).HAISAKI_CODE.Trim();

            // 本社手配指示区分
            CommonCondition.PrintTehai.HonshaTehaiShijiKbn = X00_Constants.SHIJISHO_KBN_HYOJUN;

            // 部内管理番号
            CommonCondition.PrintTehai.BunaiKanriNo = string.IsNullOrEmpty(Txt_BukaKanriNo.Text) ? null : Txt_BukaKanriNo.Text.Trim();

            // 手配区分
            CommonCondition.PrintTehai.TehaiKbn = Cmb_TehaiKbn.SelectedValue == null ? string.Empty : ((M_KBN_MENU_Entity.M_KBN_MENU_Data)((ComboItem)Cmb_TehaiKbn.Items[Cmb_TehaiKbn.SelectedIndex]).Value).KBN_CODE.ToString().Trim();

            // 枝番
            CommonCondition.PrintTehai.EdaBan = string.IsNullOrEmpty(Txt_EdaBan.Text) ? null : Txt_EdaBan.Text.Trim();

            // 発注タイプ
            string[] selectValues = ((DrawingManagementCommon.Entity.ComboItem)Cmb_HattyuType.SelectedItem).Value.ToString().Split(',');
            // Only the text before the first comma of the selected item's value is sent as the
            // order type. For example, a value "X,Y" sends "X"; a value with no comma is sent
            // whole.
            CommonCondition.PrintTehai.HattyuType = selectValues[0];

            // 支給品タイプ
            CommonCondition.PrintTehai.SiyohinType = Chk_Siyohin.Checked ? X00_Constants.SIYOHIN_TYPE_GOKI : X00_Constants.SIYOHIN_TYPE_TOROKISHA;

            // 手配指示番号
            CommonCondition.PrintTehai.TehaiShijiNo = string.IsNullOrEmpty(Txt_TehaiShijiNo.Text) ? null : Txt_TehaiShijiNo.Text.Trim();

            // 代替可否区分
            CommonCondition.PrintTehai.DaitaikaHiKbn = Cmb_DaitaiKahi.SelectedValue == null ? string.Empty : ((M_KBN_MENU_Entity.M_KBN_MENU_Data)((ComboItem)Cmb_DaitaiKahi.Items[Cmb_DaitaiKahi.SelectedIndex]).Value).KBN_CODE.ToString().Trim();

            // The parameters above are built before this try. Inside it, the finally stops the
            // progress bar whether the PDF call succeeds or throws.
            try
            {
                // プログレスバーを開始する
                await this.StartProgressBar(this.Cmb_TehaiKbn);

                // PDFファイルを作成し、プレビューを開く
                PrintTehaiShijiProcess.PrintTehaiShijiSyoForEntryWindowPreview(CommonCondition.PrintTehai, CommonCondition.LoginInfo.User);
            }
            catch (Exception ex)
            {
                // 例外ログ出力
#pragma warning disable CS0618
                DrawingManagementCommon.Log.Logger.OutputException(this.GetType().FullName + ex.StackTrace, this.GetType().Name, LogLevels.FATAL);
#pragma warning restore CS0618
                // Any failure while building or previewing the PDF is logged at FATAL level and
                // shown only as the general E0015 message with the form title.
                DrawingManagementCommon.Message.MessageManager.ShowMessageBox("E0015", this.Text);
            }
            finally
            {
                // プログレスバーを停止する
                this.StopProgressBar();
            }
        }

        /// <summary>
        /// 仮登録ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_TempSave_Click(object sender, EventArgs e)
        {
            // プログレスバーを開始する
            await this.StartProgressBar(this.Cmb_TehaiKbn);

            // The progress bar is already running at this point. Every early return and every
            // catch below must therefore call StopProgressBar itself, because there is no finally
            // block.
            try
            {
                //=========================
                // (1) 登録可能なユーザー判定
                //=========================
                if (m_BaseFlg)
                {
                    // 不正操作のエラーメッセージを表示して、処理中断
                    DrawingManagementCommon.Message.MessageManager.ShowMessageBox("ES9702");
                    // When m_BaseFlg is set, the handler stops before any validation or server
                    // work and the form stays open.
                    this.StopProgressBar();
                    // Returning here leaves the form unchanged, so the user can close it or try
                    // again.
                    return;
                }
                //=========================
                // (2) 入力値チェック
                //=========================
                this.ValidateSave(true);

                //=========================
                // (3) 添付ファイル存在チェック
                //=========================
                bool result = ValidateFiles();
                // ValidateFiles is false as soon as one selected attachment fails
                // DmsFileCheck.CheckFile. The save then ends with nothing copied or uploaded.
                if (!result)
                {
                    // The bar is stopped before returning so the form does not stay in its busy
                    // state after a failed file check.
                    this.StopProgressBar();
                    return;
                }

                // Two confirmations are asked in turn, first M3081 and then M0002. Cancel on
                // either one ends the save before any server work starts.
                if (MessageBox.Show(DmsLanguage.GetText(LabelId.M3081), this.Text,
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    //キャンセルの場合、処理を行わない
                    this.StopProgressBar();
                    // Cancelling here runs no copy, upload or update, so the server side is left
                    // untouched.
                    return;
                }
                //====================================================
                // (4)確認ダイアログを表示し、はいがクリックされた場合のみ登録処理を続行

                ////////////////登録確認////////////////
                if (MessageBox.Show(DmsLanguage.GetText(LabelId.M0002), this.Text,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    // キャンセルの場合、処理を行わない
                    this.StopProgressBar();
                    // Up to this point nothing has been written. From the folder copy on, steps
                    // run in order, and a failure part-way leaves the earlier steps done.
                    return;
                }//====================================================

                //RP1 指示書ファイルを登録フォルダへコピー
                await DrawingManagementCommon.Utility.FolderUtility.CopyShijishoDir(recordIdShijishoHeader, this.ServerConnectManagementShare);

                // GetUploadFileList builds a new list from the five localFilePath fields each time
                // it is called. The same selection checked by ValidateFiles is therefore read
                // again here.
                List<DmsFileUploadItem> fileList = this.GetUploadFileList();
                // Starts empty so UpdateShijishoHeaderTemporary receives an empty list, not null,
                // when no attachment is selected.
                List<DmsFileUploadItem> fileEntityList = new List<DmsFileUploadItem>();

                // Document entries are created and the work folder is uploaded only when at least
                // one local path is set. Otherwise only the header is updated.
                if (fileList != null && fileList.Count > 0)
                {
                    // 文書データへ登録
                    fileEntityList = this.CreateDmsFileUploadItem(fileList);

                    //指示書添付ファイルアップロード
                    string srcPath = Path.Combine(CommonCondition.FilePath.ShijishoWorkBasePath, this.recordIdShijishoHeader);
                    // Uploads the work folder for this record, found at ShijishoWorkBasePath
                    // combined with recordIdShijishoHeader, under the same record id.
                    await this.UploadShijishoTempFile(this.recordIdShijishoHeader, srcPath);
                }

                //指示書ヘッダ更新
                await this.UpdateShijishoHeaderTemporary(fileEntityList);

                ////////////////登録完了メッセージ////////////////
                MessageManager.ShowMessageBox(DmsLanguage.GetText(LabelId.M0008));

                // プログレスバーを停止する
                this.StopProgressBar();

                // 自画面を閉じる
                this.Close();
            }
            catch (LogicException logEx)
            {
                // The exception is logged before any message is shown, for every LogicException
                // code.
                logEx.OutputLog();
                // バリデーションエラーの場合はシステム管理者への連絡不要メッセージ
                if (logEx.ErrorCode == "ES0019")
                {
                    // 「日数はAからDのうち、いずれか１つは必ず入力してください。」
                    MessageManager.ShowMessageBox("ES0019");
                }
                else if (logEx.ErrorCode == "ES0067")
                {
                    ///サーバー時刻取得処理///
                    DateTime ServerUpdateTimestamp = DateTime.Now;
                    // Replaces the local DateTime.Now default with the server time from the common
                    // connection, so the comparison below uses server time only.
                    ServerUpdateTimestamp = new HaifuFileRepository(DrawingManagementCommon.Connect.Connection.ConnectionKeys.CONNECT_COMMON).GetServerTime();

                    ///更新日時が異なる場合、バリデーションエラーにする（更新日時が変更 or　同日異時間下で更新　の場合はバリデーションエラー）///
                    if (!((this.UpdateTimestamp.ToString("yyyyMMddHHmmssfff").Equals(ServerUpdateTimestamp.ToString("yyyyMMddHHmmssfff"))) &&
                        (this.UpdateTimestamp.ToString("yyyyMMdd").Equals(ServerUpdateTimestamp.ToString("yyyyMMdd")))))
                    {
                        //「該当データは他のユーザによって登録・更新済、若しくは削除されています。」
                        MessageManager.ShowMessageBox("E0105", true, grp1);

                        // プログレスバーを停止する
                        this.StopProgressBar();
                        // 自画面を閉じる
                        this.Close();
                    }
                }
                else
                {
                    // Any other code, including those thrown by the spread validators such as
                    // E0004, E0006, E0007 or E0065, is shown with this form as owner. The form
                    // stays open so the marked field can be corrected.
                    MessageManager.ShowMessageBox(logEx.ErrorCode, true, this);
                }
                // プログレスバーを停止する
                this.StopProgressBar();
            }
            catch (Exception ex)
            {
                // 例外ログ出力
#pragma warning disable CS0618
                DrawingManagementCommon.Log.Logger.OutputException(this.GetType().FullName + ex.StackTrace, this.GetType().Name, LogLevels.FATAL);
#pragma warning restore CS0618

                // [E0015]アプリケーションの処理中にエラーが発生しました。ｼｽﾃﾑ管理者に連絡してください。
                MessageManager.ShowMessageBox("E0015", this.Text, true);

                // プログレスバーを停止する
                this.StopProgressBar();
                // After an unexpected error the form stays open with the bar stopped. Nothing that
                // already ran before the failure is undone.
                return;
            }
        }

        /// <summary>
        /// Collects the selected attachment paths into upload items, one per non-empty
        /// localFilePath field.
        /// </summary>
        private List<DmsFileUploadItem> GetUploadFileList()
        {
            // Always returns this list, which is empty when no path is set, never null.
            var result = new List<DmsFileUploadItem>();

            // Each slot is tested on its own, so gaps are allowed. For example, if only paths 2
            // and 5 are set, the result holds two items with FILE_ID "2" and "5".
            if (!string.IsNullOrEmpty(this.localFilePath1))
            {
                // The file id is the slot number, not the position in the list, so an item keeps
                // its id no matter which other slots are empty.
                result.Add(CreateDmsFileUploadItem(this.localFilePath1, "1"));
            }

            if (!string.IsNullOrEmpty(this.localFilePath2))
            {
                result.Add(CreateDmsFileUploadItem(this.localFilePath2, "2"));
            }

            if (!string.IsNullOrEmpty(this.localFilePath3))
            {
                result.Add(CreateDmsFileUploadItem(this.localFilePath3, "3"));
            }

            if (!string.IsNullOrEmpty(this.localFilePath4))
            {
                result.Add(CreateDmsFileUploadItem(this.localFilePath4, "4"));
            }

            if (!string.IsNullOrEmpty(this.localFilePath5))
            {
                result.Add(CreateDmsFileUploadItem(this.localFilePath5, "5"));
            }
            // Items come back in slot order 1 to 5.
            return result;
        }

        /// <summary>
        /// Builds one upload item for a local file, tied to the current recordIdShijishoHeader.
        /// </summary>
        private DmsFileUploadItem CreateDmsFileUploadItem(string filePath, string fileId)
        {
            // For a path ending in "plan.pdf", FileName and FILE_NAME both become "plan" and
            // DOC_KIND_KBN becomes ".pdf", including the dot. MAIN_FILE_FLG is "0" for every item
            // made here.
            return new DmsFileUploadItem()
            {
                LocalPath = filePath,
                FileName = System.IO.Path.GetFileNameWithoutExtension(filePath),
                FILE_NAME = System.IO.Path.GetFileNameWithoutExtension(filePath),
                RECORD_ID = this.recordIdShijishoHeader,
                FILE_ID = fileId,
                DOC_KIND_KBN = System.IO.Path.GetExtension(filePath),
                MAIN_FILE_FLG = "0"
            };
        }

        /// <summary>
        /// 画面入力値チェック
        /// </summary>
        /// <param name="isSave">仮保存チェックの場合、部内管理番号チェックを行わない</param>
        private void ValidateSave(bool isSave)
        {
            //部内管理番号
            this.ValidateSaiban();

            // 出力項目1
            if (!string.IsNullOrEmpty(this.Txt_HakkoName.Text))
            {
                //発行者名
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S030.ToString()), this.Txt_HakkoName, 80);
            }

            //発行理由
            if (!string.IsNullOrEmpty(this.Txt_HakkoRiyu.Text))
            {
                // Each header field is checked only when it has text, so empty optional fields
                // pass. The first failing check throws and ends validation at that field.
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S040.ToString()), this.Txt_HakkoRiyu, 256);
            }

            //関連指示書No1
            if (!string.IsNullOrEmpty(this.Txt_KanrenShijishoNo1.Text))
            {
                // In save mode the character-class check runs before the length check. A text
                // failing both therefore reports ES0023, not the length error.
                if (isSave)
                {
                    // Uses the static text-box overload below, which accepts only printable ASCII
                    // without spaces.
                    Window.GP0002_Shijisho.ValidateHalfsizeAlphanumericSymbol(DmsLanguage.GetText(LabelId.DAY01S050.ToString()), this.Txt_KanrenShijishoNo1);
                }
                // The same label DAY01S050 is used for all three related-sheet fields, so the
                // message does not say which of the three failed.
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S050.ToString()), this.Txt_KanrenShijishoNo1, 15);
            }

            //関連指示書No2
            if (!string.IsNullOrEmpty(this.Txt_KanrenShijishoNo2.Text))
            {
                if (isSave)
                {
                    Window.GP0002_Shijisho.ValidateHalfsizeAlphanumericSymbol(DmsLanguage.GetText(LabelId.DAY01S050.ToString()), this.Txt_KanrenShijishoNo2);
                }
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S050.ToString()), this.Txt_KanrenShijishoNo2, 15);
            }

            //関連指示書No3
            if (!string.IsNullOrEmpty(this.Txt_KanrenShijishoNo3.Text))
            {
                if (isSave)
                {
                    Window.GP0002_Shijisho.ValidateHalfsizeAlphanumericSymbol(DmsLanguage.GetText(LabelId.DAY01S050.ToString()), this.Txt_KanrenShijishoNo3);
                }
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S050.ToString()), this.Txt_KanrenShijishoNo3, 15);
            }

            //実習(車番)
            if (!string.IsNullOrEmpty(this.Txt_Jisshi.Text))
            {
                // The length limit here is 30 for this field.
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S612.ToString()), this.Txt_Jisshi, 30);
            }

            //バッドコード
            if (!string.IsNullOrEmpty(this.Cmb_BadCode.Text))
            {
                // This check runs in both modes, unlike the related-sheet fields: length up to 6
                // first, then the character set.
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S550.ToString()), this.Cmb_BadCode.Text, 6);
                // Allows only digits, ASCII letters, '~' and '-'. The hyphen is last in the class,
                // so it is a literal. For example, "AB-12" passes and "AB_12" fails.
                if (!Stec.Common.Utility.StringUtility.IsMatch(this.Cmb_BadCode.Text, "^[0-9a-zA-Z~-]*$"))
                {
                    // The combo box is coloured and focused before the throw so the user lands on
                    // the bad field when the message closes.
                    this.Cmb_BadCode.SetErrorColor();
                    this.Cmb_BadCode.Focus();
                    //"E0023": "{0}は半角英数記号のみ入力可能です。",
                    throw new LogicException("ES0023", DmsLanguage.GetText(LabelId.DAY01S550.ToString()));
                }
            }

            //部品票No
            if (!string.IsNullOrEmpty(this.Txt_BuhinhyoNo.Text))
            {
                // The parts list number is limited to 30.
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S560.ToString()), this.Txt_BuhinhyoNo, 30);
            }

            //備考
            if (!string.IsNullOrEmpty(this.Txt_Biko.Text))
            {
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S404.ToString()), this.Txt_Biko, 256);
            }

            // This check and the next make mail delivery and its group go together. Checking the
            // box without a group fails, and a group without the box fails.
            if (this.Chk_MaileHaishin.Checked)
            {
                //手配指示メール配信グループが未入力の場合エラー
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.WT00S160), this.Cmb_MailHaishinGroup);
            }

            // The item name passed here is a fixed Japanese literal, not a language lookup, so
            // this message does not follow the display language.
            if (!string.IsNullOrEmpty(this.Cmb_MailHaishinGroup.Text))
            {
                //手配指示メール配信がチェックされていない場合エラー
                CheckboxValidateRequired("手配指示メール配信", this.Chk_MaileHaishin);
            }

            // 日数１～４の未入力チェック
            if (isSave)
            {
                // Only in save mode, at least one of the four day fields must have text. For
                // example, only C filled passes, and all four empty throws ES0019, which the save
                // handler shows without the contact-administrator wording.
                if (string.IsNullOrEmpty(Txt_DaisuD.Text)
                && string.IsNullOrEmpty(Txt_DaisuC.Text)
                && string.IsNullOrEmpty(Txt_DaisuB.Text)
                && string.IsNullOrEmpty(Txt_DaisuA.Text))
                {
                    // All four fields are coloured because none of them alone is at fault. Focus
                    // goes to A.
                    this.Txt_DaisuD.SetErrorColor();
                    this.Txt_DaisuC.SetErrorColor();
                    this.Txt_DaisuB.SetErrorColor();
                    this.Txt_DaisuA.SetErrorColor();
                    this.Txt_DaisuA.Focus();
                    // Thrown before the per-field numeric checks below, so an all-empty set never
                    // reaches them.
                    throw new LogicException("ES0019");
                }
            }

            //日数（Ｄ）
            if (!string.IsNullOrEmpty(this.Txt_DaisuD.Text))
            {
                //数値チェック
                Validator.ValidateInteger(DmsLanguage.GetText(LabelId.DAY01S470.ToString()) + DmsLanguage.GetText(LabelId.DAY01S474), this.Txt_DaisuD);

                //桁数チェック
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S470.ToString()) + DmsLanguage.GetText(LabelId.DAY01S474), this.Txt_DaisuD, 5);
            }

            //日数（Ｃ）
            if (!string.IsNullOrEmpty(this.Txt_DaisuC.Text))
            {
                //数値チェック
                Validator.ValidateInteger(DmsLanguage.GetText(LabelId.DAY01S470.ToString()) + DmsLanguage.GetText(LabelId.DAY01S473), this.Txt_DaisuC);

                //桁数チェック
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S470.ToString()) + DmsLanguage.GetText(LabelId.DAY01S473), this.Txt_DaisuC, 5);
            }

            //日数（Ｂ）
            if (!string.IsNullOrEmpty(this.Txt_DaisuB.Text))
            {
                //数値チェック
                Validator.ValidateInteger(DmsLanguage.GetText(LabelId.DAY01S470.ToString()) + DmsLanguage.GetText(LabelId.DAY01S472), this.Txt_DaisuB);

                //桁数チェック
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S470.ToString()) + DmsLanguage.GetText(LabelId.DAY01S472), this.Txt_DaisuB, 5);
            }

            //日数（Ａ）
            if (!string.IsNullOrEmpty(this.Txt_DaisuA.Text))
            {
                //数値チェック
                Validator.ValidateInteger(DmsLanguage.GetText(LabelId.DAY01S470.ToString()) + DmsLanguage.GetText(LabelId.DAY01S471), this.Txt_DaisuA);

                //桁数チェック
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S470.ToString()) + DmsLanguage.GetText(LabelId.DAY01S471), this.Txt_DaisuA, 5);
            }

            // 希望納期
            if (!string.IsNullOrEmpty(this.Date_KiboNoki.Text))
            {
                // Only a length limit of 256 is applied to the date control's text here; no date
                // format is checked in this method.
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S403.ToString()), this.Date_KiboNoki, 256);
            }

            // 配布・引替
            if (!string.IsNullOrEmpty(this.Txt_HaifuHikae.Text))
            {
                // For each distribution count the integer check runs before the length check of 2.
                // A non-numeric value therefore reports the numeric error first.
                Validator.ValidateInteger(DmsLanguage.GetText(LabelId.DAY01S491.ToString()), this.Txt_HaifuHikae);
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S491.ToString()), this.Txt_HaifuHikae, 2);

            }

            //配布・購買
            if (!string.IsNullOrEmpty(this.Txt_HaifuKomu.Text))
            {
                Validator.ValidateInteger(DmsLanguage.GetText(LabelId.DAY01S408.ToString()), this.Txt_HaifuKomu);
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S408.ToString()), this.Txt_HaifuKomu, 2);

            }

            //配布・製作
            if (!string.IsNullOrEmpty(this.Txt_HaifuSeisaku.Text))
            {
                Validator.ValidateInteger(DmsLanguage.GetText(LabelId.DAY01S410.ToString()), this.Txt_HaifuSeisaku);
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S410.ToString()), this.Txt_HaifuSeisaku, 2);
            }

            //配布・品証
            if (!string.IsNullOrEmpty(this.Txt_HaifuHinshou.Text))
            {
                Validator.ValidateInteger(DmsLanguage.GetText(LabelId.DAY01S411.ToString()), this.Txt_HaifuHinshou);
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S411.ToString()), this.Txt_HaifuHinshou, 2);
            }

            //配布・試作
            if (!string.IsNullOrEmpty(this.Txt_HaifuShizai.Text))
            {
                Validator.ValidateInteger(DmsLanguage.GetText(LabelId.DAY01S409.ToString()), this.Txt_HaifuShizai);
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S409.ToString()), this.Txt_HaifuShizai, 2);
            }

            //配布・サービス
            if (!string.IsNullOrEmpty(this.Txt_HaifuService.Text))
            {
                Validator.ValidateInteger(DmsLanguage.GetText(LabelId.DAY01S412.ToString()), this.Txt_HaifuService);
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S412.ToString()), this.Txt_HaifuService, 2);
            }

            //配布・Sap
            if (!string.IsNullOrEmpty(this.Txt_HaifuSap.Text))
            {
                Validator.ValidateInteger(DmsLanguage.GetText(LabelId.DAY01S687.ToString()), this.Txt_HaifuSap);
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S687.ToString()), this.Txt_HaifuSap, 2);
            }

            //型式
            if (!string.IsNullOrEmpty(this.Txt_Katashiki.Text))
            {
                // The header model field allows 100, while the same label on a detail row allows
                // 120 below.
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.WT00S708.ToString()), this.Txt_Katashiki, 100);
            }

            //納入先
            if (!string.IsNullOrEmpty(this.Txt_Nonyusaki.Text))
            {
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAY01S456.ToString()), this.Txt_Nonyusaki, 200);
            }


            // Spreadの正常データ判定用
            for (int sprRow = 0; sprRow < this.Spr_ShijishoMeisai.ActiveSheet.RowCount; sprRow++)
            {

                // 部品コードが「-」または「~」の場合は親品番を入力チェック対象外とするため、
                // チェック前に左記の文字を取り除いて入力チェックを実施する。
                removeLineCodes(sprRow);

                // removeLineCodes must run before this test, because rows left empty after
                // removing those codes are skipped.
                if (IsEmptyMeisaiRecord(sprRow))
                {
                    // A skipped row gets no checks at all, so required-field rules below apply
                    // only to rows with content.
                    continue;
                }

                //明細D
                ValidateIntegerRange(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.D, -999999, 999999, DmsLanguage.GetText(LabelId.DAY01S474), true, true);
                //明細C
                ValidateIntegerRange(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.C, -999999, 999999, DmsLanguage.GetText(LabelId.DAY01S473), true, true);
                //明細B
                ValidateIntegerRange(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.B, -999999, 999999, DmsLanguage.GetText(LabelId.DAY01S472), true, true);
                //明細A
                ValidateIntegerRange(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.A, -999999, 999999, DmsLanguage.GetText(LabelId.DAY01S471), true, true);
                //コード
                ValidateLength(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.CODE, 3, DmsLanguage.GetText(LabelId.DAY01S689), true);
                //図番
                ValidateLength(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.ZUBAN, 20, DmsLanguage.GetText(LabelId.Z02L002), true);
                // In save mode the drawing number gets the half-width check after its 20-byte
                // length check.
                if (isSave)
                {
                    // The check fails only for characters outside printable ASCII, space and
                    // half-width katakana.
                    validateSpreadHalfAlphaNumberKigou(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.ZUBAN, DmsLanguage.GetText(LabelId.Z02L002));
                }
                // 作業
                if (isSave)
                {
                    // In save mode the work cell is checked by ValidateSagyo before its one-byte
                    // length check.
                    ValidateSagyo(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.SAGYO, DmsLanguage.GetText(LabelId.DAY01S429));
                }
                ValidateLength(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.SAGYO, 1, DmsLanguage.GetText(LabelId.DAY01S429), true);
                // 品名
                if (isSave)
                {
                    ValidateRequired(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.HINMEI, DmsLanguage.GetText(LabelId.Z17L131));
                }
                ValidateLength(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.HINMEI, 80, DmsLanguage.GetText(LabelId.Z17L131), true);
                // ZAISHITSU、BIKO
                ValidateLength(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.ZAISHITSU, 60, DmsLanguage.GetText(LabelId.DAY01S038), true);
                // The detail model cell allows 120 bytes and reuses the header label WT00S708.
                ValidateLength(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.KATASHIKI, 120, DmsLanguage.GetText(LabelId.WT00S708), true);
                // The character check on the model cell applies in save mode only, and only to
                // rows whose drawing number is blank.
                if (isSave)
                {
                    // Both tests use IsNullOrWhiteSpace, so a drawing number of only spaces counts
                    // as blank, and a model of only spaces is not checked.
                    if (string.IsNullOrWhiteSpace(this.Spr_ShijishoMeisai.ActiveSheet.Cells[sprRow, (int)meisaiColumnIndex.ZUBAN].Text) && !string.IsNullOrWhiteSpace(this.Spr_ShijishoMeisai.ActiveSheet.Cells[sprRow, (int)meisaiColumnIndex.KATASHIKI].Text))
                    {
                        validateSpreadHalfAlphaNumberKigou(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.KATASHIKI, DmsLanguage.GetText(LabelId.WT00S708));
                    }
                }
                // The detail remarks cell allows up to 1208 bytes. This is the last check for the
                // row, so earlier failures in the row are reported first.
                ValidateLength(this.Spr_ShijishoMeisai, sprRow, (int)this.meisaiColumnIndex.BIKO, 1208, DmsLanguage.GetText(LabelId.DAY01S404), true);
            }
        }

        //PDF添付ファイル判定
        private bool ValidateFiles()
        {
            // Reads the same five path fields the save uses later, so this check and the upload
            // agree on the selected files.
            List<DmsFileUploadItem> fileEntityList = this.GetUploadFileList();

            //Fileの存在チェック
            foreach (var file in fileEntityList)
            {
                //ファイルの存在チェック
                if (!DmsFileCheck.CheckFile(file.LocalPath, out System.IO.FileInfo fileInfo, true))
                    return false;
            }
            // True when every selected file passes, and also when no file is selected.
            return true;
        }

        /// <summary>
        /// 半角英数記号チェック。
        /// 入力文字数が0の場合はチェックを行わない。
        /// </summary>
        /// <param name="itemName">エラーメッセージ (エラー時のみ使用)</param>
        /// <param name="control">入力テキストボックスのコントロール</param>
        public static void ValidateHalfsizeAlphanumericSymbol(string itemName, object control)
        {
            // Stays empty when the control is null or not a DmsTextBox. Such controls pass without
            // any check.
            string text = string.Empty;

            if (control != null)
            {
                // Only DmsTextBox controls are tested. Any other control type passes silently.
                if (control is DmsTextBox)
                {
                    text = ((DmsTextBox)control).Text;
                    // The range !-~ covers every printable ASCII character except space, which
                    // already includes digits and letters. For example, "A-1/2" passes, "AB 12"
                    // fails on the space, and empty text passes.
                    if (!Stec.Common.Utility.StringUtility.IsMatch(text, "^[0-9a-zA-Z!-~]*$"))
                    {
                        ((DmsTextBox)control).SetErrorColor();
                        ((DmsTextBox)control).Focus();
                        // "E0023": "{0}は半角英数記号のみ入力可能です。",
                        throw new LogicException("ES0023", itemName);
                    }
                }
            }
        }

        /// <summary>
        /// チェックボックスの場合のバリデーションチェック。
        /// 入力必須チェックを行う
        /// </summary>
        /// <param name="itemName">エラーメッセージ (エラー時のみ使用)</param>
        /// <param name="control">入力チェックボックスのコントロール</param>
        public static void CheckboxValidateRequired(string itemName, object control)
        {
            // 必須入力チェック
            bool text = false;

            // A null control or one that is not a DmsCheckbox passes without error.
            if (control != null)
            {
                if (control is DmsCheckbox)
                {
                    // An unchecked box is coloured, focused and reported as E0001 with the given
                    // item name.
                    text = ((DmsCheckbox)control).Checked;
                    if (!text)
                    {
                        ((DmsCheckbox)control).SetErrorColor();
                        ((DmsCheckbox)control).Focus();
                        // "E0001": "{0}を入力してください。",
                        throw new LogicException("E0001", itemName);
                    }
                }
            }
        }

        /// <summary>
        /// 数値のバリデーションチェック
        /// </summary>
        /// <param name="spread">入力スプレッドのコントロール</param>
        /// <param name="rowIndex">行番号</param>
        /// <param name="columnIndex">列番号</param>
        /// <param name="itemName">エラーメッセージ (エラー時のみ使用)</param>
        /// <param name="isEmptyOK">未入力OK (true:未入力OK)( false: 必須入力 )</param>
        /// <param name="isUchisu">内枡項目 (true:内枡項目)</param>
        private void ValidateInteger(DmsSpread spread, int rowIndex, int columnIndex, string itemName, bool isEmptyOK = true, bool isUchisu = false)
        {
            // Only the active sheet is read, so the row and column indexes refer to that sheet.
            var sheet = spread.ActiveSheet;

            // The raw cell text is the value checked unless the isUchisu branch replaces it.
            string cell = sheet.Cells[rowIndex, columnIndex].Text;
            // With isUchisu, the InspectionNumberFormat result is used only when it is non-empty.
            // An empty result leaves the raw text to be checked.
            if (isUchisu)
            {
                // 内枡項目の場合は、先頭ゼロサプレス より後ろ を数値チェックする。
                if (!InspectionNumberFormat(sheet.Cells[rowIndex, columnIndex].Text, true).Equals(string.Empty))
                {
                    // The formatting is applied a second time here instead of reusing the earlier
                    // result.
                    cell = InspectionNumberFormat(sheet.Cells[rowIndex, columnIndex].Text, true);
                }
            }

            // Empty text ends the check only when isEmptyOK is true. Otherwise empty text goes on
            // to the integer test.
            if (isEmptyOK && string.IsNullOrEmpty(cell))
            {
                return;
            }

            // The error reports the text actually tested, which can be the formatted value rather
            // than what the cell shows.
            if (!NumberUtility.IsIntParse(cell))
            {
                // The cell is coloured, made active and scrolled to the centre before the throw,
                // so the message points at a visible cell.
                sheet.Cells[rowIndex, columnIndex].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Center, FarPoint.Win.Spread.HorizontalPosition.Center);
                // [E0006]({0}に数値を入力してください。[入力値：{1}])
                throw new LogicException("E0006", itemName, cell);
            }
        }

        /// <summary>
        /// 数値のバリデーションチェック
        /// </summary>
        /// <param name="spread">入力スプレッドのコントロール</param>
        /// <param name="rowIndex">行番号</param>
        /// <param name="columnIndex">列番号</param>
        /// <param name="min">文字数(-999999～)</param>
        /// <param name="max">文字数(～999999)</param>
        /// <param name="itemName">エラーメッセージ (エラー時のみ使用)</param>
        /// <param name="isEmptyOK">未入力OK (true:未入力OK)( false: 必須入力 )</param>
        /// <param name="isUchisu">内枡項目 (true:内枡項目)</param>
        private void ValidateIntegerRange(DmsSpread spread, int rowIndex, int columnIndex, int min, int max, string itemName, bool isEmptyOK = true, bool isUchisu = false)
        {
            // Checks that a cell is an integer within min..max, both ends included. For example,
            // with ±999999, 999999 passes and 1000000 raises E0007.
            var sheet = spread.ActiveSheet;
            // Read before ValidateInteger so the raw text is used when isUchisu is false.
            string cell = sheet.Cells[rowIndex, columnIndex].Text;

            // Runs the integer check first, so int.Parse below only sees text that has already
            // passed that check or been skipped as empty.
            this.ValidateInteger(spread, rowIndex, columnIndex, itemName, isEmptyOK, isUchisu);
            // Unlike ValidateInteger, the formatted result is used here even when it is empty.
            if (isUchisu)
            {
                // 内枡項目の場合は、先頭ゼロサプレス より後ろ を数値チェックする。
                cell = InspectionNumberFormat(sheet.Cells[rowIndex, columnIndex].Text, true);
            }
            // Empty text with isEmptyOK ends the check here without any range test.
            if (isEmptyOK && string.IsNullOrEmpty(cell))
            {
                return;
            }

            // Relies on the ValidateInteger call above having thrown for any non-integer text.
            int value = int.Parse(cell);
            // The limits are inclusive, so the exact values min and max are accepted.
            if ((value < min) || (max < value))
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Center, FarPoint.Win.Spread.HorizontalPosition.Center);
                // [E0007]({0}に {1} ～ {2} の範囲内で入力して下さい。[入力値：{3}])
                throw new LogicException("E0007", itemName, min.ToString(), max.ToString(), cell);
            }
        }

        /// <summary>
        /// 文字数のバリデーションチェック
        /// </summary>
        /// <param name="spread">入力スプレッドのコントロール</param>
        /// <param name="rowIndex">行番号</param>
        /// <param name="columnIndex">列番号</param>
        /// <param name="length">文字数</param>
        /// <param name="itemName">エラーメッセージ (エラー時のみ使用)</param>
        /// <param name="isEmptyOK">未入力OK (true:未入力OK)( false: 必須入力 )</param>
        private void ValidateLength(DmsSpread spread, int rowIndex, int columnIndex, int length, string itemName, bool isEmptyOK = true)
        {
            // Limits a cell by its byte count from StringUtility.GetByteCount, not by its
            // character count.
            var sheet = spread.ActiveSheet;
            string cell = sheet.Cells[rowIndex, columnIndex].Text;

            // 必須入力チェック
            if (isEmptyOK && string.IsNullOrEmpty(cell))
            {
                return;
            }

            // For a limit of 3, "ABC" passes and "ABCD" fails with E0004. A character that counts
            // as more than one byte uses up more of the limit.
            if (DrawingManagementCommon.Utility.StringUtility.GetByteCount(cell) > length)
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Center, FarPoint.Win.Spread.HorizontalPosition.Center);
                // [E0004]({0}は{1}文字以内で入力してください。[入力値：{2}文字])
                throw new LogicException("E0004", itemName, length.ToString(), DrawingManagementCommon.Utility.StringUtility.GetByteCount(cell).ToString());
            }
        }

        /// <summary>
        /// スプレッドの半角英数記号チェック +半角カタカナチェック
        /// </summary>
        /// <param name="spread">入力スプレッドのコントロール</param>
        /// <param name="rowIdx">行番号</param>
        /// <param name="colIdx">列番号</param>
        /// <param name="itemName">エラーメッセージ (エラー時のみ使用)</param>
        private void validateSpreadHalfAlphaNumberKigou(DmsSpread spread, int rowIdx, int colIdx, string itemName)
        {
            // Accepts a cell when it holds only printable ASCII, spaces or half-width katakana.
            var sheet = spread.ActiveSheet;
            // Empty text is not skipped here, unlike the other cell validators.
            string cell = sheet.Cells[rowIdx, colIdx].Text;

            // 全角文字が含まれればエラーとする
            if (DrawingManagementCommon.Utility.StringUtility.GetByteCount(cell) != cell.Length)
            {
                // 半角カタカナのみではないか
                if (!checkHalfKatakanaOnly(cell))
                {
                    // Only text whose byte count differs from its length reaches this point, and
                    // it fails if any character lies outside the allowed set.
                    sheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    sheet.SetActiveCell(rowIdx, colIdx);
                    // Scrolls through the sheet's own FpSpread rather than the spread argument, to
                    // show the cell before the throw.
                    sheet.FpSpread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Center, FarPoint.Win.Spread.HorizontalPosition.Center);
                    // [E0065]({0}は半角英数記号または半角カタカナのみ入力可能です。)
                    throw new LogicException("E0065", itemName);
                }
            }
        }

        //　半角カタカナチェック
        private bool checkHalfKatakanaOnly(string text)
        {
            // Despite its name, this also accepts printable ASCII and spaces alongside half-width
            // katakana.
            bool retVal = false;
            // 半角英数記号、半角カタカナ、スペースかチェックする
            retVal = Stec.Common.Utility.StringUtility.IsMatch(text, "^[!-~ｦ-ﾟ ]*$");
            // Empty text matches the pattern and returns true.
            return retVal;
        }

        /// <summary>
        /// 半角英数チェック。
        /// 入力文字数が0の場合はチェックを行わない。
        /// </summary>
        /// <param name="spread">入力スプレッドのコントロール</param>
        /// <param name="rowIndex">行番号</param>
        /// <param name="columnIndex">列番号</param>
        /// <param name="itemName">エラーメッセージ (エラー時のみ使用)</param>
        /// <param name="isEmptyOK">未入力OK (true:未入力OK)( false: 必須入力 )</param>
        private void ValidateHalfsizeAlphanumeric(DmsSpread spread, int rowIndex, int columnIndex, string itemName, bool isEmptyOK = true)
        {
            // Same skip-then-mark pattern as the other cell validators, but the pass or fail test
            // is StringUtility.IsHalfAlphaNumber.
            var sheet = spread.ActiveSheet;
            string cell = sheet.Cells[rowIndex, columnIndex].Text;

            // 必須入力チェック
            if (isEmptyOK && string.IsNullOrEmpty(cell))
            {
                return;
            }

            // A failing cell is reported with code E0023.
            if (!Stec.Common.Utility.StringUtility.IsHalfAlphaNumber(cell))
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Center, FarPoint.Win.Spread.HorizontalPosition.Center);
                // [E0023]（{0}は半角英数のみ入力可能です。）
                throw new LogicException("E0023", itemName);
            }
        }

        /// <summary>
        /// 半角英数記号チェック。
        /// 入力文字数が0の場合はチェックを行わない。
        /// </summary>
        /// <param name="spread">入力スプレッドのコントロール</param>
        /// <param name="rowIndex">行番号</param>
        /// <param name="columnIndex">列番号</param>
        /// <param name="itemName">エラーメッセージ (エラー時のみ使用)</param>
        /// <param name="isEmptyOK">未入力OK (true:未入力OK)( false: 必須入力 )</param>
        public static void ValidateHalfsizeAlphanumericSymbol(DmsSpread spread, int rowIndex, int columnIndex, string itemName, bool isEmptyOK = true)
        {
            // The spread version of the half-width check uses the same pattern as the text-box
            // version.
            var sheet = spread.ActiveSheet;
            string cell = sheet.Cells[rowIndex, columnIndex].Text;

            // 必須入力チェック
            if (isEmptyOK && string.IsNullOrEmpty(cell))
            {
                return;
            }

            // Printable ASCII without space passes. For example, "A-1" passes and "A 1" fails.
            if (!Stec.Common.Utility.StringUtility.IsMatch(cell, "^[0-9a-zA-Z!-~]*$"))
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Center, FarPoint.Win.Spread.HorizontalPosition.Center);
                // [E0023]（{0}は半角英数記号のみ入力可能です。）
                throw new LogicException("ES0023", itemName);
            }
        }
    }
}
