// Stand-in for the collector's LED library (Util.LED): there is no device here, so a
// vibration is only written to the console.
using System;

namespace Util
{
    public class LED
    {
        public void Vibrate(int tempo)
        {
            Console.WriteLine("LED: vibra " + tempo + " ms");
        }
    }
}
