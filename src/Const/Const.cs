namespace DrawingManagementParking.Const
{
#region TBM_ASSYテーブル

    /// <summary>
    /// Each enum in this file gives zero-based column positions for one table or view, so each
    /// member's value is its position in the row. In this table, for example, ASSY_CODE is 0 and
    /// KISHU is 18. Members with the same name in different enums do not share a value: HAIFU_HIKAE
    /// is 7 here but 31 in TBW_SHIJISHO_HEADER, so never cast a position from one enum to another.
    /// </summary>
    public enum TBM_ASSY
    {
        /// <summary>アセンブリコード</summary>
        ASSY_CODE,
        /// <summary>アセンブリ名称</summary>
        ASSY_NAME,
        /// <summary>登録日</summary>
        TOROKU_DATE,
        /// <summary>更新日</summary>
        KOSHIN_DATE,
        /// <summary>管理コード</summary>
        KANRI_CODE,
        /// <summary>備考</summary>
        BIKO,
        /// <summary>特記事項</summary>
        TOKKIJIKO,
        /// <summary>配布先引継ぎ区分</summary>
        HAIFU_HIKAE,
        /// <summary>配布先1用途名称</summary>
        HAIFU_1_NAME,
        /// <summary>配布先1</summary>
        HAIFU_1,
        /// <summary>配布先2用途名称</summary>
        HAIFU_2_NAME,
        /// <summary>配布先2</summary>
        HAIFU_2,
        /// <summary>配布先3用途名称</summary>
        HAIFU_3_NAME,
        /// <summary>配布先3</summary>
        HAIFU_3,
        /// <summary>配布先4用途名称</summary>
        HAIFU_4_NAME,
        /// <summary>配布先4</summary>
        HAIFU_4,
        /// <summary>配布先5用途名称</summary>
        HAIFU_5_NAME,
        /// <summary>配布先5</summary>
        HAIFU_5,
        /// <summary>機種</summary>
        KISHU,
    }

#endregion
#region TBM_PUBLISH_USER_GRPテーブル

    public enum TBM_PUBLISH_USER_GRP
    {
        /// <summary>フォルダ管理ID</summary>
        FOLDER_ID,
        /// <summary>ユーザグループID</summary>
        USER_GROUP_ID,
    }

#endregion
#region TBM_PUBLISH_ZOKU_GRPテーブル

    public enum TBM_PUBLISH_ZOKU_GRP
    {
        /// <summary>フォルダ管理ID</summary>
        FOLDER_ID,
        /// <summary>属性グループID</summary>
        ZOKUSEI_GROUP_ID,
    }

#endregion
#region TBM_SAKUBANテーブル

    public enum TBM_SAKUBAN
    {
        /// <summary>作番</summary>
        SAKUBAN,
        /// <summary>孫番</summary>
        MAGOBAN,
        /// <summary>発行年月日</summary>
        HAKKO_DATE,
        /// <summary>工事名</summary>
        KOJI_NAME,
        /// <summary>型式</summary>
        KATASHIKI,
        /// <summary>受注先</summary>
        JUCHU_SAKI,
        /// <summary>納入先</summary>
        NONYU_SAKI,
        /// <summary>部課</summary>
        BK_NAME,
    }

#endregion
#region TBW_COPY_REQUEST_HEADERテーブル

    /// <summary>
    /// Adding, removing or reordering any member changes the position of every member after it.
    /// With 85 columns (0 to 84), this table is the easiest one to shift by accident.
    /// </summary>
    public enum TBW_COPY_REQUEST_HEADER
    {
        /// <summary>複写依頼No</summary>
        COPY_REQUEST_NO,
        /// <summary>依頼区分</summary>
        REQUEST_KBN,
        /// <summary>発行年月日</summary>
        HAKKO_DATE,
        /// <summary>発行者名</summary>
        HAKKO_NAME,
        /// <summary>配布先</summary>
        HAIFUSAKI,
        /// <summary>作番</summary>
        SAKUBAN,
        /// <summary>用紙区分</summary>
        YOUSHI_KBN,
        /// <summary>
        /// ORI_KBN follows YOUSHI_KBN as position 7; the column order here has to match the column
        /// order of the row being read, so inserting or removing a member shifts every later
        /// position.
        /// </summary>
        ORI_KBN,
        /// <summary>仕上げホドメ区分</summary>
        SHIAGE_HODOME,
        /// <summary>仕上げアナアケ区分</summary>
        SHIAGE_ANAAKE,
        /// <summary>
        /// CROSS and DAISHI sit at positions 10 and 11, between the finishing columns and
        /// SAME_ZUMEN_OUTPUT at 12.
        /// </summary>
        CROSS,
        DAISHI,
        /// <summary>同一図面出力指定</summary>
        SAME_ZUMEN_OUTPUT,
        /// <summary>備え図面出力指定</summary>
        SONAE_ZUMEN_OUTPUT,
        /// <summary>希望納期</summary>
        KIBO_NOKI,
        /// <summary>備考</summary>
        BIKOU,
        /// <summary>費用等</summary>
        FEE_ETC,
        /// <summary>
        /// The five IN_ columns take positions 17 to 21; SIZE_A4ALL then starts at 22.
        /// </summary>
        IN_HIDUKE,
        IN_SONAE,
        IN_TEIKOU,
        IN_SANKOU,
        IN_SHONIN,
        /// <summary>用紙サイズ A4一式</summary>
        SIZE_A4ALL,
        /// <summary>用紙サイズ 縮小(A3→A4)</summary>
        SIZE_A3TOA4,
        /// <summary>用紙サイズ 縮小(A2→A3)</summary>
        SIZE_A2TOA3,
        /// <summary>用紙サイズ 縮小(A1→A2)</summary>
        SIZE_A1TOA2,
        /// <summary>用紙サイズ 縮小(A1→A3)</summary>
        SIZE_A1TOA3,
        /// <summary>用紙サイズ 縮小(A0→A2)</summary>
        SIZE_A0TOA2,
        /// <summary>用紙サイズ 縮小(A0→A3)</summary>
        SIZE_A0TOA3,
        /// <summary>配布先 設計一式</summary>
        HAIFU_SEKKEI_ALL,
        /// <summary>配布先 設計 原寸部</summary>
        HAIFU_SEKKEI_GENSUN,
        /// <summary>配布先 設計 指図書</summary>
        HAIFU_SEKKEI_SHIJISHO,
        /// <summary>配布先 設計 組立図</summary>
        HAIFU_SEKKEI_KUMIZU,
        /// <summary>配布先 設計 部品表</summary>
        HAIFU_SEKKEI_BUHYO,
        /// <summary>配布先 設計 電気部</summary>
        HAIFU_SEKKEI_DENKI,
        /// <summary>配布先 設計 機械部</summary>
        HAIFU_SEKKEI_KIKAI,
        /// <summary>配布先 工務一式</summary>
        HAIFU_KOMU_ALL,
        /// <summary>配布先 工務 原寸部</summary>
        HAIFU_KOMU_GENSUN,
        /// <summary>配布先 工務 指図書</summary>
        HAIFU_KOMU_SHIJISHO,
        /// <summary>配布先 工務 組立図</summary>
        HAIFU_KOMU_KUMIZU,
        /// <summary>配布先 工務 部品表</summary>
        HAIFU_KOMU_BUHYO,
        /// <summary>配布先 工務 電気部</summary>
        HAIFU_KOMU_DENKI,
        /// <summary>配布先 工務 機械部</summary>
        HAIFU_KOMU_KIKAI,
        /// <summary>配布先 資材一式</summary>
        HAIFU_SHIZAI_ALL,
        /// <summary>配布先 資材 原寸部</summary>
        HAIFU_SHIZAI_GENSUN,
        /// <summary>配布先 資材 指図書</summary>
        HAIFU_SHIZAI_SHIJISHO,
        /// <summary>配布先 資材 組立図</summary>
        HAIFU_SHIZAI_KUMIZU,
        /// <summary>配布先 資材 部品表</summary>
        HAIFU_SHIZAI_BUHYO,
        /// <summary>配布先 資材 電気部</summary>
        HAIFU_SHIZAI_DENKI,
        /// <summary>配布先 資材 機械部</summary>
        HAIFU_SHIZAI_KIKAI,
        /// <summary>配布先 製作一式</summary>
        HAIFU_SEISAKU_ALL,
        /// <summary>配布先 製作 原寸部</summary>
        HAIFU_SEISAKU_GENSUN,
        /// <summary>配布先 製作 指図書</summary>
        HAIFU_SEISAKU_SHIJISHO,
        /// <summary>配布先 製作 組立図</summary>
        HAIFU_SEISAKU_KUMIZU,
        /// <summary>配布先 製作 部品表</summary>
        HAIFU_SEISAKU_BUHYO,
        /// <summary>配布先 製作 電気部</summary>
        HAIFU_SEISAKU_DENKI,
        /// <summary>配布先 製作 機械部</summary>
        HAIFU_SEISAKU_KIKAI,
        /// <summary>配布先 品証一式</summary>
        HAIFU_HIN_ALL,
        /// <summary>配布先 品証 原寸部</summary>
        HAIFU_HIN_GENSUN,
        /// <summary>配布先 品証 指図書</summary>
        HAIFU_HIN_SHIJISHO,
        /// <summary>配布先 品証 組立図</summary>
        HAIFU_HIN_KUMIZU,
        /// <summary>配布先 品証 部品表</summary>
        HAIFU_HIN_BUHYO,
        /// <summary>配布先 品証 電気部</summary>
        HAIFU_HIN_DENKI,
        /// <summary>配布先 品証 機械部</summary>
        HAIFU_HIN_KIKAI,
        /// <summary>配布先 サービス一式</summary>
        HAIFU_SERVICE_ALL,
        /// <summary>配布先 サービス 原寸部</summary>
        HAIFU_SERVICE_GENSUN,
        /// <summary>配布先 サービス 指図書</summary>
        HAIFU_SERVICE_SHIJISHO,
        /// <summary>配布先 サービス 組立図</summary>
        HAIFU_SERVICE_KUMIZU,
        /// <summary>配布先 サービス 部品表</summary>
        HAIFU_SERVICE_BUHYO,
        /// <summary>配布先 サービス 電気部</summary>
        HAIFU_SERVICE_DENKI,
        /// <summary>配布先 サービス 機械部</summary>
        HAIFU_SERVICE_KIKAI,
        /// <summary>
        /// Each destination group has seven columns in the same fixed order (ALL, GENSUN, SHIJISHO,
        /// KUMIZU, BUHYO, DENKI, KIKAI). The six documented groups span positions 29 to 70, so this
        /// group takes 71 to 77 and COPY_NUM_A0 falls at 78. A new group added here moves
        /// COPY_NUM_A0 through SEIKYU_STATUS (78 to 84) by seven.
        /// </summary>
        HAIFU_SEIGI_ALL,
        HAIFU_SEIGI_GENSUN,
        HAIFU_SEIGI_SHIJISHO,
        HAIFU_SEIGI_KUMIZU,
        HAIFU_SEIGI_BUHYO,
        HAIFU_SEIGI_DENKI,
        HAIFU_SEIGI_KIKAI,
        /// <summary>部数 A 0</summary>
        COPY_NUM_A0,
        /// <summary>部数 A 1</summary>
        COPY_NUM_A1,
        /// <summary>部数 A 2</summary>
        COPY_NUM_A2,
        /// <summary>部数 A 3</summary>
        COPY_NUM_A3,
        /// <summary>部数 A 4</summary>
        COPY_NUM_A4,
        /// <summary>依頼済みステータス</summary>
        IRAI_STATUS,
        /// <summary>請求済みステータス</summary>
        SEIKYU_STATUS,
    }

#endregion
#region TBW_COPY_REQUEST_MEISAIテーブル

    /// <summary>
    /// P_ZUBAN and P_SORT_KEY at 13 and 14 point to another detail row, using the same ZUBAN and
    /// SORT_KEY meaning as positions 2 and 12.
    /// </summary>
    public enum TBW_COPY_REQUEST_MEISAI
    {
        /// <summary>複写依頼No</summary>
        COPY_REQUEST_NO,
        /// <summary>明細No</summary>
        MEISAI_NO,
        /// <summary>図番</summary>
        ZUBAN,
        /// <summary>作業</summary>
        SAGYO,
        /// <summary>ステータス</summary>
        STATUS,
        /// <summary>処理区分</summary>
        SHORI_KBN,
        /// <summary>用紙サイズ</summary>
        PAPER_SIZE,
        /// <summary>品名</summary>
        HINMEI,
        /// <summary>資料種別</summary>
        DOCUMENT_TYPE,
        /// <summary>資料区分</summary>
        DOCUMENT_KBN,
        /// <summary>技術区分</summary>
        TECH_KBN,
        /// <summary>備え</summary>
        SONAE,
        /// <summary>ソートキー</summary>
        SORT_KEY,
        /// <summary>親図番</summary>
        P_ZUBAN,
        /// <summary>親ソートキー</summary>
        P_SORT_KEY,
    }

#endregion
#region TBW_E_BOM_HEADERテーブル

    /// <summary>
    /// The 26 work content columns A to Z take positions 8 to 33, so KIJI is 34 and
    /// ATTACH_SAVE_NAME is 37.
    /// </summary>
    public enum TBW_E_BOM_HEADER
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID,
        /// <summary>改訂No</summary>
        KAITEI_NO,
        /// <summary>図番</summary>
        ZUBAN,
        /// <summary>製品種別</summary>
        SEIHIN_TYPE,
        /// <summary>品名</summary>
        HINMEI,
        /// <summary>型式</summary>
        KATASHIKI,
        /// <summary>登録者</summary>
        DRAFTING_NAME,
        /// <summary>登録日</summary>
        DRAFTING_DATE,
        /// <summary>作業内容A</summary>
        SAGYONAIYO_A,
        /// <summary>作業内容B</summary>
        SAGYONAIYO_B,
        /// <summary>作業内容C</summary>
        SAGYONAIYO_C,
        /// <summary>作業内容D</summary>
        SAGYONAIYO_D,
        /// <summary>作業内容E</summary>
        SAGYONAIYO_E,
        /// <summary>作業内容F</summary>
        SAGYONAIYO_F,
        /// <summary>作業内容G</summary>
        SAGYONAIYO_G,
        /// <summary>作業内容H</summary>
        SAGYONAIYO_H,
        /// <summary>作業内容I</summary>
        SAGYONAIYO_I,
        /// <summary>作業内容J</summary>
        SAGYONAIYO_J,
        /// <summary>作業内容K</summary>
        SAGYONAIYO_K,
        /// <summary>作業内容L</summary>
        SAGYONAIYO_L,
        /// <summary>作業内容M</summary>
        SAGYONAIYO_M,
        /// <summary>作業内容N</summary>
        SAGYONAIYO_N,
        /// <summary>作業内容O</summary>
        SAGYONAIYO_O,
        /// <summary>作業内容P</summary>
        SAGYONAIYO_P,
        /// <summary>作業内容Q</summary>
        SAGYONAIYO_Q,
        /// <summary>作業内容R</summary>
        SAGYONAIYO_R,
        /// <summary>作業内容S</summary>
        SAGYONAIYO_S,
        /// <summary>作業内容T</summary>
        SAGYONAIYO_T,
        /// <summary>作業内容U</summary>
        SAGYONAIYO_U,
        /// <summary>作業内容V</summary>
        SAGYONAIYO_V,
        /// <summary>作業内容W</summary>
        SAGYONAIYO_W,
        /// <summary>作業内容X</summary>
        SAGYONAIYO_X,
        /// <summary>作業内容Y</summary>
        SAGYONAIYO_Y,
        /// <summary>作業内容Z</summary>
        SAGYONAIYO_Z,
        /// <summary>記事</summary>
        KIJI,
        /// <summary>BOM区分</summary>
        BOM_KBN,
        /// <summary>添付ファイル名</summary>
        ATTACH_FILE_NAME,
        /// <summary>添付ファイルのフォルダ格納名</summary>
        ATTACH_SAVE_NAME,
    }

