// Stand-in for the vendor library Stec.Common.Entity: the master-table rows that combo boxes
// carry as item values (delivery destination, menu category).
namespace Stec.Common.Entity
{
    public class M_HAISAKI_Entity
    {
        /// <summary>配先マスタの行</summary>
        public class M_HAISAKI_Data
        {
            public string HAISAKI_CODE { get; set; }
        }
    }

    public class M_KBN_MENU_Entity
    {
        /// <summary>区分メニューマスタの行</summary>
        public class M_KBN_MENU_Data
        {
            public string KBN_CODE { get; set; }
        }
    }
}
