using System;

namespace exiter
{
    class Program
    {
        static void Main(string[] args)
        {
            // Each process has a try of its own, so an exception from one process, such as one
            // that has exited since it was listed, skips only that process.
            try{
                foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcessesByName("firefox"))
                    {
                        try{
                            System.Diagnostics.Process processById = System.Diagnostics.Process.GetProcessById(process.Id);
                            // CloseMainWindow only posts a close request; it returns false for
                            // processes without a main window.
                            processById.CloseMainWindow();
                        }catch(Exception ex){
                            Console.WriteLine(ex);
                        }
                    }
                    foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcessesByName("node"))
                    {
                        try{
                            System.Diagnostics.Process processById = System.Diagnostics.Process.GetProcessById(process.Id);
                            // The node server is a console process without a main window, so it is
                            // killed where no close request could be posted.
                            if (!processById.CloseMainWindow())
                                processById.Kill();
                        }catch(Exception ex){
                            Console.WriteLine(ex);
                        }
                    }
            }catch(Exception ex){
                Console.WriteLine(ex);
            }
        }
    }
}
