/*
 * Runs the library end to end on made-up data. Message lays out binary detection messages, and
 * LicensePlateLogXmlHandler decodes them into reads, with NameLookup naming the farm and cameras.
 * The reads go into a plate log, whose detail rows are printed. The first read then drives
 * PrintingView, and the log's reads go to XML and back. Plate numbers and regions are written out
 * as CSV, and a search over the first hour is turned into XML. One handler and one lookup serve
 * every decode and parse call, and all output goes to the console.
 */
namespace Lpr.Core.Example
{
    using System;
    using System.Buffers.Binary;
    using System.Collections.Generic;
    using System.Text;
    using Lpr.Core.Controller;
    using Lpr.Core.Model;
    using Seer.BaseLibCS.Interfaces;
    using SeerInterfaces;

    /// <summary>
    /// Does a viewer program's part: decodes detection messages, logs the reads, shows them and
    /// writes them out as XML and CSV.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            LicensePlateLogXmlHandler handler = new LicensePlateLogXmlHandler();
            NameLookup lookup = new NameLookup();
            DateTime startTime = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);
            // startTime is UTC, so its offset is zero and this gives milliseconds since the Unix
            // epoch, the unit that Message writes at offsets 24 and 32.
            long start = new DateTimeOffset(startTime).ToUnixTimeMilliseconds();

            // The first argument is the farm ID. The first read lasts 2000 ms on camera 1; the
            // second starts 60000 ms later and lasts 1000 ms on camera 2.
            ILicensePlateInstance first = handler.HandleLicensePlateDetected(1, Message("ABC123", 600000, 1, start, start + 2000), lookup);
            ILicensePlateInstance second = handler.HandleLicensePlateDetected(1, Message("XYZ9", 1100000, 2, start + 60000, start + 61000), lookup);
            first.Plate.AddMetaData(LicensePlateMetaDataFactory.GenerateLicensePlateMetaData("red car", (int)MetaDataClassification.Description, 1));

            ILicensePlateLog log = LicensePlateLogFactory.GenerateLicensePlateLog();
            log.AddOrUpdateLicensePlateInstance(first);
            // This read has the same plate, farm, camera and start as the first read. As LogTests
            // expects, the log keeps one read and only moves its end to 7000 ms after the start,
            // which gives a 7-second duration.
            log.AddOrUpdateLicensePlateInstance(handler.HandleLicensePlateDetected(1, Message("ABC123", 600000, 1, start, start + 7000), lookup));
            log.AddLicensePlateInstance(second);

            // Details come out in the reverse of the order they were added, so XYZ9 prints before
            // ABC123.
            foreach (ILicensePlateInstanceDetail detail in log.LicensePlateDetailInstances)
            {
                Console.WriteLine("{0} | {1} | {2} | {3} {4} | {5} | {6}", detail.Plate, detail.PlateType, detail.CameraName, detail.Date, detail.Time, detail.Duration, detail.Description);
            }

            // PrintingView receives farm 1, camera 1 and the read's start time.
            new LicensePlateInstanceDetail(first).NavigateToThisInstance(new PrintingView());

            string xml = handler.GenerateLicensePlateLogXml(log.LicensePlateInstances);
            // The parse takes the farm ID from its argument and the camera names from the lookup;
            // both logged reads should come back.
            Console.WriteLine("Reads back from the log XML: {0}", handler.ParseLicensePlateLogXml(xml, 1, lookup).Count);

            CsvImportExporter csv = new CsvImportExporter();
            // The grid has one row per logged read and two columns, plate number and region, with
            // no header row.
            csv.Init(log.LicensePlateInstances.Count, 2);
            for (int row = 0; row < log.LicensePlateInstances.Count; row++)
            {
                csv.SetValue(log.LicensePlateInstances[row].Plate.PlateNumber, row, 0);
                csv.SetValue(log.LicensePlateInstances[row].Region, row, 1);
            }

            Console.Write(csv.ExportToString());

            LicensePlateSearchArgs search = new LicensePlateSearchArgs(startTime, startTime.AddHours(1));
            search.AddPlateNumber("ABC123");
            search.AddCamera(1, 1);
            Console.WriteLine(new LicensePlateSearchXmlHandler().GenerateLicensePlateSearchXml(search));
        }

        /// <summary>
        /// Lays out a detection message: the 40-byte little-endian header, then the UTF-16 plate text.
        /// </summary>
        private static byte[] Message(string plate, int plateType, int cameraId, long startMs, long endMs)
        {
            // The message is 40 header bytes plus two bytes per UTF-16 character, so "ABC123"
            // takes 52 bytes.
            byte[] data = new byte[40 + (plate.Length * 2)];
            // The header fields, in order, are confidence, plate type, fore colour, back colour,
            // camera ID and text length in characters.
            int[] header = { 90, plateType, 0x000000, 0xFFFFFF, cameraId, plate.Length };
            for (int i = 0; i < header.Length; i++)
            {
                // Each Int32 takes four bytes, at offsets 0 through 20, which leaves 24 to 39 for
                // the two Int64 timestamps.
                BinaryPrimitives.WriteInt32LittleEndian(data.AsSpan(i * 4), header[i]);
            }

            BinaryPrimitives.WriteInt64LittleEndian(data.AsSpan(24), startMs);
            BinaryPrimitives.WriteInt64LittleEndian(data.AsSpan(32), endMs);
            Encoding.Unicode.GetBytes(plate).CopyTo(data, 40);
            return data;
        }

        /// <summary>
        /// The example's own farm and camera names.
        /// </summary>
        private class NameLookup : IIDLookup
        {
            private readonly Dictionary<int, string> _cameras = new Dictionary<int, string> { { 1, "North gate" }, { 2, "South gate" } };

            public string GetFarmName(uint farmId)
            {
                return "Depot";
            }

            public string GetCameraName(uint farmId, int cameraId)
            {
                string name;
                // Any other camera ID gives null; LogXmlTests shows that a detection message for
                // such a camera decodes to null.
                return this._cameras.TryGetValue(cameraId, out name) ? name : null;
            }
        }

        /// <summary>
        /// A camera view that prints where it is sent.
        /// </summary>
        private class PrintingView : ICameraView
        {
            public void SwitchToCameraHistorical(string farmName, string cameraName, uint farmId, uint cameraId, DateTime time, bool paused)
            {
                // Only the IDs and the time are printed; the names and the paused flag go unused.
                Console.WriteLine("View sent to farm {0}, camera {1}, at {2:u}", farmId, cameraId, time);
            }
        }
    }
}
