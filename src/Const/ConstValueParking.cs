/*
 * Holds the parking module's shared constant codes, enum keys and row background colours, grouped
 * as nested classes inside one outer class. The members are plain data with no behaviour. Changing
 * a string value, or reordering an enum's members, changes what every reader of that member
 * receives.
 */
namespace DrawingManagementParking.Const
{
    public class ConstValueParking
    {
        //共通
        public const string PUBLISH_INIT = "PUBLISH_INIT";
        /// <summary>
        /// The stored value differs from the constant's name, so a search for the literal text must
        /// use the value and not the name.
        /// </summary>
        public const string HAITA_PUBLISH_SETTING = "PUBLISH_MST";

        /// <summary>
        /// Members take implicit int values from 0 in declaration order, so inserting or reordering
        /// members shifts the numbers of every later member.
        /// </summary>
        public enum SearchTreeParam
        {
            RootFolderName,
            Folder_Id,
            Folder_Type,
            Keyword,
            ConfirmYes,
            CustomSort,
        }

        /// <summary>
        /// The same implicit numbering applies: dataKbn is 0 and enableHaizuKaijo is 5.
        /// </summary>
        public enum GET_RECORDTYPE_PARKING
        {
            dataKbn,
            docType,
            hasLink,
            changeableKaitei,
            enableHaizu,
            enableHaizuKaijo,
        }

        /// <summary>
        /// These codes are strings, not numbers, so they match only on exact text equality; "1"
        /// does not equal " 1" or the integer 1.
        /// </summary>
        public class PrintKbn
        {
            public const string NG = "0";
            public const string OK = "1";
            public const string STAMP = "2";
        }


        public class DocumentType
        {
            public const string NORMAL = "0";
            public const string BOM = "1";
            public const string SHIJI = "2";
            public const string COPY_REQ = "3";
            public const string MOKUROKU = "4";
        }

        public enum ReqParams
        {
            RecordIds,
            ErrorRecords,
            FolderId,
            ProcType,
            RecordId,
            KaiteiNo,
        }

        /// <summary>
        /// Each value differs from its member name; for example, NG holds "UnableDispList".
        /// </summary>
        public class ParamRef
        {
            public const string OPEN = "OpenList";
            public const string CHG_DISP = "ChangeDispList";
            public const string NG = "UnableDispList";
            public const string ERROR = "ErrorList";

        }

        /// <summary>指示書取込対象（ヘッダ列以外の取込項目）</summary>
        public enum SHIJISHO_IMPORT_TARGET { KANREN_SHIJISHONO, HAIFU, SAGYO, DAISU, MEISAI, SEISAKU_SHIJI }

        /// <summary>指示書明細の背景色（明細スプレッドの取消・行追加・なしの色と同じ）</summary>
        public static class BackColorMeisai
        {
            /// <summary>
            /// Declared static readonly rather than const because Color is a struct, which C#
            /// cannot declare const.
            /// </summary>
            public static readonly System.Drawing.Color TORIKESHI = System.Drawing.Color.Pink;
            public static readonly System.Drawing.Color DANDORI = System.Drawing.Color.LightYellow;
            /// <summary>
            /// Color.Empty reports IsEmpty as true and does not compare equal to any named colour.
            /// </summary>
            public static readonly System.Drawing.Color EMPTY = System.Drawing.Color.Empty;
        }

        /// <summary>明細の更新指示フラグ値</summary>
        public static class ksnshi
        {
            /// <summary>行追加フラグを外した値</summary>
            public const string delflg = "0";
        }



    }
}
