/*
 * Process-wide static fields for a user name, a password, a tick counter and a window handle,
 * which any code can read or write without locking.
 */
using System;

namespace Communication.Commons
{
    public class CommonStaticVars
    {
        public static string UserName = "";
        public static string Password = "";
        /// <summary>
        /// Stays IntPtr.Zero until something assigns MainframeHandle.
        /// </summary>
        private static IntPtr _MainframeHandle = IntPtr.Zero;

        public static long commonTick          = 0;

        public static IntPtr MainframeHandle
        {
            set { _MainframeHandle = value; }
            get { return _MainframeHandle; }
        }
    }
}
