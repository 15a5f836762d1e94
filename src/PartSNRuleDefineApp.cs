/*
 * Reads part serial-number rules through the remoting proxy from BaseApp; the constructor sets the
 * table and key used by the base class. Each query builds SQL, passes named values in a Hashtable
 * and gets a DataTable back from the proxy.
 */
#region

using System;
using System.Collections;
using System.Data;
using ApServerProvider;

#endregion

namespace Com.Garravik.MES.App
{
    /// <summary>
    /// 零件SN规则定义，数据服务类。
    /// </summary>
    public class PartSNRuleDefineApp : BaseApp
    {
        public PartSNRuleDefineApp(RemotingProxy remotingProxy)
            : base(remotingProxy)
        {
            //设置表名和主键字段
            TABLE_NAME = "sys_part_sn_rule";
            PK_NAME = "ruid";

        }

        public DataTable GetAll(RemotingProxy.RecordStatus status, string partNO,string type)
        {
            // The status condition is joined into the SQL text, while part number and type are
            // passed as parameters.
            string sql = "select a.*, b.part_id, b.part_no from sys_part_sn_rule a, sys_part b where a.part_id=b.part_id and a." + _remotingProxy.GetStatusString(status) + " and b.part_no like @part_no and type=@type ";

            Hashtable ht = new Hashtable(2);
            // Prefix match: "AB" becomes "AB%", and null becomes "%", which matches every part
            // number.
            ht.Add("@part_no", (partNO ?? string.Empty) + "%");
            ht.Add("@type", type ?? string.Empty);

            return _remotingProxy.GetDataTable(sql, ht);
        }

        public int GetPartID(string partNo)
        {
            
            string sql = "select part_id from sys_part where enabled='Y' and part_no=@part_no";

            Hashtable ht = new Hashtable(1);
            ht.Add("@part_no", partNo);

            DataTable dataTable = _remotingProxy.GetDataTable(sql, ht);

            // A null result and an empty result both give 0.
            if (dataTable == null) return 0;
            if (dataTable.Rows.Count == 0) return 0;

            // Only the first row is used if several enabled parts match.
            return Convert.ToInt32(dataTable.Rows[0][0].ToString());
        }

        public DataTable GetTypeData()
        {
            string sql = "select distinct type from dbo.sys_part_sn_rule where enabled='Y' order by type";
            return _remotingProxy.GetDataTable(sql);
        }
    }
}
