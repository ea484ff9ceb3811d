// Stands in for the person holding the phone: reads commands from stdin and prints the screen after each.
using System;
using System.IO;

namespace Device
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The app's own console lines go to stderr, so stdout holds only the screens.
            TextWriter screen = Console.Out;
            Console.SetOut(Console.Error);
            screen.WriteLine(Phone.Start(args));
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                if (line.Trim() != "")
                    screen.WriteLine(Phone.Do(line));
        }
    }
}