#endregion
#region TBW_E_BOM_KAITEIテーブル

    public enum TBW_E_BOM_KAITEI
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID,
        /// <summary>改訂No</summary>
        KAITEI_NO,
        /// <summary>明細ID</summary>
        MEISAI_ID,
        /// <summary>改訂記号</summary>
        KAITEI_KIGO,
        /// <summary>履歴</summary>
        RAIREKI,
        /// <summary>指図書番号</summary>
        SHIJISHO_NO,
        /// <summary>実施号機</summary>
        JISSHI_GOKI,
        /// <summary>訂正日</summary>
        TEISEI_DATE,
        /// <summary>訂正者氏名</summary>
        TEISEI_USER_NAME,
        /// <summary>審査状況</summary>
        SINSA_JYOKYO,
    }

#endregion
#region TBW_E_BOM_MEISAIテーブル

    /// <summary>
    /// Quantity and in-house flag columns come in pairs, quantity first. Pair A starts at 15, BIKOU
    /// breaks the run at 23, and pair E resumes at 24.
    /// </summary>
    public enum TBW_E_BOM_MEISAI
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID,
        /// <summary>改訂No</summary>
        KAITEI_NO,
        /// <summary>図番</summary>
        ZUBAN,
        /// <summary>明細ID</summary>
        MEISAI_ID,
        /// <summary>明細ステータス</summary>
        MEISAI_STATUS,
        /// <summary>工番</summary>
        KOBAN,
        /// <summary>組立図番号</summary>
        KUMIZU,
        /// <summary>改訂記号</summary>
        KAITEI_KIGO,
        /// <summary>工事区分</summary>
        KOJI_KBN,
        /// <summary>作業</summary>
        SAGYOU,
        /// <summary>品名</summary>
        HINMEI,
        /// <summary>材質</summary>
        ZAISHITSU,
        /// <summary>寸法</summary>
        SUNPOU,
        /// <summary>素材</summary>
        SOZAI,
        /// <summary>仕上</summary>
        SIAGE,
        /// <summary>数量A</summary>
        SURYO_A,
        /// <summary>内作数フラグA</summary>
        UCHISU_A_FLG,
        /// <summary>数量B</summary>
        SURYO_B,
        /// <summary>内作数フラグB</summary>
        UCHISU_B_FLG,
        /// <summary>数量C</summary>
        SURYO_C,
        /// <summary>内作数フラグC</summary>
        UCHISU_C_FLG,
        /// <summary>数量D</summary>
        SURYO_D,
        /// <summary>内作数フラグD</summary>
        UCHISU_D_FLG,
        /// <summary>備考</summary>
        BIKOU,
        /// <summary>数量E</summary>
        SURYO_E,
        /// <summary>内作数フラグE</summary>
        UCHISU_E_FLG,
        /// <summary>数量F</summary>
        SURYO_F,
        /// <summary>内作数フラグF</summary>
        UCHISU_F_FLG,
        /// <summary>数量G</summary>
        SURYO_G,
        /// <summary>内作数フラグG</summary>
        UCHISU_G_FLG,
        /// <summary>数量H</summary>
        SURYO_H,
        /// <summary>内作数フラグH</summary>
        UCHISU_H_FLG,
        /// <summary>数量I</summary>
        SURYO_I,
        /// <summary>内作数フラグI</summary>
        UCHISU_I_FLG,
        /// <summary>数量J</summary>
        SURYO_J,
        /// <summary>内作数フラグJ</summary>
        UCHISU_J_FLG,
        /// <summary>数量K</summary>
        SURYO_K,
        /// <summary>内作数フラグK</summary>
        UCHISU_K_FLG,
        /// <summary>数量L</summary>
        SURYO_L,
        /// <summary>内作数フラグL</summary>
        UCHISU_L_FLG,
        /// <summary>数量M</summary>
        SURYO_M,
        /// <summary>内作数フラグM</summary>
        UCHISU_M_FLG,
        /// <summary>数量N</summary>
        SURYO_N,
        /// <summary>内作数フラグN</summary>
        UCHISU_N_FLG,
        /// <summary>数量O</summary>
        SURYO_O,
        /// <summary>内作数フラグO</summary>
        UCHISU_O_FLG,
        /// <summary>数量P</summary>
        SURYO_P,
        /// <summary>内作数フラグP</summary>
        UCHISU_P_FLG,
        /// <summary>数量Q</summary>
        SURYO_Q,
        /// <summary>内作数フラグQ</summary>
        UCHISU_Q_FLG,
        /// <summary>数量R</summary>
        SURYO_R,
        /// <summary>内作数フラグR</summary>
        UCHISU_R_FLG,
        /// <summary>数量S</summary>
        SURYO_S,
        /// <summary>内作数フラグS</summary>
        UCHISU_S_FLG,
        /// <summary>数量T</summary>
        SURYO_T,
        /// <summary>内作数フラグT</summary>
        UCHISU_T_FLG,
        /// <summary>数量U</summary>
        SURYO_U,
        /// <summary>内作数フラグU</summary>
        UCHISU_U_FLG,
        /// <summary>数量V</summary>
        SURYO_V,
        /// <summary>内作数フラグV</summary>
        UCHISU_V_FLG,
        /// <summary>数量W</summary>
        SURYO_W,
        /// <summary>内作数フラグW</summary>
        UCHISU_W_FLG,
        /// <summary>数量X</summary>
        SURYO_X,
        /// <summary>内作数フラグX</summary>
        UCHISU_X_FLG,
        /// <summary>数量Y</summary>
        SURYO_Y,
        /// <summary>内作数フラグY</summary>
        UCHISU_Y_FLG,
        /// <summary>数量Z</summary>
        SURYO_Z,
        /// <summary>内作数フラグZ</summary>
        UCHISU_Z_FLG,
        /// <summary>本体フラグ</summary>
        HONTAI_FLG,
        /// <summary>工事フラグ</summary>
        KOJI_FLG,
        /// <summary>補修フラグ</summary>
        HOSYU_FLG,
        /// <summary>標準</summary>
        HYOJUN,
        /// <summary>
        /// DELTA_NO is the last column at position 72: fifteen leading columns, then 26 quantity
        /// and flag pairs, with BIKOU placed between pairs D and E (positions 15 to 67), then the
        /// four columns from HONTAI_FLG to HYOJUN.
        /// </summary>
        DELTA_NO,
    }

