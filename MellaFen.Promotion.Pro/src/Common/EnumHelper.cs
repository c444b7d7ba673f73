using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using MellaFen.WebApi.Client.Common.Models;
using PromotionApp;

namespace MellaFen.WebApi.Client.Common
{
    /// <summary>
    /// 促销方式特性：计算时机、门槛类别（数量/金额）与计算类名
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PromotionAttribute : Attribute
    {
        public enum PromotionSendType
        {
            Qty,
            Amt
        }

        public PromotionAttribute(PromotionRuleComputeType computeType, PromotionSendType sendType, string className)
        {
            ComputeType = computeType;
            SendType = sendType;
            ClassName = className;
        }

        public PromotionRuleComputeType ComputeType { get; private set; }

        public PromotionSendType SendType { get; private set; }

        public string ClassName { get; private set; }
    }

    public static class EnumHelper
    {
        private static PromotionAttribute GetAttribute(PosDiscountType type)
        {
            // Every member other than None must carry PromotionAttribute, or callers dereference
            // null and throw.
            return typeof(PosDiscountType).GetField(type.ToString()).GetCustomAttribute<PromotionAttribute>();
        }

        private static PosDiscountType[] GetPromotions(PromotionRuleComputeType computeType)
        {
            // Order follows Enum.GetValues, ascending by underlying value.
            return Enum.GetValues(typeof(PosDiscountType)).Cast<PosDiscountType>()
                .Where(f => f != PosDiscountType.None && GetAttribute(f).ComputeType == computeType).ToArray();
        }

        /// <summary>
        /// 逐单品计算的促销方式
        /// </summary>
        public static PosDiscountType[] GetAllPLUPromotions()
        {
            return GetPromotions(PromotionRuleComputeType.WhenPlu);
        }

        /// <summary>
        /// 结算时计算的促销方式
        /// </summary>
        public static PosDiscountType[] GetAllACCPromotions()
        {
            return GetPromotions(PromotionRuleComputeType.WhenAccounts);
        }

        /// <summary>
        /// 促销方式对应的计算类名
        /// </summary>
        public static string PromotionTransNo(PosDiscountType type)
        {
            return GetAttribute(type).ClassName;
        }
    }

    public static class DataTableExtensions
    {
        /// <summary>
        /// 每行转换为一个 T：列对应同名属性，DBNull 保持默认值；数值与枚举（值或名称）按属性类型转换
        /// </summary>
        public static IList<T> ConvertTo<T>(this DataTable table) where T : new()
        {
            var list = new List<T>();
            // 列与属性的对应只查一次
            var columns = table.Columns.Cast<DataColumn>().Select(f => new { Column = f, Property = typeof(T).GetProperty(f.ColumnName) })
                .Where(f => f.Property != null && f.Property.CanWrite).ToList();
            // Columns without a same-named writable public property, compared case-sensitively,
            // are ignored.
            foreach (DataRow row in table.Rows)
            {
                // An empty table gives an empty list; T needs a public parameterless constructor.
                var obj = new T();
                foreach (var pair in columns)
                {
                    DataColumn column = pair.Column;
                    PropertyInfo prop = pair.Property;
                    if (row[column] == DBNull.Value)
                    {
                        continue;
                    }
                    // A Nullable<int> property converts to int, and SetValue then stores it in the
                    // nullable.
                    Type type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                    // Enum.Parse accepts a name or a number string, e.g. "Amt" or "1", and throws
                    // on an unknown name; ChangeType uses the current culture and throws when the
                    // value can't convert.
                    object value = type.IsEnum ? Enum.Parse(type, row[column].ToString()) : Convert.ChangeType(row[column], type);
                    prop.SetValue(obj, value, null);
                }
                list.Add(obj);
            }
            return list;
        }
    }
}
