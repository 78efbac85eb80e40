using System.Collections;
using MyBLL;
using Xunit;

namespace MyData.Tests
{
    /// <summary>
    /// Database upkeep done at start-up: the column map used by the cloud data download (one batch of
    /// 28 queries) and the upgrade scripts (DBUpdate\*.xml) run through CmRest_BLL.ExecuteSql.
    /// </summary>
    public class MaintenanceTests
    {
        public MaintenanceTests() { Db.Connect(); }

        [Fact]
        public void DownloadColumnMapHasEveryTable()
        {
            Hashtable columns = null;
            Assert.True(CmRest_BLL.Instance().GetAllTableColumn(ref columns));
            Assert.Equal(28, columns.Count);
            Assert.True(((ArrayList)columns["cm_rest"]).Contains("rest_id"));
            Assert.True(((ArrayList)columns["norralin_printing_production_line"]).Contains("ppl_id"));
        }

        [Fact]
        public void UpgradeScriptTreatsAnExistingColumnAsDone()
        {
            string table = "upg_" + Db.Id();
            Assert.Equal(0, CmRest_BLL.Instance().ExecuteSql("create table " + table + "(id int)"));
            Assert.Equal(0, CmRest_BLL.Instance().ExecuteSql("alter table " + table + " add column note varchar(10)"));
            Assert.Equal(0, CmRest_BLL.Instance().ExecuteSql("alter table " + table + " add column note varchar(10)"));
            Assert.Equal(-1, CmRest_BLL.Instance().ExecuteSql("alter table " + table + "_missing add column note varchar(10)"));
            Db.Exec("drop table " + table);
        }
    }
}
