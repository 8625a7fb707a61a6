namespace DrawingManagementParking.Const
{
    /// <summary>
    /// データ区分
    /// </summary>
    public class DataKbn
    {
        /// <summary>
        /// 両方
        /// </summary>
        public const string ALL = "A";

        /// <summary>
        /// 空港
        /// </summary>
        public const string KUKO = "K";

        /// <summary>
        /// 離着陸帯
        /// </summary>
        public const string RICHU = "R";
    }
}
