// Stand-in for the collector's device library (DeviceApi.CDeviceApi): there is no vibrator
// here, so each call is only written to the console.
using System;

namespace DeviceApi
{
    public class CDeviceApi
    {
        public void aVibratorOn(int ligado)
        {
            Console.WriteLine("CDeviceApi: vibrador " + (ligado == 0 ? "desligado" : "ligado"));
        }
    }
}
