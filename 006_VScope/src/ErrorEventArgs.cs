/*
 * Carries an integer error code as event data; it is set once in the constructor and is read-only
 * afterwards for both .NET and COM callers.
 */
using System;
using System.Runtime.InteropServices;
namespace VScope
{

    [GuidAttribute("02B724B7-FA66-4cc0-89D5-218510BDBBA0")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ErrorEventArgs : System.EventArgs, IErrorEventArgs
    {
        private int m_ErrorCode;
        public ErrorEventArgs(int ErrorCode)
        {
            m_ErrorCode = ErrorCode;
        }
        public int ErrorCode
        {
            get{return m_ErrorCode;}
        }
    }
}