#endregion
#region TBW_FILE_Pテーブル

    public enum TBW_FILE_P
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID,
        /// <summary>改訂No</summary>
        KAITEI_NO,
        /// <summary>プログラムＩＤ</summary>
        PGID,
        /// <summary>
        /// OI_NO sits at position 3, between PGID and FILE_ID, so FILE_ID reads position 4.
        /// </summary>
        OI_NO,
        /// <summary>ファイル種別</summary>
        FILE_ID,
        /// <summary>ファイル名</summary>
        FILE_NAME,
        /// <summary>ソートキー</summary>
        SORT_KEY,
        /// <summary>種類区分</summary>
        DOC_KIND_KBN,
        /// <summary>ファイル作成日時</summary>
        FILE_MAKE_TIME,
        /// <summary>ファイル作成ユーザーＩＤ</summary>
        FILE_MAKE_USER_ID,
    }

#endregion
#region TBW_MAKER_INFOテーブル

    public enum TBW_MAKER_INFO
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID,
        /// <summary>作業</summary>
        SAGYO,
        /// <summary>親レコードＩＤ</summary>
        PRECORD_ID,
        /// <summary>メーカー名(A)</summary>
        MAKER_NAME_A,
        /// <summary>型番(A)</summary>
        MODEL_NUMBER_A,
        /// <summary>購入品名(A)</summary>
        KONYUHIN_NAME_A,
        /// <summary>購入品名(R)</summary>
        KONYUHIN_NAME_R,
        /// <summary>メーカー名(R)</summary>
        MAKER_NAME_R,
        /// <summary>型番(R)</summary>
        MODEL_NUMBER_R,
    }

