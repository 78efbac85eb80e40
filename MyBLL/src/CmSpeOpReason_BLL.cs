/*
 * Loads the special-operation reason table from CmSpeOpReason_DAL into a private DataTable, then
 * answers reason lookups by type from that in-memory copy. Init must run before
 * GetSpeOpReason(reaType); until then the table is the empty one created at construction, and
 * every lookup returns an empty list. Callers share one object through Instance().
 */
using System.Collections.Generic;
using System.Data;

namespace MyBLL
{
    public class CmSpeOpReason_BLL
    {
        private DataTable dtSpeOpReason = new DataTable();


        public CmSpeOpReason_BLL()
        { }

        #region 基本方法

        /// <summary>
        /// 单实例
        /// </summary>
        public static CmSpeOpReason_BLL myCmSpeOpReason_BLL = null;
        /// <summary>
        /// 单实例
        /// </summary>
        /// <returns>单实例</returns>
        public static CmSpeOpReason_BLL Instance()
        {
            if (myCmSpeOpReason_BLL == null)
            {
                myCmSpeOpReason_BLL = new CmSpeOpReason_BLL();
            }
            return myCmSpeOpReason_BLL;
        }

        /// <summary>
        /// 初始化特殊操作原因数据
        /// </summary>
        public void Init()
        {
            dtSpeOpReason = GetSpeOpReason();
        }
        /// <summary>
        /// 获取特殊操作原因
        /// </summary>
        /// <returns></returns>
        private DataTable GetSpeOpReason()
        {
            return MyDAL.CmSpeOpReason_DAL.Instance().GetSpeOpReason();
        }
        /// <summary>
        /// 获取特殊操作原因
        /// </summary>
        /// <returns></returns>
        public List<MyModel.CmSpeOpReason> GetSpeOpReason(string reaType)
        {
            List<MyModel.CmSpeOpReason> listCmSpeOpReasons = new List<MyModel.CmSpeOpReason>();
            // Matches rea_type against reaType as a quoted string inside a DataTable.Select
            // expression; when no row matches, the array is empty and so is the returned list.
            DataRow[] drCmSpeOpReason = dtSpeOpReason.Select("rea_type='" + reaType + "'");
            foreach (DataRow row in drCmSpeOpReason)
            {
                MyModel.CmSpeOpReason modelCmSpeOpReason = new MyModel.CmSpeOpReason();
                // Concatenating with an empty string turns a null or DBNull column into "" rather
                // than failing.
                modelCmSpeOpReason.name = "" + row["name"];
                modelCmSpeOpReason.reaId = "" + row["rea_id"];
                listCmSpeOpReasons.Add(modelCmSpeOpReason);
            }
            return listCmSpeOpReasons;
        }
        #endregion  
    }
}
