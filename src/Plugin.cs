using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

//-------------------------------------------------------------------------------------------------------------------------
//Winamp (Common Codes)
//[Extra Info] DLL needed: User32.dll

//40044 = Winamp Previous track button
//40048 = Winamp Next track button
//40045 = Winamp Play button
//40046 = Winamp Pause/Unpause button
//40047 = Winamp Stop button
//40148 = Forward five seconds button
//40144 = Backward five seconds button
//40001 = Exit button
//40058 = Raise volume by 1%
//40059 = Lower volume by 1%

//-------------------------------------------------------------------------------------------------------------------------

namespace PS3ReCon
{
    /// <summary>
    /// The host calls SendCode with the chosen code as the first element of its array; an empty
    /// array throws.
    /// </summary>
    public class Plugin
    {
        [DllImport("user32.dll", EntryPoint = "SendMessageW")]
        
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "FindWindow")]

        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        private static IntPtr handle = IntPtr.Zero;
        private static string classname = "Winamp v1.x";
        /// <summary>
        /// 0x0111 is the standard Win32 WM_COMMAND message; the command id goes in wParam.
        /// </summary>
        private static int WM_COMMAND = 0x0111;

//---------------------------------------- * SendCode Method * ---------------------------------------------

        public static void SendCode(object[] code)
        {
            //FIND THE WINDOW

            handle = FindWindow(classname, null);

            //Convert code from string to an integer

            int newCode = Convert.ToInt32(code[0].ToString());

            // Convert.ToInt32 runs before this check, so a non-numeric or out-of-range code throws
            // even when the player is closed.
            if (handle != IntPtr.Zero)
            {
                // Every call looks the window up again, so a player opened or closed after the
                // plugin loaded is picked up; with no window found nothing is sent.
                SendMessage(handle, WM_COMMAND, newCode, IntPtr.Zero);
            }
            
        }

//---------------------------------------- * GetCodes Method * ---------------------------------------

        public static string[] GetCodes()
        {
            // The array holds pairs in order, code then label, so its length is always even; a
            // code's label is the element after it. The trailing comma adds no empty entry.
            string[] codes = {
                                     "40044", "(Winamp) Previous track button", 
                                     "40048", "(Winamp) Next track button", 
                                     "40045", "(Winamp) Play button", 
                                     "40046", "(Winamp) Pause/Unpause button",
                                     "40047", "(Winamp) Stop button", 
                                     "40148", "(Winamp) Fast-forward 5 seconds", 
                                     "40144", "(Winamp) Fast-rewind 5 seconds",
                                     "40001", "(Winamp) Close",
                                     "40058", "(Winamp) Raise volume by 1%",
                                     "40059", "(Winamp) Lower volume by 1%",

                               };

            return codes;

        }
     }
}
