/*
 * Base entity for store and device records: it holds the chain ID, device number and audit fields
 * (creation and update time and user, version, delete flag), each mapped to a column through
 * TableProperty, and subclasses add their own key and columns. GetTriggerSql turns one change to
 * such a record into an insert into cm_transaction. It combines this object's chainId, restId and
 * deviceNo with the table, operation and key passed in, so the row describes which record changed
 * and how.
 */
using System;

namespace MyModel
{
    /// <summary>
    /// 门店设备业务实体基类：连锁、门店、机器号及创建修改信息，另可生成上传日志（cm_transaction）语句
    /// </summary>
    [Serializable]
    public class NorralinChain : CmChain
    {
        public NorralinChain() { }

        private string _chainId;
        private string _deviceNo;
        /// <summary>
        /// Times are held as strings although the column is typed DateTime.
        /// </summary>
        private string _createTime;
        private string _createBy;
        private string _updateTime;
        private string _updateBy;
        /// <summary>
        /// An int field defaults to 0, so a new instance starts at version 0 and, with deleteFlag
        /// also 0, counts as not deleted.
        /// </summary>
        private int _version;
        private int _deleteFlag;

        /// <summary>
        /// 连锁ID
        /// </summary>
        [TableProperty("chain_id", MySqlDbType.Varchar)]
        public string chainId
        {
            set { _chainId = value; }
            get { return _chainId; }
        }
        /// <summary>
        /// 机器号
        /// </summary>
        [TableProperty("device_no", MySqlDbType.Varchar)]
        public string deviceNo
        {
            set { _deviceNo = value; }
            get { return _deviceNo; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        [TableProperty("create_time", MySqlDbType.DateTime)]
        public string createTime
        {
            set { _createTime = value; }
            get { return _createTime; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        [TableProperty("create_by", MySqlDbType.Varchar)]
        public string createBy
        {
            set { _createBy = value; }
            get { return _createBy; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        [TableProperty("update_time", MySqlDbType.DateTime)]
        public string updateTime
        {
            set { _updateTime = value; }
            get { return _updateTime; }
        }
        /// <summary>
        /// 修改人
        /// </summary>
        [TableProperty("update_by", MySqlDbType.Varchar)]
        public string updateBy
        {
            set { _updateBy = value; }
            get { return _updateBy; }
        }
        /// <summary>
        /// 版本
        /// </summary>
        [TableProperty("version", MySqlDbType.Int)]
        public int version
        {
            set { _version = value; }
            get { return _version; }
        }
        /// <summary>
        /// 删除标志 0正常 1删除
        /// </summary>
        [TableProperty("delete_flag", MySqlDbType.Int)]
        public int deleteFlag
        {
            set { _deleteFlag = value; }
            get { return _deleteFlag; }
        }

        /// <summary>
        /// 生成上传日志语句：记录本条数据的增改删，等待上传
        /// </summary>
        public string GetTriggerSql(string ntable, string nop, string nidKey, string nidValue)
        {
            // One Varchar descriptor is reused for all seven values, so each is formatted as text
            // whatever its real column type.
            TableProperty column = new TableProperty("nid_value", MySqlDbType.Varchar);
            // status is fixed at '0' and create_time comes from the database clock through now().
            // The trailing semicolon ends the statement, so another can be concatenated after it.
            return "insert into cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value,status,create_time) values("
                + GetSqlValue(column, chainId) + "," + GetSqlValue(column, restId) + "," + GetSqlValue(column, deviceNo) + ","
                + GetSqlValue(column, nop) + "," + GetSqlValue(column, ntable) + "," + GetSqlValue(column, nidKey) + ","
                + GetSqlValue(column, nidValue) + ",'0',now()) ; ";
        }
    }
}
