// Stand-in for the vendor library Stec.Common.Extensions: DataTable.DeepCopy.
using System.Data;

namespace Stec.Common.Extensions
{
    public static class DataTableExtensions
    {
        /// <summary>構造とデータを複製した別の DataTable を返す</summary>
        public static DataTable DeepCopy(this DataTable table)
        {
            return table?.Copy();
        }
    }
}
