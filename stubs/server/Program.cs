// Stand-in for the rental server, following shared/api.md: the entry point of RentalServer.exe.
// Usage: RentalServer.exe [apiPrefix] [updatePrefix]   (defaults http://127.0.0.1:50001/ and http://127.0.0.1:50002/)
using System;
using System.Text;
using System.Threading;

namespace RentalServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            try { Console.OutputEncoding = new UTF8Encoding(false); } catch { }
            string api = args.Length > 0 ? args[0] : StubServer.DefaultApiPrefix;
            string upd = args.Length > 1 ? args[1] : StubServer.DefaultUpdatePrefix;
            var server = new StubServer(api, upd);
            try { server.Start(); }
            catch (Exception e)
            {
                Console.Error.WriteLine("RentalServer: cannot listen on " + api + " / " + upd + ": " + e.Message);
                return 1;
            }
            server.Print("RentalServer (stand-in) listening: API " + server.ApiPrefix + "  update " + server.UpdatePrefix);
            bool terminal = false;
            try { terminal = !Console.IsInputRedirected; } catch { }
            if (terminal)
            {
                server.Print("Press Enter to stop.");
                if (Console.ReadLine() != null) { server.Dispose(); return 0; }
            }
            new ManualResetEvent(false).WaitOne(); // run until killed
            return 0;
        }
    }
}
