// Stand-in for the vendor library Stec.Common (NdmsCommon): works out which kind of
// instruction sheet (YUZAI, SENIN, SENIGAI) a workbook is from the mode word in its file name.
using System.IO;
using System.Linq;

namespace Stec.Common
{
    public class NdmsCommon
    {
        private static readonly string[] Modes = { "SENIGAI", "SENIN", "YUZAI" };

        /// <summary>ファイル名に含まれる区分（YUZAI / SENIN / SENIGAI）を返す。含まれなければ空文字。</summary>
        public string GetMode(string fileName)
        {
            string name = Path.GetFileNameWithoutExtension(fileName ?? string.Empty).ToUpperInvariant();
            return Modes.FirstOrDefault(m => name.Contains(m)) ?? string.Empty;
        }
    }
}
