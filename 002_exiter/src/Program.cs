using System;

namespace exiter
{
    class Program
    {
        static void Main(string[] args)
        {
            // One try covers both loops, so an exception from any process stops all remaining
            // closes, including every node process.
            try{
                foreach (System.Diagnostics.Process i in System.Diagnostics.Process.GetProcessesByName("firefox"))
                    {
                        System.Diagnostics.Process processById = System.Diagnostics.Process.GetProcessById(i.Id);
                        // CloseMainWindow only posts a close request; it returns false for
                        // processes without a main window.
                        processById.CloseMainWindow();
                    }
                    foreach (System.Diagnostics.Process i in System.Diagnostics.Process.GetProcessesByName("node"))
                    {
                        System.Diagnostics.Process processById = System.Diagnostics.Process.GetProcessById(i.Id);
                        processById.CloseMainWindow();
                    }
            }catch(Exception ex){
                Console.WriteLine(ex);
            }
        }
    }
}