#endregion
#region TBW_MOKUROKU_HEADERテーブル

    public enum TBW_MOKUROKU_HEADER
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID,
        /// <summary>改訂No</summary>
        KAITEI_NO,
        /// <summary>目録No</summary>
        MOKUROKU_NO,
        /// <summary>作成者ユーザーＩＤ</summary>
        SAKUSEI_USER_ID,
        /// <summary>作成日</summary>
        SAKUSEI_DATE,
        /// <summary>
        /// JUKETSU_BIKO sits at position 5; the SEKO, KIKAI and DENKI groups that follow each keep
        /// the order record ID, control number, remarks.
        /// </summary>
        JUKETSU_BIKO,
        /// <summary>施工工程表レコードＩＤ</summary>
        SEKO_RECORD_ID,
        /// <summary>施工工程表管理番号</summary>
        SEKO_KANRI_NO,
        /// <summary>施工工程表備考</summary>
        SEKO_BIKO,
        /// <summary>機械製作工程表 レコードＩＤ</summary>
        KIKAI_RECORD_ID,
        /// <summary>機械製作工程表 管理番号</summary>
        KIKAI_KANRI_NO,
        /// <summary>機械製作工程表 備考</summary>
        KIKAI_BIKO,
        /// <summary>電気製作工程表 レコードＩＤ</summary>
        DENKI_RECORD_ID,
        /// <summary>電気製作工程表 管理番号</summary>
        DENKI_KANRI_NO,
        /// <summary>電気製作工程表 備考</summary>
        DENKI_BIKO,
        /// <summary>
        /// The KENCHIKU columns follow that same three-column order at positions 15 to 17, before
        /// MANUAL_RECORD_ID at 18.
        /// </summary>
        KENCHIKU_RECORD_ID,
        KENCHIKU_KANRI_NO,
        KENCHIKU_BIKO,
        /// <summary>取扱説明書 レコードＩＤ</summary>
        MANUAL_RECORD_ID,
        /// <summary>取扱説明書 管理番号</summary>
        MANUAL_KANRI_NO,
        /// <summary>特記事項</summary>
        TOKKI_JIKO,
    }

