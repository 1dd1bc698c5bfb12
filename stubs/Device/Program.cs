// The start, playing the phone: boots the app assembly on the Android stand-in (its
// [Application] class, then the MainLauncher activity), prints the screen, then reads commands
// one a line from stdin and prints the screen after each. An error prints one line and the loop
// goes on; `quit` or the end of input exits.
using System;
using System.Reflection;
using System.Text;

namespace CyreNia.Device
{
    static class Program
    {
        static int Main()
        {
            Console.OutputEncoding = Encoding.UTF8;
            Android.Device.Device device;
            try
            {
                device = Android.Device.Device.Boot(Assembly.Load("CyreNia"));
                Console.Write(device.Screen());
            }
            catch (Exception ex)
            {
                Console.WriteLine("error: " + ex.Message);
                return 1;
            }
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                if (Console.IsInputRedirected)
                    Console.WriteLine("> " + line);
                if (line.Equals("quit", StringComparison.OrdinalIgnoreCase))
                    break;
                try
                {
                    Console.Write(device.Run(line));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("error: " + ex.Message);
                }
            }
            device.Shutdown();
            return 0;
        }
    }
}
