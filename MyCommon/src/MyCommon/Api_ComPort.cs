/*
 * Declares three native functions in api_com.dll through P/Invoke: open a port by number and baud
 * rate, send a string with a given length, and com_rest.
 */
using System.Runtime.InteropServices;

namespace MyCommon
{
    public class Api_ComPort
    {
        [DllImport("api_com.dll", EntryPoint = "com_init")]
        public static extern bool com_init(int com, int baud);

        [DllImport("api_com.dll", EntryPoint = "com_send")]
        public static extern bool com_send(string buf, int lens);

        [DllImport("api_com.dll", EntryPoint = "com_rest")]
        public static extern bool com_rest();
    }
}