#endregion
#region TBW_MOKUROKU_MEISAIテーブル

    public enum TBW_MOKUROKU_MEISAI
    {
        /// <summary>明細No</summary>
        MEISAI_NO,
        /// <summary>指図書レコードＩＤ</summary>
        SHIJISHO_RECORD_ID,
        /// <summary>指図書管理番号</summary>
        SHIJISHO_KANRI_NO,
    }

#endregion
#region TBW_PUBLISH_FILEテーブル

    public enum TBW_PUBLISH_FILE
    {
        /// <summary>フォルダ管理ID</summary>
        FOLDER_ID,
        /// <summary>レコードＩＤ</summary>
        RECORD_ID,
    }

#endregion
#region TBW_PUBLISH_FOLDERテーブル

    /// <summary>
    /// PFOLDER_ID and ROOT_FOLDER_ID hold FOLDER_ID values from this same table; the TBM_PUBLISH_
    /// and TBW_PUBLISH_FILE tables also use FOLDER_ID at position 0.
    /// </summary>
    public enum TBW_PUBLISH_FOLDER
    {
        /// <summary>フォルダ管理ID</summary>
        FOLDER_ID,
        /// <summary>親フォルダ管理ID</summary>
        PFOLDER_ID,
        /// <summary>ルートフォルダ管理ID</summary>
        ROOT_FOLDER_ID,
        /// <summary>フォルダ名</summary>
        FOLDER_NAME,
    }

