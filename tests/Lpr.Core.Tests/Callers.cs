namespace Lpr.Core.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Resources;
    using Lpr.Core.Controller;
    using Lpr.Core.Model;
    using Seer.BaseLibCS.Interfaces;
    using SeerInterfaces;

    /// <summary>
    /// The farm and camera names that a caller of the library knows.
    /// </summary>
    internal class Lookup : IIDLookup
    {
        public string GetFarmName(uint farmId)
        {
            return "Farm " + farmId;
        }

        public string GetCameraName(uint farmId, int cameraId)
        {
            // Camera 9 is one that the caller no longer knows.
            return cameraId == 9 ? null : "Gate " + cameraId;
        }
    }

    /// <summary>
    /// A caller's camera view that remembers where it was sent.
    /// </summary>
    internal class View : ICameraView
    {
        public List<string> Calls = new List<string>();

        public void SwitchToCameraHistorical(string farmName, string cameraName, uint farmId, uint cameraId, DateTime time, bool paused)
        {
            this.Calls.Add(farmId + "/" + cameraId + "@" + time.Ticks);
        }
    }

    /// <summary>
    /// Reads and messages that several tests share.
    /// </summary>
    internal static class Make
    {
        public static readonly DateTime Start = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);

        public static ILicensePlateInstance Read(string number, int seconds, int cameraId = 2, uint farmId = 1, int duration = 5)
        {
            return LicensePlateInstanceFactory.GenerateLicensePlateInstance(number, 600000, 0, 0xFFFFFF, Start.AddSeconds(seconds), Start.AddSeconds(seconds + duration), 80, farmId, "Farm " + farmId, cameraId, "Gate " + cameraId, string.Empty);
        }

        public static string Message(string name)
        {
            return new ResourceManager("Lpr.Core.Resources", typeof(CsvImportExporter).Assembly).GetString(name);
        }
    }
}
