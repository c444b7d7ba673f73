using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.Common;
using MellaFen.WebApi.Client.Common;
using MellaFen.WebApi.Client.Common.Models;

namespace MellaFen.Promotion.Pro.Models
{
    /// <summary>
    /// 促销计算封装基类--数据库版
    /// </summary>
    public class PromotionDbBase
    {
        private DbConnection _dbConnection;
        private DbParameter[] _dbParameter;
        private DbCommand _dbCommand;
        private DbDataAdapter _dbDataAdapter;

        /// <summary>
        /// 设置本地化数据库实例
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <param name="dbParameter"></param>
        /// <param name="dbCommand"></param>
        /// <param name="dbDataAdapter"></param>
        public void DbSet(DbConnection dbConnection, DbParameter[] dbParameter, DbCommand dbCommand, DbDataAdapter dbDataAdapter)
        {
            _dbConnection = dbConnection;
            _dbParameter = dbParameter;
            _dbCommand = dbCommand;
            _dbDataAdapter = dbDataAdapter;
        }

        /// <summary>
        /// 零售价促销计算抽象接口
        /// </summary>
        /// <param name="lstPlan"></param>
        /// <param name="lstSale"></param>
        /// <param name="currentSale"></param>
        /// <returns></returns>
        public virtual bool Compute<T>(IList<PromotionWorking> lstPlan, IList<SaleFlow> lstSale, SaleFlow currentSale)
        {
            return false;
        }

        protected IList<PromotionWorking> GetPlans(long tenantId, PosDiscountType modelType)
        {
            var dtTable = new DataTable();
            // The stored connection is closed after each call but not disposed, so later calls
            // can open it again.
            try
            {
                // The shared command keeps its parameters, so the last call's @TenantId and
                // @ModelType are cleared before they are added again.
                _dbCommand.CommandText = "SELECT * FROM PromotionWorkings WHERE ModelType = @ModelType AND TenantId = @TenantId";
                _dbCommand.Parameters.Clear();
                _dbDataAdapter.SelectCommand = _dbCommand;
                // Parameters are built from the element type of the supplied array, so the
                // array type must match the provider.
                Type parameterType = _dbParameter.GetType().GetElementType();


                var tenantIdPara = Activator.CreateInstance(parameterType) as DbParameter;
                tenantIdPara.ParameterName = "@TenantId";
                tenantIdPara.Value = tenantId;
                _dbCommand.Parameters.Add(tenantIdPara);

                var modelTypePara = Activator.CreateInstance(parameterType) as DbParameter;
                modelTypePara.ParameterName = "@ModelType";
                // ModelType is stored as a short matching the enum value.
                modelTypePara.Value = (short)modelType;
                _dbCommand.Parameters.Add(modelTypePara);

                _dbConnection.Open();
                _dbDataAdapter.Fill(dtTable);
            }
            catch (DbException ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this method.
                throw ex;
            }
            finally
            {
                _dbConnection.Close();
            }

            return dtTable.ConvertTo<PromotionWorking>();
        }
    }
}