#endregion
#region TBW_SAGYO_LINKテーブル

    public enum TBW_SAGYO_LINK
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID,
        /// <summary>作業</summary>
        SAGYO,
        /// <summary>親レコードＩＤ</summary>
        PRECORD_ID,
        /// <summary>親作業</summary>
        PSAGYO,
        /// <summary>ソートキー</summary>
        SORT_KEY,
    }

#endregion
#region TBW_SHIJISHO_HEADERテーブル

    /// <summary>
    /// The distribution columns start at number 2 because this table has no destination 1;
    /// HAIFU_2_NAME is at 32, one after HAIFU_HIKAE at 31.
    /// </summary>
    public enum TBW_SHIJISHO_HEADER
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID,
        /// <summary>改訂No</summary>
        KAITEI_NO,
        /// <summary>指示書番号</summary>
        SHIJISHONO,
        /// <summary>作番</summary>
        SAKUBAN,
        /// <summary>工番</summary>
        KOBAN,
        /// <summary>孫番</summary>
        MAGOBAN,
        /// <summary>登録区分</summary>
        TOUROKU_KBN,
        /// <summary>製品区分</summary>
        SEIHIN_KBN,
        /// <summary>文書コード</summary>
        BUNSHO_CODE,
        /// <summary>発行年月日</summary>
        HAKKO_DATE,
        /// <summary>発行者名</summary>
        HAKKO_NAME,
        /// <summary>発行理由</summary>
        HAKKO_RIYU,
        /// <summary>関連指示書番号 (1)</summary>
        KANREN_SHIJISHONO_1,
        /// <summary>関連指示書番号 (2)</summary>
        KANREN_SHIJISHONO_2,
        /// <summary>関連指示書番号 (3)</summary>
        KANREN_SHIJISHONO_3,
        /// <summary>実施</summary>
        JISSHI,
        /// <summary>
        /// BAD_CODE sits at position 16, between JISSHI and BUHINHYO_NO.
        /// </summary>
        BAD_CODE,
        /// <summary>部品表番号</summary>
        BUHINHYO_NO,
        /// <summary>原図訂正済</summary>
        GENZU_TEISEI_SUMI,
        /// <summary>原図訂正未</summary>
        GENZU_TEISEI_MI,
        /// <summary>原図訂正不要</summary>
        GENZU_TEISEI_FUYO,
        /// <summary>
        /// GENZU_TEISEI_HIKAESUMI at position 21 completes the four GENZU_TEISEI columns (18 to
        /// 21).
        /// </summary>
        GENZU_TEISEI_HIKAESUMI,
        /// <summary>備考</summary>
        BIKO,
        /// <summary>代数A</summary>
        DAISU_A,
        /// <summary>代数B</summary>
        DAISU_B,
        /// <summary>代数Ｃ</summary>
        DAISU_C,
        /// <summary>代数Ｄ</summary>
        DAISU_D,
        /// <summary>メールグループID</summary>
        MAIL_GROUP_ID,
        /// <summary>特記事項</summary>
        TOKKIJIKO,
        /// <summary>手配指示メールフラグ</summary>
        TEHAI_SHIJIMAIL_FLG,
        /// <summary>希望納期</summary>
        KIBO_NOKI,
        /// <summary>配布先引継ぎ区分</summary>
        HAIFU_HIKAE,
        /// <summary>配布先2用途名称</summary>
        HAIFU_2_NAME,
        /// <summary>配布先2</summary>
        HAIFU_2,
        /// <summary>配布先3用途名称</summary>
        HAIFU_3_NAME,
        /// <summary>配布先3</summary>
        HAIFU_3,
        /// <summary>配布先4用途名称</summary>
        HAIFU_4_NAME,
        /// <summary>配布先4</summary>
        HAIFU_4,
        /// <summary>配布先5用途名称</summary>
        HAIFU_5_NAME,
        /// <summary>配布先5</summary>
        HAIFU_5,
        /// <summary>配布先6用途名称</summary>
        HAIFU_6_NAME,
        /// <summary>配布先6</summary>
        HAIFU_6,
        /// <summary>配布先7用途名称</summary>
        HAIFU_7_NAME,
        /// <summary>配布先7</summary>
        HAIFU_7,
        /// <summary>配布先8用途名称</summary>
        HAIFU_8_NAME,
        /// <summary>配布先8</summary>
        HAIFU_8,
        /// <summary>配布先9用途名称</summary>
        HAIFU_9_NAME,
        /// <summary>配布先9</summary>
        HAIFU_9,
        /// <summary>指図内容 手配</summary>
        SHIJI_NAIYO_TEHAI,
        /// <summary>指図内容 組立</summary>
        SHIJI_NAIYO_KUMITATE,
        /// <summary>
        /// SHIJI_NAIYO_ZUTEI sits between the assembly and correction flags; the SHIJI_NAIYO_
        /// columns run in this fixed order, and SONOTA_TEXT is the only text column among them.
        /// </summary>
        SHIJI_NAIYO_ZUTEI,
        /// <summary>指図内容 訂正</summary>
        SHIJI_NAIYO_TEISEI,
        /// <summary>指図内容 購入</summary>
        SHIJI_NAIYO_KOUNYU,
        /// <summary>指図内容 試験</summary>
        SHIJI_NAIYO_SHIKEN,
        /// <summary>指図内容 引当</summary>
        SHIJI_NAIYO_HIKIATE,
        /// <summary>指図内容 振替</summary>
        SHIJI_NAIYO_FURIKAE,
        /// <summary>指図内容 追加工</summary>
        SHIJI_NAIYO_TUIKAKOU,
        /// <summary>指図内容 出庫</summary>
        SHIJI_NAIYO_SHUKKO,
        /// <summary>指図内容 その他</summary>
        SHIJI_NAIYO_SONOTA,
        /// <summary>指図内容 その他 内容</summary>
        SHIJI_NAIYO_SONOTA_TEXT,
        /// <summary>型式</summary>
        KATASHIKI,
        /// <summary>製品代数</summary>
        SEIHIN_DAISU,
        /// <summary>納入先</summary>
        NONYUSAKI,
        /// <summary>手配シーケンスNo</summary>
        TEHAISEQNO,
        /// <summary>ファイル名1</summary>
        EXCEL_FILE_NAME_1,
        /// <summary>フォルダ格納名1</summary>
        EXCEL_SAVE_NAME_1,
        /// <summary>ファイル名2</summary>
        EXCEL_FILE_NAME_2,
        /// <summary>フォルダ格納名2</summary>
        EXCEL_SAVE_NAME_2,
        /// <summary>ファイル名3</summary>
        EXCEL_FILE_NAME_3,
        /// <summary>フォルダ格納名3</summary>
        EXCEL_SAVE_NAME_3,
        /// <summary>ファイル名4</summary>
        EXCEL_FILE_NAME_4,
        /// <summary>フォルダ格納名4</summary>
        EXCEL_SAVE_NAME_4,
        /// <summary>ファイル名5</summary>
        EXCEL_FILE_NAME_5,
        /// <summary>フォルダ格納名5</summary>
        EXCEL_SAVE_NAME_5,
        /// <summary>手配発行区分</summary>
        TEHAI_HAKKO_KBN,
        /// <summary>補修フラグ</summary>
        HOSYU_FLG,
        /// <summary>据付フラグ</summary>
        SUETSUKE_FLG,
        /// <summary>管理コード</summary>
        KANRI_CODE,
        /// <summary>表面処理</summary>
        HYOMEN_SYORI,
        /// <summary>アセンブリコード</summary>
        ASSY_CODE,
        /// <summary>現品処理</summary>
        GENPIN_SYORI,
        /// <summary>
        /// Four groups A to D, each FREE, SAKUBAN, KANRI_NO in that order, close the table; a
        /// reader that steps through a group reads three consecutive positions from FREE_A onward.
        /// </summary>
        FREE_A,
        SAKUBAN_A,
        KANRI_NO_A,
        FREE_B,
        SAKUBAN_B,
        KANRI_NO_B,
        FREE_C,
        SAKUBAN_C,
        KANRI_NO_C,
        FREE_D,
        SAKUBAN_D,
        KANRI_NO_D,
    }

