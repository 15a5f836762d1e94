/*
 * Base for data services: keeps the RemotingProxy they query through, and table and key name
 * fields left unset here.
 */
#region

using ApServerProvider;

#endregion

namespace Com.Garravik.MES.App
{
    /// <summary>
    /// 数据服务基类。
    /// </summary>
    public class BaseApp
    {
        protected RemotingProxy _remotingProxy;
        protected string TABLE_NAME;
        protected string PK_NAME;

        public BaseApp(RemotingProxy remotingProxy)
        {
            _remotingProxy = remotingProxy;
        }
    }
}
