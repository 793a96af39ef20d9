// Stand-in for Microsoft.Phone.Tasks and Microsoft.Phone.Info: each task prints what the phone would
// open, and DeviceStatus reports the stand-in device's identity.
using System;

namespace Microsoft.Phone.Tasks
{
    public class WebBrowserTask
    {
        public Uri Uri { get; set; }

        public void Show()
        {
            Console.WriteLine("Web browser: " + Uri.OriginalString);
        }
    }

    public class PhoneCallTask
    {
        public string PhoneNumber { get; set; }

        public void Show()
        {
            Console.WriteLine("Phone call: " + PhoneNumber);
        }
    }

    public class EmailComposeTask
    {
        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public void Show()
        {
            Console.WriteLine("Email to: " + To);
            Console.WriteLine("Subject: " + Subject);
            Console.WriteLine("Body: " + Body);
        }
    }
}

namespace Microsoft.Phone.Info
{
    public static class DeviceStatus
    {
        /// <summary>
        /// These values are fixed in this stub; on the phone, DeviceStatus reports the device that
        /// the app runs on.
        /// </summary>
        public static string DeviceManufacturer
        {
            get { return "NOKIA"; }
        }

        public static string DeviceName
        {
            get { return "RM-914_eu_euro1_342"; }
        }

        public static string DeviceFirmwareVersion
        {
            get { return "3051.50009.1451.1000"; }
        }

        public static string DeviceHardwareVersion
        {
            get { return "1.2.0.0"; }
        }
    }
}