#endregion
#region TBW_SHIJISHO_MEISAIテーブル

    /// <summary>
    /// Quantities are the single-letter members A to D, each followed by its flag (positions 3 to
    /// 10). KAITEI_NO at 13 is a separate column from SHIJISHO_KAITEI_NO at 1.
    /// </summary>
    public enum TBW_SHIJISHO_MEISAI
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID,
        /// <summary>指示書改訂No</summary>
        SHIJISHO_KAITEI_NO,
        /// <summary>明細No</summary>
        MEISAI_NO,
        /// <summary>数量A</summary>
        A,
        /// <summary>内作数フラグA</summary>
        UCHISU_A_FLG,
        /// <summary>数量B</summary>
        B,
        /// <summary>内作数フラグB</summary>
        UCHISU_B_FLG,
        /// <summary>数量C</summary>
        C,
        /// <summary>内作数フラグC</summary>
        UCHISU_C_FLG,
        /// <summary>数量D</summary>
        D,
        /// <summary>内作数フラグD</summary>
        UCHISU_D_FLG,
        /// <summary>コード</summary>
        CODE,
        /// <summary>図番</summary>
        ZUBAN,
        /// <summary>改訂No</summary>
        KAITEI_NO,
        /// <summary>作業</summary>
        SAGYO,
        /// <summary>品名</summary>
        HINMEI,
        /// <summary>材質</summary>
        ZAISHITSU,
        /// <summary>型式</summary>
        KATASHIKI,
        /// <summary>備考</summary>
        BIKO,
        /// <summary>行削除フラグ</summary>
        ROW_DEL_FLG,
        /// <summary>行追加フラグ</summary>
        ROW_ADD_FLG,
        /// <summary>素材</summary>
        SOZAI,
        /// <summary>仕上</summary>
        SIAGE,
        /// <summary>手配取消フラグ</summary>
        TEHAI_TORIKESHI_FLG,
        /// <summary>
        /// BIFUZUMEN_FLG sits between TEHAI_TORIKESHI_FLG and SHIJI_KBN.
        /// </summary>
        BIFUZUMEN_FLG,
        /// <summary>指図区分</summary>
        SHIJI_KBN,
        /// <summary>標準</summary>
        HYOJUN,
        /// <summary>複写フラグ</summary>
        COPY_FLG,
        /// <summary>
        /// DELTA_NO is the last column of this table, as it is in TBW_E_BOM_MEISAI, but at a
        /// different position.
        /// </summary>
        DELTA_NO,
        /// <summary>工程区分</summary>
        KOTO_KBN,
        /// <summary>背景色</summary>
        BACK_COLOR,
    }

