// A plain stand-in for the motion card (a device that is not rebuilt), for running SmcTool and
// the tests on this machine. Usage: SmcCardStub.exe [port], default 5000.
using System;
using System.Threading;

namespace SmcCardStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 5000;
            new CardServer(port).Start();
            Console.WriteLine("SmcCardStub listening on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
