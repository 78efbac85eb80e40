/*
 * Passes record-table operations straight through to NorralinUpdateRecord_DAL: counting a chain's
 * and restaurant's records, fetching one page of them and adding a record. It keeps no state of
 * its own apart from the shared instance.
 */
using System.Data;
using MyDAL;
using MyModel;

namespace MyBLL
{
    /// <summary>
    /// 流水表操作
    /// </summary>
    public class NorralinUpdateRecord_BLL
    {
        public static NorralinUpdateRecord_BLL myNorralinUpdateRecord_BLL = null;

        /// <summary>
        /// Creates the instance on the first call and reuses it afterward.
        /// </summary>
        public static NorralinUpdateRecord_BLL Instance()
        {
            if (myNorralinUpdateRecord_BLL == null)
            {
                myNorralinUpdateRecord_BLL = new NorralinUpdateRecord_BLL();
            }
            return myNorralinUpdateRecord_BLL;
        }

        public int GetRecordCount(string chainId, string restId)
        {
            return NorralinUpdateRecord_DAL.Instance().GetRecordCount(chainId, restId);
        }

        /// <summary>
        /// startIndex and pageNum are handed on unchanged; the DAL decides how the page is formed.
        /// </summary>
        public DataTable GetRecordData(string chainId, string restId, int startIndex, int pageNum)
        {
            return NorralinUpdateRecord_DAL.Instance().GetRecordData(chainId, restId, startIndex, pageNum);
        }

        public bool Add(NorralinUpdateRecord model)
        {
            return NorralinUpdateRecord_DAL.Instance().Add(model);
        }
    }
}
