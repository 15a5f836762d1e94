/*
 * Each test gets its own temporary SQLite database, built from src/schema.sql plus three parts and
 * five SN rules, then checks PartSNRuleDefineApp lookups against expected ids and values.
 */
#region

using System.IO;
using ApServerProvider;
using Xunit;
using static ApServerProvider.RemotingProxy;

#endregion

namespace Com.Garravik.MES.App
{
    /// <summary>
    /// 零件SN规则定义测试。
    /// </summary>
    public class PartSNRuleDefineAppTests
    {
        private readonly PartSNRuleDefineApp _app;

        public PartSNRuleDefineAppTests()
        {
            RemotingProxy remotingProxy = new RemotingProxy(Path.GetTempFileName());
            remotingProxy.GetDataTable(File.ReadAllText("../../../../src/schema.sql")
                + "insert into sys_part values (1,'AB1','Y'),(2,'CD','Y'),(3,'AB3','N');"
                + "insert into sys_part_sn_rule values (4,1,'X','Y'),(5,1,'X','N'),(6,2,'X','Y'),(7,1,'','Y'),(8,3,'Y','N');");
            _app = new PartSNRuleDefineApp(remotingProxy);
        }

        [Fact]
        public void GetAll()
        {
            // Rules 4 and 5 (part AB1, type X) differ only in their flag, so each status returns
            // exactly one of them.
            Assert.Equal(4L, Assert.Single(_app.GetAll(RecordStatus.Enabled, "AB", "X").Select())[0]);
            Assert.Equal(5L, Assert.Single(_app.GetAll(RecordStatus.Disabled, "AB", "X").Select())[0]);
            Assert.Equal(2, _app.GetAll(RecordStatus.Enabled, null, "X").Rows.Count);
            // A null type gives only rule 7, whose type is empty, and not rule 4 as well.
            Assert.Equal(7L, Assert.Single(_app.GetAll(RecordStatus.Enabled, "AB", null).Select())[0]);
        }

        [Fact]
        public void GetPartID()
        {
            Assert.Equal(2, _app.GetPartID("CD"));
            // AB3 is seeded as part 3 with flag 'N', and the expected id is 0.
            Assert.Equal(0, _app.GetPartID("AB3"));
        }

        [Fact]
        public void GetTypeData()
        {
            Assert.Collection(_app.GetTypeData().Select(), row => Assert.Equal("", row[0]), row => Assert.Equal("X", row[0]));
        }
    }
}
