/*
 * Asks WinINet's InternetGetConnectedState whether the machine is online, and accepts the answer
 * only when the connection goes through a modem or a LAN card; CheckServeStatus just returns what
 * LocalConnectionStatus finds.
 */
using System.Runtime.InteropServices;

namespace MyCommon
{
    public class CheckNetStatus
    {
        [DllImport("winInet.dll")]
        private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);

        #region 检测网络是否连通互联网

        /// <summary>
        /// Lanvetro8使用的连接状态是打开的本地网卡的网络是否连通
        /// </summary>
        /// <returns></returns>
        public static bool CheckServeStatus()
        {
            int Description = 0;
            if (LocalConnectionStatus() == false)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// 测试本地网络是否连通
        /// </summary>
        /// <returns></returns>
        private static bool LocalConnectionStatus()
        {
            int dwFlag = 0;

            // A false return means no connection, and dwFlag is then not examined.
            if (!InternetGetConnectedState(ref dwFlag, 0))
            {
                return false;
            }
            else
            {
                //如果本地安装了MODEN或是其他连接WAN的方式而且正在使用，条件成立，
                //这种情况比较少见
                if ((dwFlag & INTERNET_CONNECTION_MODEM) != 0)
                {
                    return true;
                }
                    //如果通过网卡连接网络时条件成立
                else if ((dwFlag & INTERNET_CONNECTION_LAN) != 0)
                {
                    // Example: the API returns true with dwFlag 2, the LAN bit, giving true; a
                    // flag with neither bit 1 nor bit 2 set gives false even though the API
                    // reported a connection.
                    return true;
                }
                else return false;
            }
        }

        #region INTERNET_CONNECTION_
        //下面是InternetGetConnectedState参数dwFlag(connection description)的系列取值，为了说明方便只列出了几个。

        private const int INTERNET_CONNECTION_MODEM = 1;//MODEN使用
        private const int INTERNET_CONNECTION_LAN = 2;//LAN使用
        #endregion
        #endregion
    }
}
