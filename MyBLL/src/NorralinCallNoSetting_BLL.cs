/*
 * Manages call-number settings. It reads the settings for one group, store and device, and hands
 * caller-built SQL batches to the data layer's SaveData, returning its success flag unchanged.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using MyModel;
using MyDAL;

namespace MyBLL
{
    /// <summary>
    /// 叫号设置业务层
    /// </summary>
    public class NorralinCallNoSetting_BLL
    {
        public static NorralinCallNoSetting_BLL myNorralinCallNoSetting_BLL = null;
        public static NorralinCallNoSetting_BLL Instance()
        {
            if (myNorralinCallNoSetting_BLL == null)
            {
                myNorralinCallNoSetting_BLL = new NorralinCallNoSetting_BLL();
            }
            return myNorralinCallNoSetting_BLL;
        }

        /// <summary>
        /// 获取叫号规则
        /// </summary>
        public List<NorralinCallNoSetting> GetCallNoSettingList(string chain_id, string rest_id, string device_no)
        {
            return NorralinCallNoSetting_DAL.Instance().GetCallNoSettingList(chain_id, rest_id, device_no);
        }

        /// <summary>
        /// Statements are passed through as given; this class neither builds nor checks them.
        /// NorralinCallLog_BLL sends its own batches to the same data-layer SaveData.
        /// </summary>
        public bool SaveData(List<string> sqlList)
        {
            return NorralinCallNoSetting_DAL.Instance().SaveData(sqlList);
        }
    }
}
