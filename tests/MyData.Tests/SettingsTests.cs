/*
 * Checks that device settings round-trip through the business-layer Add, GetModel, Update and
 * GetModelList calls against the test database, with odd characters and empty values. Each test
 * uses a fresh rest id from Db.Id, so lookups by chain, rest and device number match only that
 * test's own rows.
 */
using System;
using System.Collections.Generic;
using MyBLL;
using MyModel;
using Xunit;

namespace MyData.Tests
{
    /// <summary>
    /// Device settings saved through the models' SQL builder (GetInsertSql/GetUpdateSql/GetSelectSql),
    /// whose columns come from the TableProperty attributes, including those of the base class.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the connection is opened before every
        /// test.
        /// </summary>
        public SettingsTests() { Db.Connect(); }

        [Fact]
        public void ScaleSettingSavedWithInheritedColumnsAndUpdatedByKey()
        {
            string rest = Db.Id();
            NorralinScaleSetting scale = new NorralinScaleSetting();
            scale.scaleId = Db.Id();
            scale.chainId = "c1";
            scale.restId = rest;
            scale.deviceNo = "01";
            // The quote must survive insert and select unchanged, as the assertion on the stored
            // port name checks.
            scale.portName = "COM'1";
            scale.baudRate = "9600";
            scale.scaleType = "1";
            // An empty time string is stored as NULL, not as text or a default time, which the raw
            // select below checks.
            scale.createTime = "";
            Assert.True(NorralinScaleSetting_BLL.Instance().Add(scale));

            NorralinScaleSetting stored = NorralinScaleSetting_BLL.Instance().GetModel("c1", rest, "01");
            Assert.Equal(scale.scaleId, stored.scaleId);
            Assert.Equal("COM'1", stored.portName);
            Assert.Equal(DBNull.Value, Db.Rows("select create_time from norralin_scale_setting where scale_id='" + scale.scaleId + "'").Rows[0][0]);

            scale.portName = "COM3";
            Assert.True(NorralinScaleSetting_BLL.Instance().Update(scale));
            Assert.Equal("COM3", NorralinScaleSetting_BLL.Instance().GetModel("c1", rest, "01").portName);
            // With a key no row has, Update must report false: updates match on scaleId, not on
            // chain, rest and device.
            scale.scaleId = Db.Id();
            Assert.False(NorralinScaleSetting_BLL.Instance().Update(scale));
        }

        [Fact]
        public void PrinterSettingFlagsAndDuplicateNames()
        {
            string rest = Db.Id();
            NorralinPrinterSetting printer = new NorralinPrinterSetting();
            printer.printerId = Db.Id();
            printer.chainId = "c1";
            printer.restId = rest;
            printer.deviceNo = "01";
            printer.Name = "前台";
            // Backslashes in the queue name must come back exactly as written.
            printer.sysName = @"\\host\queue";
            printer.Type = 1;
            printer.status = "1";
            printer.isDriver = true;
            printer.isUseDrawer = 1;
            Assert.True(NorralinPrinterSetting_BLL.Instance().Add(printer));

            List<NorralinPrinterSetting> list = NorralinPrinterSetting_BLL.Instance().GetModelList("rest_id='" + rest + "'");
            Assert.True(list[0].isDriver);
            Assert.Equal(@"\\host\queue", list[0].sysName);
            // The name counts as taken when another printer id holds it on the same chain, rest
            // and device; with the owner's own id it is free, so an edit saved under its unchanged
            // name is allowed.
            Assert.True(NorralinPrinterSetting_BLL.Instance().ExistsSysteName("前台", Db.Id(), "c1", rest, "01"));
            Assert.False(NorralinPrinterSetting_BLL.Instance().ExistsSysteName("前台", printer.printerId, "c1", rest, "01"));
        }
    }
}
