namespace DrawingManagementParking.Const
{
    /// <summary>
    /// TBM_SAKUBAN_BUTSU_RELATION（作番物件関連テーブル）列挙型
    /// </summary>
    public enum TBM_SAKUBAN_BUTSU_RELATION
    {
        /// <summary> 作番 </summary>
        SAKUBAN = 0,
        /// <summary> 工番 </summary>
        KOBAN,
        /// <summary> 間口番 </summary>
        MAGOBAN,
        /// <summary> 物件受注№（納入先情報） </summary>
        BUTSU_JUCHU_NO,
        /// <summary> 物件工番（納入先情報） </summary>
        BUTSU_KOUBAN,
        /// <summary> 登録ステータス区分/sトップ画面制御用 </summary>
        REGIST_KBN,
        /// <summary> 工事指令発行済みフラグ </summary>
        KOJI_MEIREI_HAKKO_FLG,
        /// <summary> 物件情報関連付けフラグ（物件情報と作番情報とを関連付けしたら「1」、それ以外は「0」） </summary>
        BUTSU_RELATION_FLG,
        /// <summary> サク工番（製作指示書作成時に登録） </summary>
        SAKU_KOUBAN,
    }
}
