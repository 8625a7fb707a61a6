/*
 * Loads a copy request form. The constructors create either a blank form or one seeded with a
 * caller's header and detail list. The Load event runs initControl, which sets up the helper
 * object and the controls, then sends a blocking web API request. The request is either edit mode
 * (copy request ID), reference mode (instruction ID plus work) or neither, and the response fills
 * lookup tables, previous-entry values, user flags and the header and detail rows. Finally, sort
 * keys, the buhyo counter and indentation are derived from the detail rows before the context menu
 * and setData run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using DrawingManagementParking.Common;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using DrawingManagementParking.Data;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using static DrawingManagementParking.Common.CopyRequestCommonFunc;
using System.ComponentModel.Design;
namespace DrawingManagementParking.Window
{
    public partial class G8002PR_CopyRequest_N : DmsBaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G8002PR_CopyRequest_N()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 呼出元情報を伴うコンストラクタ
        /// </summary>
        /// <param name="ryuyoHeader">流用ヘッダ情報</param>
        /// <param name="ryuyoMeisai">流用明細情報</param>
        public G8002PR_CopyRequest_N(CopyRequestHeaderInfo ryuyoHeader, BindingList<CopyRequestMeisaiInfo> ryuyoMeisai)
        {
            InitializeComponent();
            _ryuyoHeader = ryuyoHeader;
            _ryuyoMeisai = ryuyoMeisai;
            // ryuyoFlg is set only in this constructor, so it marks a form built with a
            // caller-supplied header and detail list rather than with the parameterless
            // constructor.
            ryuyoFlg = true;
        }
        #region プロパティ
        /// <summary>
        /// コピー依頼Noプロパティ
        /// </summary>
        public string PARAM_ID { get { return _recordId_CopyRequest; } }
        #endregion

        #region メソッド

        /// <summary>
        /// 画面起動時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G8002PR_CopyRequest_N_Load(object sender, EventArgs e)
        {
            try
            {
                this.initControl();
            }
            catch (Exception ex)
            {
                // Any exception from initControl, including a failed or faulted web request
                // surfaced through the blocking Result, is reported here instead of escaping the
                // Load event.
                ShowException(ex);
            }
        }

        /// <summary>
        /// 画面起動時
        /// </summary>
        private void initControl()
        {
            // fnc is created before the request because the response handling below stores the
            // group and item ID lists and the buhyo counter on it.
            fnc = new CopyRequestCommonFunc(this);
            initSpread();
            this.initLabel();
            this.initTextBox();
            this.initControlStatus();

            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                //DBからデータの参照を行うWEB API
                req.WebAPI = WebAPIDefine.G8002PR_CopyRequest;
                req.ProcName =  DmsLanguage.GetText(LabelId.LBL_DATA_GET);
                req.ProcId = ProcDefine.G8002PR_CopyRequest_N_Load;

                // A copy request ID takes precedence: if it is set, the instruction ID and work
                // are not sent even when present. If neither is complete, the request carries no
                // record keys.
                if (!string.IsNullOrWhiteSpace(this._recordId_CopyRequest))
                {
                    // パラメータにコピー依頼IDが含まれていた場合は編集モードと判定
                    req.SetParams(JSON_REQ.RecordId_CopyRequest.ToString(), this._recordId_CopyRequest);
                }
                else if (!string.IsNullOrWhiteSpace(this._recordID_Shijisho) && !string.IsNullOrWhiteSpace(this._sagyo))
                {
                    // パラメータに指示書IDと作業が含まれていた場合は参照モードと判定
                    req.SetParams(JSON_REQ.RecordId_Shijisho.ToString(), this._recordID_Shijisho);
                    req.SetParams(JSON_REQ.Sagyo.ToString(), this._sagyo);
                }

                // request_param設定
                req.SetParams(JSON_REQ.DataKbn.ToString(), "R");
                // Machine name, user name and the INIT process type are sent with every load
                // request, whatever the mode.
                req.SetParams(JSON_REQ.ConsoleName.ToString(), System.Environment.MachineName);
                req.SetParams(JSON_REQ.UserName.ToString(), UserInfo.GetInstance().UserName);
                req.SetParams(JSON_REQ.ProcType.ToString(), REQUEST_PROC_TYPE.INIT.ToString());

                var task = req.DoPostAsync(true, "");

                // Reading Result blocks the calling thread until the post finishes.
                var returnValue = task.Result;
                // A false result skips all population, leaving the controls as the init methods
                // set them.
                if (returnValue == true)
                {
                    // message_idがセットされていた場合
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        // データ取得0件の場合に終了させる
                        return;
                    }
                    else
                    {
                        // isShow is set only when the call succeeded and returned no message ID.
                        isShow = true;
                        // 製品区分リスト取得
                        this.productKbnList = req.DeserializeObject<DataTable>(JSON_RES.ProductKbnList.ToString());
                        // 前回入力製品区分取得
                        this.zenkaitiKbn = req.DeserializeObject<string>(JSON_RES.ZenkaitiKbnValue.ToString());
                        // Previous values replace control text only when non-blank; a blank or
                        // null value leaves the current text unchanged.
                        if (!string.IsNullOrWhiteSpace(this.zenkaitiKbn))
                        {
                            this.Cmb_ProductKbn.Text = this.zenkaitiKbn;
                        }

                        // コード表行き先情報取得
                        this.zenkaitiHaifu = req.DeserializeObject<string>(JSON_RES.ZenkaitiHaifuValue.ToString());
                        if (!string.IsNullOrWhiteSpace(this.zenkaitiHaifu))
                        {
                            this.Txt_Tel.Text = this.zenkaitiHaifu;
                        }
                        this.zenkaitiHaitatsu = req.DeserializeObject<string>(JSON_RES.ZenkaitiHaitatsuValue.ToString());
                        if (!string.IsNullOrWhiteSpace(this.zenkaitiHaitatsu))
                        {
                            this.Txt_Haitatsusaki.Text = this.zenkaitiHaitatsu;
                        }

                        // フィールドリスト取得
                        this.fnc.groupIdList = req.DeserializeObject<Dictionary<string, string>>(JSON_RES.GroupIdList.ToString());
                        this.fnc.komokuIdList = req.DeserializeObject<Dictionary<string, string>>(JSON_RES.KomokuIdList.ToString());
                        // 作業ステータス区分リスト取得
                        this.statusKbnList = req.DeserializeObject<DataTable>(JSON_RES.StatusKbnList.ToString());

                        // ユーザー権限情報
                        isGenzukoUser = ("1" == req.DeserializeObject<string>(JSON_RES.GenzukoUserFlg.ToString()));
                        isTalrabexPC = ("1" == req.DeserializeObject<string>(JSON_RES.TalrabexFlg.ToString()));
                        isReadOnlyMode = ("1" == req.DeserializeObject<string>(JSON_RES.ReadOnlyFlg.ToString())); // 指示書発行済み→ReadOnlyフラグがtrue
                        kiboNoki = req.DeserializeObject<string>(JSON_RES.KiboNoki.ToString());
                        coUserId = req.DeserializeObject<string>(JSON_RES.CoUserId.ToString());
                        this.futanCodeList = req.DeserializeObject<DataTable>(JSON_RES.FutanCodeList.ToString());


                        // isRyuyo is cleared only in the edit branch, so both reference mode and a
                        // request without record keys call initChkbox.
                        bool isRyuyo = true;

                        // Checking req.Params tests which keys were actually sent, so this branch
                        // mirrors the mode chosen before the request.
                        if (req.Params.ContainsKey(JSON_REQ.RecordId_CopyRequest.ToString()))
                        {
                            this.header = req.DeserializeObject<CopyRequestHeaderInfo>(JSON_RES.CopyRequestHeaderInfo.ToString());
                            this.meisai = req.DeserializeObject<BindingList<CopyRequestMeisaiInfo>>(JSON_RES.CopyRequestMeisaiList.ToString());
                            _kaiteiNo = req.DeserializeObject<string>(JSON_RES.KaiteiNo.ToString());
                            isRyuyo = false;
                        }
                        else if (req.Params.ContainsKey(JSON_REQ.RecordId_Shijisho.ToString()))
                        {
                            // Reference mode takes only the detail list from the response; header
                            // is not assigned here.
                            this.meisai = req.DeserializeObject<BindingList<CopyRequestMeisaiInfo>>(JSON_RES.CopyRequestMeisaiList.ToString());
                        }
                        // 流用モード
                        if (isRyuyo)
                        {
                            initChkbox();
                        }

                        fnc.setSortKeyDoctypeAllRows(this.meisai);
                        // An empty list gets one blank row, and Max is skipped because it throws
                        // on an empty sequence; buhyoNum is then left unchanged.
                        if (this.meisai.Count == 0)
                        {
                            this.meisai.Add(new CopyRequestMeisaiInfo());
                        }
                        else
                        {
                            int buhyoChild = this.meisai.Select(s => s.SORT_KEY).Max();
                            // Null P_SORT_KEY counts as 0. Example: SORT_KEY values 2 and 5 with
                            // P_SORT_KEY values 3, null and 7 give buhyoChild 5 and maxBuhyo_Group
                            // 7, so buhyoNum becomes 7.
                            int maxBuhyo_Group = this.meisai.Select(s => s.P_SORT_KEY ?? 0).Max();
                            fnc.buhyoNum = (buhyoChild) > (maxBuhyo_Group) ? buhyoChild : maxBuhyo_Group;

                            fnc.addIndentZubanAllRow(this.meisai);
                        }
                        // The context menu and setData run last, after all lists, flags and rows
                        // from the response are in place.
                        initContext();
                        this.setData();
                    }
                }
            }
        }
        #endregion
    }
}