#endregion
#region TBW_SHONIN_Pテーブル

    /// <summary>
    /// This table has one listed column, so CC_FLG is position 0.
    /// </summary>
    public enum TBW_SHONIN_P
    {
        /// <summary>ＣＣフラグ</summary>
        CC_FLG,
    }

#endregion
#region TBW_USER_PREVIOUS_VALUEテーブル

    /// <summary>
    /// CONTROL is position 0, the only column listed.
    /// </summary>
    public enum TBW_USER_PREVIOUS_VALUE
    {
        /// <summary>コントロール名</summary>
        CONTROL,
    }

#endregion
#region TMP_ZOKUSEI_GROUP_Pテーブル

    public enum TMP_ZOKUSEI_GROUP_P
    {
        /// <summary>属性グループID</summary>
        ZOKUSEI_GROUP_ID,
        /// <summary>データ区分</summary>
        DATA_KBN,
    }

#endregion
#region TMP_ZOKUSEI_SET_Pテーブル

    public enum TMP_ZOKUSEI_SET_P
    {
        /// <summary>属性グループID</summary>
        ZOKUSEI_GROUP_ID,
        /// <summary>属性項目ID</summary>
        ZOKUSEI_KOMOKU_ID,
        /// <summary>更新不可フラグ</summary>
        UPDATE_DISABLED_FLG,
    }

#endregion
#region VW_RICHU_BUKKEN_RENKEIテーブル

    /// <summary>
    /// BUMON_MEI here and BUMON_NAME in VW_RICHU_SAKUBAN_RENKEI have the same summary text but
    /// different positions (4 and 8), because each view keeps its own column order.
    /// </summary>
    public enum VW_RICHU_BUKKEN_RENKEI
    {
        /// <summary>管理番号</summary>
        KANRI_NO,
        /// <summary>物件ＣＤ</summary>
        BUKKEN_CD,
        /// <summary>物件名</summary>
        BUKKEN_NAME,
        /// <summary>住所</summary>
        ADDRESS,
        /// <summary>部門ＣＤ</summary>
        BUMON_CD,
        /// <summary>部門名</summary>
        BUMON_MEI,
        /// <summary>代表型式</summary>
        D_KATASIKI,
    }

#endregion
#region VW_RICHU_SAKUBAN_RENKEIテーブル

    /// <summary>
    /// KANRI_NO is position 4 here but position 0 in VW_RICHU_BUKKEN_RENKEI.
    /// </summary>
    public enum VW_RICHU_SAKUBAN_RENKEI
    {
        /// <summary>作番</summary>
        SAKUBAN,
        /// <summary>発行年月</summary>
        HAKKO_YM,
        /// <summary>部課名</summary>
        BK_NAME,
        /// <summary>工事名</summary>
        KOUJI_NAME,
        /// <summary>管理番号</summary>
        KANRI_NO,
        /// <summary>住所</summary>
        ADDRESS,
        /// <summary>型式</summary>
        KATASHIKI,
        /// <summary>部門ＣＤ</summary>
        BUMON_CD,
        /// <summary>部門名</summary>
        BUMON_NAME,
        /// <summary>回収フラグ</summary>
        KAISHU_FLG,
    }

#endregion

}
