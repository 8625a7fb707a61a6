/*
 * Gives an enum value's display text from its Description attribute.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace DrawingManagementCommon.Common
{
    /// <summary>列挙値の共通処理</summary>
    public static class EnumUtility
    {
        /// <summary>列挙値の Description 属性（無ければメンバー名）</summary>
        public static string GetDescription(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            // Values with no matching field, such as combined flags, fall back to ToString.
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
        }
    }
}
