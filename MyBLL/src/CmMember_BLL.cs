/*
 * Passes member card type, card class, points rule and print style lookups to the CmMember_DAL
 * singleton and returns its results unchanged. Callers reach one shared object through Instance(),
 * which creates it on first use. Init fills the private dtCmMember table from GetCmMember; until
 * Init runs, that field holds the empty DataTable created with the object.
 */
using System.Data;
using MyDAL;
using MyModel;
namespace MyBLL
{
	/// <summary>
	/// CmMember_BLL 的摘要说明。
	/// </summary>
    public class CmMember_BLL
	{
		#region 基本方法

        /// <summary>
        /// 单实例
        /// </summary>
        public static CmMember_BLL myCmMember_BLL = null;
        /// <summary>
        /// 单实例
        /// </summary>
        /// <returns>单实例</returns>
        public static CmMember_BLL Instance()
        {
            // The object is built only while the static field is null, so the first call creates
            // it and every later call returns that same object.
            if (myCmMember_BLL == null)
            {
                myCmMember_BLL = new CmMember_BLL();
            }
            return myCmMember_BLL;
        }

        /// <summary>
        /// 获取会员类型
        /// </summary>
        public DataTable GetCmMember()
        {
            // Each call runs a new read through the DAL rather than returning the table cached by
            // Init.
            return MyDAL.CmMember_DAL.Instance().GetCmMemberCardType();
        }

        /// <summary>
        /// 会员卡类型得到一个对象实体
        /// </summary>
        public MyModel.CmMemberCardClass GetModel(string mcclass_id)
        {
            return MyDAL.CmMember_DAL.Instance().GetModel(mcclass_id);
        }


        /// <summary>
        /// 得到会员积分规则
        /// </summary>
        public MyModel.CmIntegralRule GetCmIntegralRule(string rest_id)
        {
            return MyDAL.CmMember_DAL.Instance().GetCmIntegralRule(rest_id);
        }

        #endregion  
        /// <summary>
        /// 会员类型
        /// </summary>
        private DataTable dtCmMember = new DataTable();

        public CmMember_BLL()
        { }
        /// <summary>
        /// 初始化读取
        /// </summary>
        public void Init()
        {
            // Each call replaces the cached table with a fresh read, so calling Init again reloads
            // the card types.
            dtCmMember = this.GetCmMember();
        }

        /// <summary>
        /// 获取标签打印信息
        /// </summary>
        /// <param name="printmodel_id"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        public DataTable GetPrintStyleTable(string printmodel_id, string template)
        {
            return MyDAL.CmMember_DAL.Instance().GetPrintStyleTable(printmodel_id, template);
        }


        /// <summary>
        /// 获取标签打印信息
        /// </summary>
        /// <param name="printmodel_id"></param>
        /// <returns></returns>
        public DataTable GetPrintStyleTableOne(string printmodel_id)
        {
            return MyDAL.CmMember_DAL.Instance().GetPrintStyleTableOne(printmodel_id);
        }

    }
}
