/*
 * Loads the copy-request header and detail data into the form, expands a detail row into its child
 * parts, and sorts the detail grid. getTenkaiInfo posts the active row's keys to a web API and
 * inserts the returned rows into the meisai binding list directly after that row. It then calls
 * setSortKeyBuhyo, which shifts the sort keys of the other rows so the bill-of-materials order
 * stays consistent. The two sort menu handlers rebuild meisai ordered by SORT_KEY or
 * SORT_KEY_DOCTYPE, rebind it to the grid and keep at least one row in it. setData fills the
 * product combo, then calls the mode, header, spread and control setters in that order.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Common;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
	/// <summary>
	/// 部品展開コピー依頼
	/// </summary>
	public partial class GP0003_CopyRequest : DmsBaseForm
	{
		/// <summary>
		/// 部品以下展開を行います。
		/// </summary>
		/// <param name="type"></param>
		private void getTenkaiInfo(TENKAI type)
		{
			// The sheet's row index is used directly as the meisai index, so grid rows and meisai
			// entries must stay aligned one to one.
			SheetView sheetView = Spr_Detail.ActiveSheet;
			var rowIdx = sheetView.ActiveRowIndex;
			// rowIdx moves on as rows are inserted; this keeps the expanded row's own index.
			var baseRowIdx = rowIdx;
			// Nothing is expanded when no cell is active or the active row index is negative.
			if (sheetView.ActiveCell != null && rowIdx >= ZERO)
			{
				var infoBef = meisai[rowIdx];
				sheetView.Cells[rowIdx, ZERO].BackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
				sheetView.Cells[rowIdx, ONE].BackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;

				// The request carries the expanded row's own keys; SORT_KEY and LEVEL are sent as
				// strings.
				var recordId = infoBef.RECORD_ID;
				var zuban = infoBef.ZUBAN;
				var sagyo = infoBef.SAGYO;
				var sortKey = infoBef.SORT_KEY.ToString();
				var level = infoBef.LEVEL.ToString();
				using (var wa = new DmsWebRequest(this))
				{
					wa.WebAPI = WebAPIDefine.GP0003_GetBuhinTenkai;
					wa.ProcName = DmsLanguage.GetText(LabelId.M_IRAI_BUHIN_TENKAI);
					wa.ProcId = ProcDefine.Proc_4;
					wa.SetParams(JSON_REQ.RecordId.ToString(), recordId);
					wa.SetParams(JSON_REQ.Zuban.ToString(), zuban);
					wa.SetParams(JSON_REQ.Sagyo.ToString(), sagyo);
					wa.SetParams(JSON_REQ.SortKey.ToString(), sortKey);
					wa.SetParams(JSON_REQ.Level.ToString(), level);
					wa.SetParams(JSON_REQ.SearchType.ToString(), TYPE_SEARCH.TENKAI.ToString());
					// ZentenkaiFlg is "1" only for BUHIN_ALL. Every other type, including BUHIN,
					// sends "0".
					wa.SetParams(JSON_REQ.ZentenkaiFlg.ToString(), TENKAI.BUHIN_ALL == type ? "1" : "0");
					wa.SetParams(JSON_REQ.GroupIdList.ToString(), groupIdList);
					wa.SetParams(JSON_REQ.KomokuIdList.ToString(), komokuIdList);
					var result = wa.DoPostAsync(true);
					// Rows are added only when the post reports success and the response has no
					// message id; on any other outcome meisai is left as it was.
					if (result.Result)
					{
						if (string.IsNullOrWhiteSpace(wa.ResMessageId))
						{
							List<CopyRequestMeisaiInfo> infoAdd = wa.DeserializeObject<List<CopyRequestMeisaiInfo>>(JSON_RES.DocumentInfo.ToString());
							// An empty result shows message E0010 and inserts nothing, so the sort
							// keys are not shifted.
							if (infoAdd.Count == 0)
							{
								DMSMessageBox.ShowMessage("E0010");
							}
							else
							{
								//修正No.619(Key.15)対応 ↓
								var docType = sheetView.Cells[rowIdx, colIdxList[COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString()]].Text;
								// The expanded row's text turns blue only for BUHIN or BUHIN_ALL
								// when its document type cell reads "部品表". The sort handlers later
								// reset this colour through AllRowResetForeColor.
								if ((TENKAI.BUHIN.Equals(type) || TENKAI.BUHIN_ALL.Equals(type)) && "部品表".Equals(docType))
								{
									sheetView.Rows[rowIdx].ForeColor = Color.DodgerBlue;
								}
								//修正No.619(Key.15)対応 ↑

								foreach (var addRow in infoAdd)
								{
									// Each new row gets its document-type sort key before
									// insertion. rowIdx is advanced before each insert, so the
									// rows land right after the expanded row in server order:
									// expanding row 3 with two results inserts them at 4 and 5.
									setSortKeyDoctype(addRow);
									rowIdx++;
									meisai.Insert(rowIdx, addRow);
								}
								// baseRowIdx is passed because rowIdx now points at the last
								// inserted row.
								setSortKeyBuhyo(baseRowIdx, infoAdd.Count);
							}
						}
					}

				}

				// A blank row is appended only when the active row is the last entry in meisai.
				// After rows have been inserted below it, this is no longer the case.
				if (meisai.Count == sheetView.ActiveRowIndex + ONE)
				{
					meisai.Add(new CopyRequestMeisaiInfo());
				}
			}
		}




		private void menuSortBuhyo_Click(object sender, EventArgs e)
		{
			try
			{
				checkZubanAllRows();
				deleteBlankZubanRows();
				// Zuban checks and blank-row removal run first, so blank rows do not take part in
				// the sort. OrderBy is stable, so rows with equal keys keep their current order.
				// The sorted rows go into a new BindingList, which must be rebound as the grid's
				// DataSource.
				meisai = new BindingList<CopyRequestMeisaiInfo>(meisai.OrderBy(x => x.SORT_KEY).ToList());
				Spr_Detail.ActiveSheet.DataSource = meisai;
				AllRowResetForeColor();
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
			}
			finally
			{
				// This runs even after an exception, so the bound list is never left with zero
				// rows.
				if (meisai.Count == 0)
				{
					meisai.Add(new CopyRequestMeisaiInfo());
				}
			}
		}

		private void menuSortDocumentType_Click(object sender, EventArgs e)
		{
			try
			{
				checkZubanAllRows();
				deleteBlankZubanRows();
				// Works the same way as the bill-of-materials sort, but orders the rows by the
				// document-type key.
				meisai = new BindingList<CopyRequestMeisaiInfo>(meisai.OrderBy(x => x.SORT_KEY_DOCTYPE).ToList());
				Spr_Detail.ActiveSheet.DataSource = meisai;
				AllRowResetForeColor();
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
			}
			finally
			{
				if (meisai.Count == 0)
				{
					meisai.Add(new CopyRequestMeisaiInfo());
				}
			}
		}

		/// <summary>
		/// Recomputes SORT_KEY_DOCTYPE for every row currently in meisai.
		/// </summary>
		private void setSortKeyDoctypeAllRows()
		{
			for (int i = 0; i < meisai.Count; i++)
			{
				var r = meisai[i];
				setSortKeyDoctype(r);
			}
		}

		private void setSortKeyDoctype(CopyRequestMeisaiInfo row)
		{
			var docTypeName = row.DOCUMENT_TYPE;
			if (DOC_SORT_KEY_LIST.ContainsKey(docTypeName))
			{
				row.SORT_KEY_DOCTYPE = DOC_SORT_KEY_LIST[docTypeName];
			}
			else
			{
				row.SORT_KEY_DOCTYPE = DOC_SORT_KEY_LIST["その他"];
			}
		}

		/// <summary>
		/// Expects tenkaiRowCount rows to have just been inserted right after baseIndex. The base
		/// row and the inserted rows (indices baseIndex through baseIndex+tenkaiRowCount) are
		/// skipped and keep their keys. Every other row with a SORT_KEY above the base row's key is
		/// raised by the count, which opens a gap for the new rows: with a base key of 10 and 3
		/// inserted rows, a row with key 11 becomes 14.
		/// </summary>
		private void setSortKeyBuhyo(int baseIndex, int tenkaiRowCount)
		{
			int orgSortKey = meisai[baseIndex].SORT_KEY;
			for (int i = 0; i < meisai.Count; i++)
			{
				if (baseIndex <= i && i <= baseIndex + tenkaiRowCount)
				{
					continue;
				}
				if (orgSortKey < meisai[i].SORT_KEY)
				{
					meisai[i].SORT_KEY += tenkaiRowCount;
				}
				// Parent keys are compared with the base row's own key, whether or not it has a
				// parent. Matching parents are shifted by the same count.
				if (orgSortKey < meisai[i].P_SORT_KEY)
				{
					meisai[i].P_SORT_KEY = meisai[i].P_SORT_KEY + tenkaiRowCount;
				}
			}
			// buhyoNum grows by the number of inserted rows.
			buhyoNum += tenkaiRowCount;
		}

		private void Form_KeyDown(object sender, KeyEventArgs e)
		{
			// Shortcut-key failures are shown in a dialog rather than propagated out of the key
			// handler.
			try
			{
				// ショートカットキーの実行
				SetShortcutKeys.ShortcutKeyOpen(e);
			}
			catch (Exception ex)
			{
				//モーダルで起動しているとき用
				this.ShowException(ex);
			}
		}

		/// <summary>
		/// 各コントロールに値を設定する
		/// </summary>
		private void setData()
		{
			// The product combo is filled only when the list has rows; otherwise it keeps whatever
			// items it already has.
			if (productKbnList != null && productKbnList.Rows.Count > 0)
			{
				Cmb_ProductKbn.setDataTable(productKbnList, TBM_ZOKUSEI_SELECT.KOMOKU_NAME.ToString(), TBM_ZOKUSEI_SELECT.KOMOKU_ID.ToString());
			}

			setGamenMod();
			setHeaderInfo();
			setSpread();
			setControls();
		}

		/// <summary>
		/// ヘッダ情報を設定
		/// </summary>
		private void setHeaderInfo()
		{
			// setSettings is called with true, so remarks and fee are loaded here as well.
			setHeaderBasic();
			setSettings(true);
			setHaifuCopyCount();
		}

		/// <summary>
		/// ヘッダ：基本情報を設定
		/// </summary>
		private void setHeaderBasic()
		{
			// 出力依頼番号
			Lbl_RecordName.Text = header.COPY_REQUEST_NO;

			// ステータス
			Lbl_Status.Text = statusKbnList.Select($"{TBM_ZOKUSEI_SELECT.KOMOKU_ID} = '{header.IRAI_STATUS}'")[ZERO][TBM_ZOKUSEI_SELECT.KOMOKU_NAME.ToString()].ToString();

			// 出力依頼区分
			Rad_IraiCopy.Checked = "コピー依頼" == header.REQUEST_KBN;
			// When REQUEST_KBN matches neither text, both radio buttons end up unchecked.
			Rad_IraiRegist.Checked = "登録依頼" == header.REQUEST_KBN;

			// 発行日
			if (!string.IsNullOrEmpty(header.HAKKO_DATE))
			{
				// DateTime.Parse uses the current culture, and text it cannot parse throws.
				Txt_HakkoDate.Text = DateTime.Parse(header.HAKKO_DATE).ToString("yyyy/MM/dd");
			}

			//CopyRequestモード
			if (!string.IsNullOrWhiteSpace(this._recordID_Shijisho) && !string.IsNullOrWhiteSpace(this._sagyo))
			{
				// When both the instruction record id and sagyo are set, values held by the form
				// overwrite the loaded header. A null sakuban or product kbn becomes empty.
				header.SAKUBAN = _sakuban ?? string.Empty;					//作番
				header.PRODUCT_KBN_VALUE = _seihinKbn ?? string.Empty;		//製品区分
				//配布先
				if (_haifuList != null)
				{
					// Only indices 0 to 6 are used, one department total each; any further entries
					// are ignored.
					for (int i = ZERO; i < this._haifuList.Length; i++)
					{
						if (i > SIX)
						{
							break;
						}

						switch (i)
						{
							case ZERO:
								header.HAIFU_SEKKEI_ALL = this._haifuList[i];			//設計DS
								break;
							case ONE:
								header.HAIFU_KOMU_ALL = this._haifuList[i];				//構想EN
								break;
							case TWO:
								header.HAIFU_SEISAKU_ALL = this._haifuList[i];			//製作PD
								break;
							case THREE:
								header.HAIFU_HIN_ALL = this._haifuList[i];				//品質QA
								break;
							case FOUR:
								header.HAIFU_SHIZAI_ALL = this._haifuList[i];			//資材MT
								break;
							case FIVE:
								header.HAIFU_SERVICE_ALL = this._haifuList[i];			//サービスSV
								break;
							case SIX:
								header.HAIFU_SAP_ALL = this._haifuList[i];				//SAP PT
								break;
						}
					}
				}
            }

			//発行者名
			Txt_HakkoUserName.Text = header.HAKKO_NAME;

			// 製品区分
			if (!"".Equals(zenkait))
			{
				// A non-empty zenkait overrides the header's product kbn in the combo.
				Cmb_ProductKbn.Text = zenkait;
			}
			else
			{
				Cmb_ProductKbn.Text = header.PRODUCT_KBN_VALUE;
			}

			// 作番
			Txt_Sakuban.Text = header.SAKUBAN;

			// 配布先（電話）
			Txt_Tel.Text = header.HAIFUSAKI;
		}

		/// <summary>
		/// ヘッダ：制御設定
		/// </summary>
		/// <param name="isAll"></param>
		private void setSettings(bool isAll)
		{
			// With isAll false, only the delivery date, the output options and the display
			// settings are refreshed; remarks and fee keep their current text.
			if (isAll)
			{
				// 備考
				Txt_Bikou.Text = header.BIKOU;

				// 手数料その他
				Txt_FeeEtc.Text = header.FEE_ETC == ZERO ? string.Empty : header.FEE_ETC.ToString();
			}

			// 希望納期
			if (!string.IsNullOrEmpty(header.KIBO_NOKI))
			{
				Txt_DeliveryTime.Text = DateTime.Parse(header.KIBO_NOKI).ToString("yyyy/MM/dd");
			}
			else
			{
				// An empty KIBO_NOKI falls back to the kiboNoki field, which must also hold
				// parseable date text.
				Txt_DeliveryTime.Text = DateTime.Parse(kiboNoki).ToString("yyyy/MM/dd");
			}

			// その他出力サイズ「フィルム」「ロールtoロール」
			Chk_OriFile.Checked = "2" == header.ORI_KBN;
			Chk_OriNormal.Checked = "4" == header.ORI_KBN;

			// 仕上様
			Chk_Hodome.Checked = "1" == header.SHIAGE_HODOME;
			Chk_AnaAke.Checked = "1" == header.SHIAGE_ANAAKE;
			Chk_Cross.Checked = "1" == header.CROSS;
			Chk_Daishi.Checked = "1" == header.DAISHI;

			// 同一図面
			Chk_NoPrintSame.Checked = "0" == header.SAME_ZUMEN_OUTPUT;
			// The two same-drawing boxes are exclusive: SAME_ZUMEN_OUTPUT "0" checks one and "1"
			// the other.
			Chk_NoPrintSameM.Checked = "1" == header.SAME_ZUMEN_OUTPUT;

			// 添付図面
			Chk_NoPrintSonae.Checked = "0" == header.SONAE_ZUMEN_OUTPUT;

			// 押印
			Chk_StampDate.Checked = "1" == header.IN_HIDUKE;
			Chk_StampSonae.Checked = "1" == header.IN_SONAE;
			Chk_StampCorrection.Checked = "1" == header.IN_TEIKOU;
			Chk_StampReference.Checked = "1" == header.IN_SANKOU;
			Chk_StampApproval.Checked = "1" == header.IN_SHONIN;

			// 用紙制御
			Chk_AllToA4.Checked = "1" == header.SIZE_A4ALL;
			Chk_A3ToA4.Checked = "1" == header.SIZE_A3TOA4;
			// SIZE_A1TOA3 decides between the two A2-to-A3 boxes. With SIZE_A2TOA3 "1" and
			// SIZE_A1TOA3 "1", only the upper box is checked. With SIZE_A2TOA3 "1" alone, only
			// this box is checked.
			Chk_A2ToA3.Checked = "1" == header.SIZE_A2TOA3 && "1" != header.SIZE_A1TOA3;
			Chk_A1ToA2.Checked = "1" == header.SIZE_A1TOA2;
			Chk_UpperA2ToA3.Checked = "1" == header.SIZE_A2TOA3 && "1" == header.SIZE_A1TOA3;

			// 画面表示設定
			setSettingsDisp();
		}
		
		/// <summary>
		/// 配布先ごとの部数と出力枚数を設定します
		/// </summary>
		private void setHaifuCopyCount()
		{
			// Each department's zero counts are shown as blank. The additional-count box shows a
			// single number: KIKAI when it is positive, otherwise DENKI, because KIKAI is assigned
			// second. For example, DENKI 2 and KIKAI 3 shows 3 with both flags set. The flags
			// accumulate across all departments, so one positive value in any department checks
			// the form-wide box.
			var countAdd = ZERO;
			var flgAddElec = false;
			var flgAddMachine = false;

			// 設計/組み図
			Txt_AllDS.Text = header.HAIFU_SEKKEI_ALL == ZERO ? string.Empty : header.HAIFU_SEKKEI_ALL.ToString();
			Txt_OriginDS.Text = header.HAIFU_SEKKEI_GENSUN == ZERO ? string.Empty : header.HAIFU_SEKKEI_GENSUN.ToString();
			Txt_InstDS.Text = header.HAIFU_SEKKEI_SHIJISHO == ZERO ? string.Empty : header.HAIFU_SEKKEI_SHIJISHO.ToString();
			Txt_AssemDS.Text = header.HAIFU_SEKKEI_KUMIZU == ZERO ? string.Empty : header.HAIFU_SEKKEI_KUMIZU.ToString();
			Txt_BoMDS.Text = header.HAIFU_SEKKEI_BUHYO == ZERO ? string.Empty : header.HAIFU_SEKKEI_BUHYO.ToString();

			if (header.HAIFU_SEKKEI_DENKI > ZERO)
			{
				// 表示
				flgAddElec = true;
				// 部数
				countAdd = header.HAIFU_SEKKEI_DENKI;
			}

			if (header.HAIFU_SEKKEI_KIKAI > ZERO)
			{
				// 表示
				flgAddMachine = true;
				// 部数
				countAdd = header.HAIFU_SEKKEI_KIKAI;
			}

			Txt_AddDS.Text = countAdd == ZERO ? string.Empty : countAdd.ToString();

			// 構想
			Txt_AllEN.Text = header.HAIFU_KOMU_ALL == ZERO ? string.Empty : header.HAIFU_KOMU_ALL.ToString();
			Txt_OriginEN.Text = header.HAIFU_KOMU_GENSUN == ZERO ? string.Empty : header.HAIFU_KOMU_GENSUN.ToString();
			Txt_InstEN.Text = header.HAIFU_KOMU_SHIJISHO == ZERO ? string.Empty : header.HAIFU_KOMU_SHIJISHO.ToString();
			Txt_AssemEN.Text = header.HAIFU_KOMU_KUMIZU == ZERO ? string.Empty : header.HAIFU_KOMU_KUMIZU.ToString();
			Txt_BoMEN.Text = header.HAIFU_KOMU_BUHYO == ZERO ? string.Empty : header.HAIFU_KOMU_BUHYO.ToString();
			
			// countAdd is reset for each department so the previous department's value does not
			// carry over.
			countAdd = ZERO;
			if (header.HAIFU_KOMU_DENKI > ZERO)
			{
				// 表示
				flgAddElec = true;
				// 部数
				countAdd = header.HAIFU_KOMU_DENKI;
			}

			if (header.HAIFU_KOMU_KIKAI > ZERO)
			{
				// 表示
				flgAddMachine = true;
				// 部数
				countAdd = header.HAIFU_KOMU_KIKAI;
			}

			Txt_AddEN.Text = countAdd == ZERO ? string.Empty : countAdd.ToString();

			// 資材
			Txt_AllMT.Text = header.HAIFU_SHIZAI_ALL == ZERO ? string.Empty : header.HAIFU_SHIZAI_ALL.ToString();
			Txt_OriginMT.Text = header.HAIFU_SHIZAI_GENSUN == ZERO ? string.Empty : header.HAIFU_SHIZAI_GENSUN.ToString();
			Txt_InstMT.Text = header.HAIFU_SHIZAI_SHIJISHO == ZERO ? string.Empty : header.HAIFU_SHIZAI_SHIJISHO.ToString();
			Txt_AssemMT.Text = header.HAIFU_SHIZAI_KUMIZU == ZERO ? string.Empty : header.HAIFU_SHIZAI_KUMIZU.ToString();
			Txt_BoMMT.Text = header.HAIFU_SHIZAI_BUHYO == ZERO ? string.Empty : header.HAIFU_SHIZAI_BUHYO.ToString();

			countAdd = ZERO;
			if (header.HAIFU_SHIZAI_DENKI > ZERO)
			{
				// 表示
				flgAddElec = true;
				// 部数
				countAdd = header.HAIFU_SHIZAI_DENKI;
			}

			if (header.HAIFU_SHIZAI_KIKAI > ZERO)
			{
				// 表示
				flgAddMachine = true;
				// 部数
				countAdd = header.HAIFU_SHIZAI_KIKAI;
			}

			Txt_AddMT.Text =countAdd == ZERO ? string.Empty : countAdd.ToString();

			// 製作
			Txt_AllPD.Text = header.HAIFU_SEISAKU_ALL == ZERO ? string.Empty : header.HAIFU_SEISAKU_ALL.ToString();
			Txt_OriginPD.Text = header.HAIFU_SEISAKU_GENSUN == ZERO ? string.Empty : header.HAIFU_SEISAKU_GENSUN.ToString();
			Txt_InstPD.Text = header.HAIFU_SEISAKU_SHIJISHO == ZERO ? string.Empty : header.HAIFU_SEISAKU_SHIJISHO.ToString();
			Txt_AssemPD.Text = header.HAIFU_SEISAKU_KUMIZU == ZERO ? string.Empty : header.HAIFU_SEISAKU_KUMIZU.ToString();
			Txt_BoMPD.Text = header.HAIFU_SEISAKU_BUHYO == ZERO ? string.Empty : header.HAIFU_SEISAKU_BUHYO.ToString();

			countAdd = ZERO;
			if (header.HAIFU_SEISAKU_DENKI > ZERO)
			{
				// 表示
				flgAddElec = true;
				// 部数
				countAdd = header.HAIFU_SEISAKU_DENKI;
			}

			if (header.HAIFU_SEISAKU_KIKAI > ZERO)
			{
				// 表示
				flgAddMachine = true;
				// 部数
				countAdd = header.HAIFU_SEISAKU_KIKAI;
			}

			Txt_AddPD.Text = countAdd == ZERO ? string.Empty : countAdd.ToString();

			// 品質
			Txt_AllQA.Text = header.HAIFU_HIN_ALL == ZERO ? string.Empty : header.HAIFU_HIN_ALL.ToString();
			Txt_OriginQA.Text = header.HAIFU_HIN_GENSUN == ZERO ? string.Empty : header.HAIFU_HIN_GENSUN.ToString();
			Txt_InstQA.Text = header.HAIFU_HIN_SHIJISHO == ZERO ? string.Empty : header.HAIFU_HIN_SHIJISHO.ToString();
			Txt_AssemQA.Text = header.HAIFU_HIN_KUMIZU == ZERO ? string.Empty : header.HAIFU_HIN_KUMIZU.ToString();
			Txt_BoMQA.Text = header.HAIFU_HIN_BUHYO == ZERO ? string.Empty : header.HAIFU_HIN_BUHYO.ToString();

			countAdd = ZERO;
			if (header.HAIFU_HIN_DENKI > ZERO)
			{
				// 表示
				flgAddElec = true;
				// 部数
				countAdd = header.HAIFU_HIN_DENKI;
			}

			if (header.HAIFU_HIN_KIKAI > ZERO)
			{
				// 表示
				flgAddMachine = true;
				// 部数
				countAdd = header.HAIFU_HIN_KIKAI;
			}

			Txt_AddQA.Text = countAdd == ZERO ? string.Empty : countAdd.ToString();

			// サービス
			Txt_AllSV.Text = header.HAIFU_SERVICE_ALL == ZERO ? string.Empty : header.HAIFU_SERVICE_ALL.ToString();
			Txt_OriginSV.Text = header.HAIFU_SERVICE_GENSUN == ZERO ? string.Empty : header.HAIFU_SERVICE_GENSUN.ToString();
			Txt_InstSV.Text = header.HAIFU_SERVICE_SHIJISHO == ZERO ? string.Empty : header.HAIFU_SERVICE_SHIJISHO.ToString();
			Txt_AssemSV.Text = header.HAIFU_SERVICE_KUMIZU == ZERO ? string.Empty : header.HAIFU_SERVICE_KUMIZU.ToString();
			Txt_BoMSV.Text = header.HAIFU_SERVICE_BUHYO == ZERO ? string.Empty : header.HAIFU_SERVICE_BUHYO.ToString();

			countAdd = ZERO;
			if (header.HAIFU_SERVICE_DENKI > ZERO)
			{
				// 表示
				flgAddElec = true;
				// 部数
				countAdd = header.HAIFU_SERVICE_DENKI;
			}

			if (header.HAIFU_SERVICE_KIKAI > ZERO)
			{
				// 表示
				flgAddMachine = true;
				// 部数
				countAdd = header.HAIFU_SERVICE_KIKAI;
			}

			Txt_AddSV.Text = countAdd == ZERO ? string.Empty : countAdd.ToString();

			// SAP プロトタイプ
			Txt_AllPT.Text = header.HAIFU_SAP_ALL == ZERO ? string.Empty : header.HAIFU_SAP_ALL.ToString();
			Txt_OriginPT.Text = header.HAIFU_SAP_GENSUN == ZERO ? string.Empty : header.HAIFU_SAP_GENSUN.ToString();
			Txt_InstPT.Text = header.HAIFU_SAP_SHIJISHO == ZERO ? string.Empty : header.HAIFU_SAP_SHIJISHO.ToString();
			Txt_AssemPT.Text = header.HAIFU_SAP_KUMIZU == ZERO ? string.Empty : header.HAIFU_SAP_KUMIZU.ToString();
			Txt_BoMPT.Text = header.HAIFU_SAP_BUHYO == ZERO ? string.Empty : header.HAIFU_SAP_BUHYO.ToString();

			countAdd = ZERO;
			if (header.HAIFU_SAP_DENKI > ZERO)
			{
				// 表示
				flgAddElec = true;
				// 部数
				countAdd = header.HAIFU_SAP_DENKI;
			}

			if (header.HAIFU_SAP_KIKAI > ZERO)
			{
				// 表示
				flgAddMachine = true;
				// 部数
				countAdd = header.HAIFU_SAP_KIKAI;
			}

			Txt_AddPT.Text = countAdd == ZERO ? string.Empty : countAdd.ToString();

			// 電気/機械 表示切り替え
			Chk_AddElec.Checked = flgAddElec;
			Chk_AddMachine.Checked = flgAddMachine;
			
			// 合計部数 
			foreach (var labelName in LABEL_HAIFU_TYPE.Keys)
			{
				// Totals are computed for each label key only after all department boxes above
				// have been filled.
				setHaifuDispTotal(labelName);
			}

			// 出力枚数
			var copyNumA1 = header.COPY_NUM_A1;
			var copyNumA2 = header.COPY_NUM_A2;
			var copyNumA3 = header.COPY_NUM_A3;
			var copyNumA4 = header.COPY_NUM_A4;
			// Unlike the department counts, sheet counts are shown even when they are zero. The
			// total is the plain sum of the four: 1, 2, 0 and 5 show 8.
			var countTotal = copyNumA1 + copyNumA2 + copyNumA3 + copyNumA4;

			Txt_CountA1.Text = copyNumA1.ToString();
			Txt_CountA2.Text = copyNumA2.ToString();
			Txt_CountA3.Text = copyNumA3.ToString();
			Txt_CountA4.Text = copyNumA4.ToString();
			Txt_CountTotal.Text = countTotal.ToString();
        }
	}
}
