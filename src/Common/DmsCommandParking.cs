/*
 * Parking-specific commands layered on DmsCommand. The record-id and file-list entry points both
 * build a parameter map with MakeCheckMap and pass it to one CheckRefFileDisp request. That
 * request splits the server answer into open, change-display, unable and error lists. Display,
 * save, print and download then act only on the open list. The other members each wrap a single
 * web request, read print permission from SystemVariable.Userprint, or run check-in as convert
 * check, upload, check-in and finally the PDF conversion upload.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Files;
using System;
using System.Collections.Generic;
using DrawingManagementCommon.Message;
using System.Windows.Forms;
using System.Threading.Tasks;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon;
using System.Runtime.CompilerServices;
using DrawingManagement.Common;
using DrawingManagementCommon.Data;
using System.IO;
using System.Data;
using DrawingManagementParking.Window;
using Stec.Common;
using DrawingManagementParking.Converter;
using PdfSharp.Pdf.IO;
using DrawingManagementCommon.Node;
using System.Linq;
using DrawingManagementParking.Const;

namespace DrawingManagementParking.Common
{

	public class DmsCommandParking : DmsCommand
	{
        /// <summary>
        /// Member names serve as request and response keys, passed directly or through ToString.
        /// Several names are also written as string literals in CheckRefFileDisp, so renaming a
        /// member does not rename those keys.
        /// </summary>
        private enum Params
        {
            ProcType = 0,
            resultList = 1,
            IsParking = 2,
            IsSourceId = 3,
            SourceCount = 4,
            RecordInfos = 5,
            OpenRecords = 6,
            DispChangeRecords = 7,
            DispUnableRecords = 8,
            ErrorRecords = 9,
            SendType = 10,
        }

        /// <summary>
        /// checkDataKbn compares the caller's string with each value's integer written as text. For
        /// example, "2" selects shijisho.
        /// </summary>
        private enum GAMEN_KBN
        {
            /// <summary>部品票</summary>
            buhinhyo = 1,
            /// <summary>指示書</summary>
            shijisho = 2,
            /// <summary>変更管理依頼書</summary>
            copyRequest = 3,
            /// <summary>図面目録</summary>
            zumenMokuroku = 4
        }

        /// <summary>
        /// メイン画面の作成
        /// </summary>
        /// <param name="frm"></param>
        public override DmsBaseForm GetMainForm(DmsBaseForm frm)
		{
			// The base form is used when there is one; only a null result falls back to the
			// parameterless overload.
			var frmMain = base.GetMainForm(frm);
			if (frmMain != null) return frmMain; else return GetMainForm();
		}

		/// <summary>
		/// チェックアウト登録画面
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="recordIds"></param>
		public override void OpenCheckoutForm(DmsBaseForm frm, string[] recordIds)
		{
			// ShowDialog makes the dialog modal with frm as its owner, and the using block
			// disposes it once the dialog closes.
			using (G0017P_CheckCountUp cpCounterUpForm = new G0017P_CheckCountUp(recordIds))
			{
				cpCounterUpForm.ShowDialog(frm);
			}
		}

		/// <summary>
		/// 参照ファイルの情報を取得
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="procName"></param>
		/// <param name="recordIds"></param>
		/// <returns></returns>
		public List<DmsRecordFile> GetDisplayableRefFileListOnly(DmsBaseForm frm, string procName, string[] recordIds)
		{
			Dictionary<string, List<DmsRecordFile>> resList;
			// A null result means the check failed: there were no ids left after DelDupOrBlank,
			// the post failed, or the server returned a message id. On success the "OpenList"
			// entry always exists.
			if (!CheckRefFileDisp(frm, procName, recordIds, out resList)) return null;

			return resList["OpenList"];
		}

		/// <summary>
		/// 参照ファイルの情報を取得
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="procName"></param>
		/// <param name="file"></param>
		/// <param name="isShowMessage"></param>
		/// <returns></returns>
		public DmsRecordFile GetDisplayableRefFile(DmsBaseForm frm, string procName, DmsRecordFile file, bool isShowMessage = true)
		{
			Dictionary<string, List<DmsRecordFile>> resList;
			// Messages from the check are shown only when isShowMessage is true; the single file
			// is wrapped in a one-item list.
			if (!CheckRefFileDisp(frm, procName, new List<DmsRecordFile>() { file }, out resList, isShowMessage, false)) return null;
			var list = resList["OpenList"];
			// An empty open list means this file cannot be displayed. It returns null, just as a
			// failed request does, so callers cannot tell the two cases apart.
			if (list.Count == 0) return null;
			return list[0];
		}
		/// <summary>
		/// 参照ファイルの情報を取得
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="procName"></param>
		/// <param name="list"></param>
		/// <param name="isShowMessage"></param>
		/// <returns></returns>
		public List<DmsRecordFile> GetDisplayableRefFileListOnly(DmsBaseForm frm, string procName, List<DmsRecordFile> list, bool isShowMessage = true)
		{
			Dictionary<string, List<DmsRecordFile>> resList;
			if (!CheckRefFileDisp(frm, procName, list, out resList, isShowMessage, false)) return null;

			return resList["OpenList"];
		}

		/// <summary>
		/// 単一の図番用(締結部品票画面で使用)
		/// GetRecordInfo... のレコードIDに対する参照ファイルの情報を求める
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="procName"></param>
		/// <param name="recordIds"></param>
		/// <param name="chkResult"></param>
		/// <returns></returns>
		public bool CheckRefFileDisp(DmsBaseForm frm, string procName, string[] recordIds, out Dictionary<string, List<DmsRecordFile>> chkResult, bool isShowMessage = true)
		{
			// The ids are cleaned before the emptiness test, so an array holding only blanks gets
			// the E0002 message and sends no request.
			recordIds = DelDupOrBlank(recordIds);
			if (recordIds.Length == 0)
			{
				if (isShowMessage)
				{
					DMSMessageBox.ShowDialogMessage("E0002", DmsLanguage.GetText(LabelId.TXT_RECORD_LABEL));
				}
				chkResult = null;
				return false;
			}
			// true marks the source as record ids (IsSourceId "1") for the server.
			Dictionary<string, object> param = MakeCheckMap(recordIds, true);
			return CheckRefFileDisp(frm, procName, param, out chkResult, isShowMessage);
		}

		public bool CheckRefFileDisp(DmsBaseForm frm, string procName, List<DmsRecordFile> files, out Dictionary<string, List<DmsRecordFile>> chkResult, bool isShowMessage = true, bool isChecked = false)
		{
			if (files == null || files.Count == 0)
			{
				if (isShowMessage)
				{
					DMSMessageBox.ShowDialogMessage("E0002", DmsLanguage.GetText(LabelId.TXT_RECORD_LABEL));
				}
				chkResult = null;
				return false;
			}
			// false marks the source as record file objects (IsSourceId "0").
			Dictionary<string, object> param = MakeCheckMap(files, false);
			return CheckRefFileDisp(frm, procName, param, out chkResult, isShowMessage);
		}

		/// <summary>
		/// 参照ファイルの情報を求める
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="procName"></param>
		/// <param name="param"></param>
		/// <param name="chkResult"></param>
		/// <returns></returns>
		public bool CheckRefFileDisp(DmsBaseForm frm, string procName, Dictionary<string, object> param, out Dictionary<string, List<DmsRecordFile>> chkResult, bool isShowMessage = true)
		{
			// Every exit except the success branch leaves chkResult null.
			chkResult = null;
			using (var req = new DmsWebRequest(frm))
			{
				req.WebAPI = CustomWebAPI.GetCurrentRecordInfoAPI;
				req.ProcId = ProcDefine.PARKING_EDIT;
				req.ProcName = procName;
				foreach (string key in param.Keys)
				{
					// For maps from MakeCheckMap this sends IsParking, IsSourceId and RecordsInfo.
					req.SetParams(key, param[key]);
				}
				// Reading Result blocks the calling thread until the post completes.
				var res = req.DoPostAsync(showMessage: true);
				if (res.Result)
				{
					if (string.IsNullOrWhiteSpace(req.ResMessageId))
					{
						// sourceCount is used only to tell ShowError whether more than one source
						// was checked. For example, 3 gives true.
						var sourceCount = req.DeserializeObject<int>(Params.SourceCount);
						var openList = req.DeserializeObject<List<DmsRecordFile>>("OpenRecords");
						var changeList = req.DeserializeObject<List<DmsRecordFile>>("DispChangeRecords");
						var unableList = req.DeserializeObject<List<DmsRecordFile>>("DispUnableRecords");
						var errorList = req.DeserializeObject<List<DmsRecordFile>>("ErrorRecords");
						chkResult = new Dictionary<string, List<DmsRecordFile>>();
						chkResult.Add("OpenList", openList);
						chkResult.Add("ChangeDispList", changeList);
						chkResult.Add("UnableDispList", unableList);
						chkResult.Add("ErrorList", errorList);
						// In silent mode the four lists are still returned, and the caller must
						// report changes, unable files and errors itself.
						if (!isShowMessage)
						{
							return true;
						}
						// The messages appear one after another: changed display first, then
						// unable to display, then errors.
						if (changeList.Count > 0)
						{
							ShowSingleMessageWithBulkList(changeList, "IP0005", procName, 1);
						}
						if (unableList.Count > 0)
						{
							ShowSingleMessageWithBulkList(unableList, "EP0037", procName, 1);
						}
						if (errorList.Count > 0)
						{
							ShowError(errorList, sourceCount > 1, procName);
						}
						return true;
					}
				}
			}
			// This is reached when the post fails or the server returns a message id.
			return false;
		}

		/// <summary>
		/// 参照ファイルを開く(単体用)
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="file"></param>
		/// <param name="isSetOwner"></param>
		/// <returns></returns>
		public bool OpenDisplayableRefFile(DmsBaseForm frm, DmsRecordFile file, bool isSetOwner = false)
		{
			// A single file is wrapped in a one-item list, so the messages and error handling of
			// the list version apply.
			return OpenDisplayableRefFiles(frm, new List<DmsRecordFile>() { file }, isSetOwner);
		}
		public bool OpenDisplayableRefFiles(DmsBaseForm frm, List<DmsRecordFile> list, bool isSetOwner = false)
		{
			// The localized Display button text is passed as the process name in the check
			// messages.
			string openProcName = DmsLanguage.GetText(LabelId.BTN_DISPLAY_LABEL);
			Dictionary<string, List<DmsRecordFile>> resList;
			if (!CheckRefFileDisp(frm, openProcName, list, out resList, true, false)) return false;
			var openList = resList["OpenList"];
			if (openList.Count == 0)
			{
				return false;
			}

			List<DmsRecordFile> opList = null, errList = null;
			// opList drives the download loop below, and errList collects continuable download
			// failures on top of what GetOpenErrorList put there.
			GetOpenErrorList(openList, out opList, out errList, false);

			if (list == null || list.Count == 0)
			{
				return false;
			}

			foreach (DmsRecordFile recFile in opList)
			{
				// A fresh object holds only id, revision (null becomes 0), document kind and
				// display name. DownloadPdf's message fields are therefore set on this copy and
				// not on the opList entry.
				DmsRecordFile tmpFile = new DmsRecordFile()
				{
					RECORD_ID = recFile.RECORD_ID,
					KAITEI_NO = recFile.KAITEI_NO ?? 0,
					DOC_KIND_KBN = recFile.DOC_KIND_KBN,
					FILE_NAME = GetRecordDispName(recFile)
				};
				if (tmpFile.DownloadPdf(frm, false, true))
				{
					OpenGP0004(frm, new List<DmsRecordFile>() { tmpFile }, isSetOwner);
				}
				else
				{
					// A continuable message is collected and the loop moves on. Any other message
					// is shown at once and stops the remaining downloads, while previews already
					// opened stay open.
					if (DmsMessage.IsCanContinu(tmpFile.MessageId))
					{
						errList.Add(tmpFile);
					}
					else
					{
						DMSMessageBox.ShowMessage(tmpFile.MessageId, tmpFile.ResMessageArgs);
						break;
					}
				}
			}
			if (errList.Count > 0)
			{
				// The multiple-records flag comes from the caller's list count; for example, two
				// input files give true even if only one failed.
				ShowError(errList, list.Count > 1, LabelId.BTN_DISPLAY_LABEL);
			}
			// true is returned once the open list was non-empty, even if downloads failed or the
			// loop stopped early.
			return true;
		}

		/// <summary>
		/// 参照ファイルを開く
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="recordIds"></param>
		public override void OpenRefFile(DmsBaseForm frm, string[] recordIds)
		{
			// Cleaning here means recordIds.Length in the final ShowError counts distinct,
			// non-blank ids.
			recordIds = DelDupOrBlank(recordIds);
			string openProcName = DmsLanguage.GetText(LabelId.BTN_DISPLAY_LABEL);
			var openList = GetDisplayableRefFileListOnly(frm, openProcName, recordIds);
			if (openList == null || openList.Count == 0)
			{
				return;
			}

			List<DmsRecordFile> opList = null, errList = null;
			GetOpenErrorList(openList, out opList, out errList, false);

			foreach (DmsRecordFile recFile in opList)
			{
				DmsRecordFile tmpFile = new DmsRecordFile()
				{
					RECORD_ID = recFile.RECORD_ID,
					KAITEI_NO = recFile.KAITEI_NO ?? 0,
					DOC_KIND_KBN = recFile.DOC_KIND_KBN,
					FILE_NAME = GetRecordDispName(recFile)
				};
				if (tmpFile.DownloadPdf(frm, false, true))
				{
					// No owner flag is passed, so OpenGP0004 skips the search for an existing
					// preview and always creates an unowned window.
					OpenGP0004(frm, new List<DmsRecordFile>() { tmpFile });
				}
				else
				{
					if (DmsMessage.IsCanContinu(tmpFile.MessageId))
					{
						errList.Add(tmpFile);
					}
					else
					{
						DMSMessageBox.ShowMessage(tmpFile.MessageId, tmpFile.ResMessageArgs);
						break;
					}
				}
			}
			if (errList.Count > 0)
			{
				ShowError(errList, recordIds.Length > 1, LabelId.BTN_DISPLAY_LABEL);
			}
		}

		/// <summary>
		/// 名前を付けて保存する
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="recordIds"></param>
		public override void SaveAsRefFile(DmsBaseForm frm, string[] recordIds)
		{
			string procName = DmsLanguage.GetText(LabelId.BTN_SAVEAS_LABEL);
			var outList = GetDisplayableRefFileListOnly(frm, procName, recordIds);
			if (outList == null || outList.Count == 0) return;

			// Length counts the ids as passed, before any duplicate removal. One id opens a Save
			// As dialog for the first open file; any other count saves the whole open list through
			// SaveAtRefFile.
			if (recordIds.Length == 1)
			{
				SaveAsRefFile(frm, outList[0]);
			}
			else
			{
				SaveAtRefFile(frm, outList);
			}
		}

		/// <summary>
		/// 印刷
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="recordIds"></param>
		public override void PrintRefFile(DmsBaseForm frm, string[] recordIds)
		{
			string procName = DmsLanguage.GetText(LabelId.BTN_PRINT_LABEL);
			var prList = GetDisplayableRefFileListOnly(frm, procName, recordIds);
			if (prList == null || prList.Count == 0) return;
			PrintRefFile(frm, prList);
		}

		/// <summary>
		/// ダウンロード
		/// 参照ファイルの情報を取得＞ファイルオープン＞ダウンロード処理
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="recordIds"></param>
		/// <param name="compList"></param>
		/// <param name="errorList"></param>
		/// <returns></returns>
		public override bool DownloadOnlyRefFile(DmsBaseForm frm, string[] recordIds, out List<DmsRecordFile> compList, out List<DmsRecordFile> errorList)
		{
			// The Display label is the process name for this check, so messages read as a display
			// check.
			string procName = DmsLanguage.GetText(LabelId.BTN_DISPLAY_LABEL);
			var downloadList = GetDisplayableRefFileListOnly(frm, procName, recordIds);
			if (downloadList == null || downloadList.Count == 0)
			{
				compList = null;
				errorList = null;
				return false;
			}
			// The base download receives only files the server placed in the open list.
			return base.DownloadOnlyRefFile(frm, downloadList, out compList, out errorList);
		}

		/// <summary>
		/// チェックアウトキャンセル
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="recordIds"></param>
		/// <param name="isDispMsg"></param>
		/// <returns></returns>
		public override bool ProcCheckoutCancel(DmsBaseForm frm, string[] recordIds, bool isDispMsg = true)
		{
			recordIds = DelDupOrBlank(recordIds);
			// Confirmation QP0014 is asked only when ids remain, and any answer but Yes returns
			// false. An empty array goes straight to the base method with no prompt.
			if (recordIds.Length != 0)
			{
				if (DialogResult.Yes != DMSMessageBox.ShowMessage("QP0014")) { return false; }
			}
			return base.ProcCheckoutCancel(frm, recordIds, isDispMsg);
		}
		
		/// <summary>
		/// 警告区分リストを取得する
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="recordId"></param>
		/// <param name="resultList"></param>
		/// <returns></returns>
		public bool GetParkingCustomType(DmsBaseForm frm, string recordId, out Dictionary<string, string> resultList)
		{
			bool ret = false;
			// The empty dictionary gives callers a non-null result on failure; success replaces it
			// with the server's map.
			resultList = new Dictionary<string, string>();
			using (var req = new DmsWebRequest(frm))
			{
				req.WebAPI = WebAPIDefine.PARKING_GET_CUSTOM_TYPE_LIST;
				req.SetParams(TBW_RECORD.RECORD_ID, recordId);
				var res = req.DoPostAsync(showMessage: true);
				if (res.Result)
				{
					if (string.IsNullOrWhiteSpace(req.ResMessageId))
					{
						ret = true;
						resultList = req.DeserializeObject<Dictionary<string, string>>(Params.resultList);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// 部品表連携を含むかのチェック
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="recordIds"></param>
		/// <returns></returns>
		public bool GetContainsParkingData(DmsBaseForm frm, string[] recordIds)
		{
			recordIds = DelDupOrBlank(recordIds);
			if (recordIds.Length == 0) return false;
			using (var req = new DmsWebRequest(frm))
			{
				req.WebAPI = WebAPIDefine.PARKING_CHKCONTAINSPARKING;
				// The whole cleaned array is sent as one parameter value.
				req.SetParams(TBW_RECORD.RECORD_ID.ToString(), recordIds);
				var res = req.DoPostAsync(showMessage: true);
				if (res.Result)
				{
					if (string.IsNullOrWhiteSpace(req.ResMessageId))
					{
						// The answer is true only when the returned IsParking string is exactly
						// "1".
						return req.DeserializeObject<string>(Params.IsParking).Equals("1");
					}
				}
				return false;
			}
		}

		/// <summary>
		/// 指定ファイルを開く
		/// </summary>
		/// <param name="list"></param>
		/// <param name="isSetOwner"></param>
		public void OpenGP0004(DmsBaseForm parent, List<DmsRecordFile> list, bool isSetOwner = false)
		{
			// With isSetOwner, each file is first matched against live previews among ChildWindows
			// and then OwnedForms by record id and revision, with a null revision read as 0. A
			// match is activated and no new window is created.
			foreach (var file in list)
			{
				bool already = false;
				if (isSetOwner)
				{
					foreach (var ch in parent.ChildWindows)
					{
						if (ch is GP0004_TifPreview && !ch.IsDisposed)
						{
							var chldForm = (GP0004_TifPreview)ch;
							if (chldForm.RecordId == file.RECORD_ID &&
								chldForm.KaiteiNo == (file.KAITEI_NO ?? 0))
							{
								chldForm.Activate();
								already = true;
								break;
							}
						}
					}
					if (already) continue;
					foreach (var lch in parent.OwnedForms)
					{
						if (lch is GP0004_TifPreview && !lch.IsDisposed)
						{
							var chldForm = (GP0004_TifPreview)lch;
							if (chldForm.RecordId == file.RECORD_ID &&
								chldForm.KaiteiNo == (file.KAITEI_NO ?? 0))
							{
								chldForm.Activate();
								already = true;
								break;
							}
						}
					}
					if (already) continue;
				}
				// The constructor decides through isShow whether the window is shown at all.
				var frm = new GP0004_TifPreview(file);
				if (frm.isShow)
				{
					if (isSetOwner)
					{
						// Showing the window owned by parent puts it in OwnedForms, where the
						// reuse search above finds it the next time.
						frm.Show((IWin32Window)parent);
					}
					else
					{
						frm.Show();
					}
					frm.Activate();
				}
			}
		}

		/// <summary>
		/// IsParking is always "1", IsSourceId is "1" for record ids and "0" otherwise, and src is
		/// sent unchanged under the literal key "RecordsInfo".
		/// </summary>
		public Dictionary<string, object> MakeCheckMap(object src, bool isFromRecordId)
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add(Params.IsParking.ToString(), "1");
			param.Add(Params.IsSourceId.ToString(), isFromRecordId ? "1" : "0");
			param.Add("RecordsInfo", src);
			return param;
		}

		/// <summary>
		/// Only gamenKbn values "1" to "4" add GAMEN_KBN and a localized KBN_NAME; any other value
		/// sends the record id alone. The result is an empty string when the request fails or
		/// returns a message id.
		/// </summary>
		public string checkDataKbn(DmsBaseForm frm, string recordId, string gamenKbn)
        {
			string dovalue = string.Empty;
			using (var req = new DmsWebRequest(frm))
			{
				req.WebAPI = WebAPIDefine.PARKING_CHK_DATAKBN;
				req.SetParams(TBW_RECORD.RECORD_ID.ToString(), recordId);
				if (gamenKbn == ((int)GAMEN_KBN.buhinhyo).ToString())
				{
					req.SetParams("GAMEN_KBN", ((int)GAMEN_KBN.buhinhyo).ToString());
					req.SetParams("KBN_NAME", DmsLanguage.GetText(LabelId.TXT_MEMBERLIST));
				}
				else if (gamenKbn == ((int)GAMEN_KBN.shijisho).ToString())
				{
					req.SetParams("GAMEN_KBN", ((int)GAMEN_KBN.shijisho).ToString());
					req.SetParams("KBN_NAME", DmsLanguage.GetText(LabelId.TXT_ZUMEN_NOTE));
				}
				else if (gamenKbn == ((int)GAMEN_KBN.copyRequest).ToString())
				{
					req.SetParams("GAMEN_KBN", ((int)GAMEN_KBN.copyRequest).ToString());
					req.SetParams("KBN_NAME", DmsLanguage.GetText(LabelId.G0032_02));
				}
				else if (gamenKbn == ((int)GAMEN_KBN.zumenMokuroku).ToString())
				{
					req.SetParams("GAMEN_KBN", ((int)GAMEN_KBN.zumenMokuroku).ToString());
					req.SetParams("KBN_NAME", DmsLanguage.GetText(LabelId.CMN_02));
				}
				var res = req.DoPostAsync(showMessage: true);
				if (res.Result)
				{
					if (string.IsNullOrWhiteSpace(req.ResMessageId))
					{
                        dovalue = req.DeserializeObject<string>("DataKbn");
                    }
				}
				return dovalue;
			}
        }

		/// <summary>
		/// 印刷権限があるかチェック
		/// </summary>
		/// <returns></returns>
		public bool IsUserCanPrint()
		{
			// Userprint "1" (print) or "2" (print with stamp) allows printing; any other value,
			// including null, does not.
			return IsUserPrintOk() || IsUserPrintStamp();
		}

		/// <summary>
		/// ユーザー権限(印刷可能)あるかどうか
		/// </summary>
		/// <returns></returns>
		public bool IsUserPrintOk()
		{
			return "1".Equals(DrawingManagementParking.Data.SystemVariable.Userprint);
		}
		/// <summary>
		/// ユーザー権限(スタンプあり印刷可能)
		/// </summary>
		/// <returns></returns>
		public bool IsUserPrintStamp()
		{
			return "2".Equals(DrawingManagementParking.Data.SystemVariable.Userprint);
		}

		/// <summary>
		/// フォルダはTreeView上のフォルダ作成リンクで作成したもので配信先拠点フォルダか
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public bool IsPublishFolderNode(DmsNodeItem node)
		{
			// Both conditions must hold: the folder type is the publish-link type and the owner
			// marker is exactly "PUBLISH_INIT".
			if (node == null) return false;
			if (node.FOLDER_TYPE != DmsCommonConstValue.FOLDER_TYPE.PUBLISH_FILE_LINKAGE) return false;
			if (node.FOLDER_OWNER != "PUBLISH_INIT") return false;
			return true;
		}

		/// <summary>
		/// 図面配信画面を開く
		/// 事前に配信先拠点フォルダのチェックを行う
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="recordIds"></param>
		public void OpenSendToPublish(DmsBaseForm frm, string[] recordIds, string folderId, string type)
		{
			// If no id remains after cleaning, no dialog opens; SendType is set before the modal
			// show.
			recordIds = DelDupOrBlank(recordIds);
			if (recordIds.Length == 0) return;
			var sendDlg = new G0002P_DialogSendPublish(frm, recordIds.ToList(), folderId);
			sendDlg.SendType = type;
			sendDlg.ShowDialog(frm);
		}

		/// <summary>
		/// DBから配信先拠点フォルダを確認して登録する
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="recordIds"></param>
		/// <returns></returns>
		public async Task<bool> SendToPublishFolder(DmsBaseForm frm, string[] recordIds, string folderId, string type, string procName, bool isAsync = false)
		{
			// With isAsync the rest of the method runs after control returns to the caller,
			// resuming on the captured context.
			if (isAsync) { await Task.Yield(); }

			recordIds = DelDupOrBlank(recordIds);
			if (recordIds.Length == 0)
			{
				// E0010 is shown with a one-element argument array whose element is null.
				DMSMessageBox.ShowMessage("E0010", new string[1]);
				return false;
			}
			bool isCompleted = false;
			try
			{
				// The wait cursor is set before the request, and the finally block restores it
				// even if the request throws.
				Cursor.Current = Cursors.WaitCursor;
				Application.UseWaitCursor = true;
				frm.StatusMessage = "";
				using (var req = new DmsWebRequest(frm))
				{
					req.WebAPI = WebAPIDefine.PARKING_PUBLISHLINKAGE;
					req.ProcName = procName;
					req.SetParams(Const.ConstValueParking.ReqParams.RecordIds, recordIds);
					req.SetParams(Params.SendType, type);
					req.SetParams(Const.ConstValueParking.ReqParams.FolderId, folderId);
					var res = req.DoPostAsync(showMessage: true);
					if (res.Result)
					{
						if (string.IsNullOrWhiteSpace(req.ResMessageId))
						{
							// Any error record gives a bulk error dialog and a false result. Only
							// an empty error list shows I0001 and returns true.
							var errlist = req.DeserializeObject<List<DmsRecordFile>>(ConstValueParking.ReqParams.ErrorRecords);
							if (errlist.Count > 0)
							{
								DMSMessageBox.ShowProccessErrorBulk(req.ProcName, errlist);
							}
							else
							{
                                DMSMessageBox.ShowMessage("I0001", req.ProcName);
                                isCompleted = true;
							}
						}
					}
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				Application.UseWaitCursor = false;
			}
			return isCompleted;
		}



		/// <summary>
		/// チェックインボタンの表示制御
		/// </summary>
		public override bool HasMainCheckinAuth()
		{
			// External users may check in even when the base authorization denies it.
			if (base.HasMainCheckinAuth()) return true;
			return DrawingManagementParking.Data.SystemVariable.IsExternalUser;
		}

		/// <summary>
		/// 「新規登録」処理ボタンの押下状態判定
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="recordId"></param>
		/// <returns></returns>
		public static bool isChangeEditKaiteiNo(DmsBaseForm frm, string recordId)
		{
			bool isChangeable = false;
			using (var req = new DmsWebRequest(frm))
			{

				req.ProcId = DrawingManagementCommon.Const.ProcDefine.PARKING_EDIT;
				req.WebAPI = DrawingManagementCommon.Const.CustomWebAPI.editKaiteiNoCheckbox;
				req.SetParams(TBW_RECORD.RECORD_ID, recordId);
				var res = req.DoPostAsync(true);
				if (res.Result)
				{
					if (string.IsNullOrWhiteSpace(req.ResMessageId))
					{
						// The server's integer flag becomes a bool: 0 gives false and any other
						// value gives true, for example 1 gives true.
						isChangeable = Convert.ToBoolean(req.DeserializeObject<int>("ChangeableFlg"));
					}
				}
			}
			return isChangeable;
		}

		/// <summary>
		/// EXCEL to PDFファイル作成
		/// </summary>
		/// <param name="srcPath">変換元ファイルパス</param>
		/// <param name="destPath">変換先ファイルパス</param>
		/// <returns>処理の成否</returns>
		public static bool MakeExcelToPDF(string srcPath, string destPath, out string errMsg, bool isShowMessage = true)
		{
			// The source file name is used only as the argument in ES0024 messages.
			ExcelToPdf converter = new ExcelToPdf();
			errMsg = string.Empty;
			var frm = Path.GetFileName(srcPath);
			bool isComp = converter.ConvertPdf(srcPath, destPath);
			if (isComp)
			{
				//印刷範囲が指定されていない場合などに、一時ファイルは出来るが1Byteでエラーになる場合があるため、明示的にエラーにする
				try
				{
				// The output is opened in import mode just to count pages. Zero pages or an
				// unreadable file turns a reported success into failure.
				using (var pd = PdfReader.Open(destPath, PdfDocumentOpenMode.Import))
				{
					if (pd.PageCount < 1)
					{
						isComp = false;
						errMsg = DmsMessage.GetMessageWithId("ES0024", frm);
					}
				}
				}
				catch (Exception)
				{
					isComp = false;
					errMsg = DmsMessage.GetMessageWithId("ES0024", frm);
				}
			}
			else
			{
				errMsg = converter.Message;
			}
			// Without isShowMessage the error text is only returned through errMsg. A failed
			// conversion with an empty Message returns false and shows no dialog.
			if (!string.IsNullOrWhiteSpace(errMsg) & isShowMessage)
			{
				DMSMessageBox.ShowMessage("E0003", new string[] { DmsLanguage.GetText(LabelId.BTN_CREATE_FILE_LABEL), string.Format("\n{0}", errMsg) });
			}
			return isComp;
		}

		/// <summary>
		/// チェックイン処理
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="recordIds"></param>
		/// <param name="dispNoTargetMsg"></param>
		/// <returns></returns>
		public override bool ProcCheckIn(DmsBaseForm frm, string[] recordIds, bool dispNoTargetMsg = true)
		{
			recordIds = DelDupOrBlank(recordIds);
			if (recordIds.Length == 0)
			{
				if (dispNoTargetMsg) DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.TXT_RECORD_LABEL));
				return false;
			}
			
			// Check-in runs in a fixed order: conversion data, then the converter console check,
			// then the upload, then check-in, then the PDF conversion upload.
			var check = new DmsCheckInUpload_Parking(frm);
			var cad2pdf = new CadToPdf();
			
			//CAD→PDFファイルのコンバートチェック
			//コンバート対象となるファイルを取得
			DataTable dt2pdf = check.GetConvertFileData(recordIds, true);
			// Null conversion data aborts the check-in. Rows to convert require the CAD-to-PDF
			// console, and with no rows the console check is skipped.
			if (dt2pdf == null)
			{
				return false;
			}
			else if (dt2pdf.Rows.Count > 0)
			{
				//コンバートファイルがある場合はCADPDF化コンソール起動チェック
				if (!cad2pdf.CheckConsoleExists())
				{
					return false;
				}
			}

			//アップロードファイルチェック
			bool isUpload = false;
			string[] passedId = null;
			// The upload must succeed and leave at least one passed record. Only those ids are
			// checked in, with the attribute check turned off.
			if (check.FileUpload(recordIds, true, true) && check.Count > 0)
			{
				passedId = check.PassedIds;
				//復帰レコードIDを取得して、選択レコードをチェックイン処理へ
				isUpload = ProcCheckInOnly(frm, check.PassedIds, isCheckAttribute: false);
			}
			if (!isUpload)
			{
				return false;
			}
			// Converted PDFs are uploaded only after check-in succeeded, and only for the passed
			// ids.
			check.UploadPdfConvertFiles(passedId, cad2pdf);
			
			return true;
		}

		/// <summary>
		/// CAD→PDF化対象となる拡張子一覧を取得
		/// </summary>
		/// <param name="frm"></param>
		/// <param name="retList"></param>
		/// <returns></returns>
		public bool GetCadConvertExtensionList(DmsBaseForm frm, out List<string> retList)
		{
			// retList stays null on failure; showMessage is false, so a failure shows no message
			// here.
			retList = null;
			using (var req = new DmsWebRequest(frm))
			{
				req.WebAPI = WebAPIDefine.GET_CADCONV_EXTENSIONLIST;
				req.ProcId = ProcDefine.COMMON_CLIENT_PROC;
				req.Language = SystemVariable.ApplicationLanguage;
				req.ProcName = DmsLanguage.GetText(LabelId.TXT_CADEXTLABEL);
				var res = req.DoPostAsync(showMessage: false);
				if (res.Result)
				{
					if (string.IsNullOrWhiteSpace(req.ResMessageId))
					{
						retList = req.DeserializeObject<List<string>>(Const.Enums.RequestParking.CadConvertExtList);
						return true;
					}
				}
			}
			return false;
		}
	}
}
