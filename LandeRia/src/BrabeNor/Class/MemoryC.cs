using System;
using System.Diagnostics;

namespace BrabeNor.Class
{
    public class MemoryC
    {
        public static void clear()
        {

            GC.Collect();
            GC.WaitForPendingFinalizers();
            Process procMain = Process.GetCurrentProcess();
            try
            {
                try
                {

                    procMain.MinWorkingSet = procMain.MaxWorkingSet + 1;
                }
                catch (Exception ex)
                {

                    procMain.MinWorkingSet = (IntPtr)300000;
                }
            }
            catch (Exception er)
            {
                // Where the working set cannot be set (Mono on Linux), the trim is skipped.

            }
        }


    }
}
