/*
 * Tests LicensePlateLogXmlHandler both ways. Reads are turned into log XML and parsed back with a
 * farm ID and a lookup, and binary detection messages are decoded into reads. Message lays out the
 * same 40-byte header as the example program. Its textLength argument can make the header disagree
 * with the text that follows, and its cameraId argument can name a camera that Lookup does not
 * know. A bad message decodes to null, while a null argument throws.
 */
namespace Lpr.Core.Tests
{
    using System;
    using System.Buffers.Binary;
    using System.Collections.Generic;
    using System.Text;
    using Lpr.Core.Controller;
    using Lpr.Core.Model;
    using Xunit;

    /// <summary>
    /// J4 Read log XML and J5 Detection message.
    /// </summary>
    public class LogXmlTests
    {
        private readonly LicensePlateLogXmlHandler handler = new LicensePlateLogXmlHandler();

        [Fact]
        public void ReadsComeBackSortedWithTheirValues()
        {
            ILicensePlateInstance later = Make.Read("XYZ9", 60);
            ILicensePlateInstance earlier = Make.Read("ABC123", 0, cameraId: 4);
            earlier.Plate.AddMetaData(LicensePlateMetaDataFactory.GenerateLicensePlateMetaData("red car", (int)MetaDataClassification.Description, 1));

            // The later read goes in first, so the order of the result shows that parsing sorts
            // the reads by start time.
            string xml = this.handler.GenerateLicensePlateLogXml(new List<ILicensePlateInstance> { later, earlier });
            IList<ILicensePlateInstance> reads = this.handler.ParseLicensePlateLogXml(xml, 7, new Lookup());

            Assert.Equal(new[] { "ABC123", "XYZ9" }, new[] { reads[0].Plate.PlateNumber, reads[1].Plate.PlateNumber });
            ILicensePlateInstance read = reads[0];
            Assert.Equal(600000, read.Plate.PlateType);
            Assert.Equal("red car", Assert.Single(read.Plate.MetaData).Tag);
            Assert.Equal(earlier.StartTimestamp.Ticks, read.StartTimestamp.Ticks);
            Assert.Equal(earlier.EndTimestamp.Ticks, read.EndTimestamp.Ticks);
            Assert.Equal(80, read.Confidence);
            Assert.Equal(4, read.CameraId);
            // The farm ID and name come from the parse argument 7, not from the read's own farm 1.
            Assert.Equal(7u, read.FarmId);
            Assert.Equal("Farm 7", read.FarmName);
            Assert.Equal("Gate 4", read.CameraName);
        }

        [Fact]
        public void ACameraWithoutANameIsNamedByItsId()
        {
            string xml = this.handler.GenerateLicensePlateLogXml(new List<ILicensePlateInstance> { Make.Read("ABC123", 0, cameraId: 9) });

            // Lookup gives null for camera 9, so the parse falls back to the ID as text.
            Assert.Equal("9", Assert.Single(this.handler.ParseLicensePlateLogXml(xml, 1, new Lookup())).CameraName);
        }

        [Fact]
        public void NullOrEmptyXmlThrows()
        {
            Assert.Throws<ArgumentException>(() => this.handler.ParseLicensePlateLogXml(null, 1, new Lookup()));
            Assert.Throws<ArgumentException>(() => this.handler.ParseLicensePlateLogXml(string.Empty, 1, new Lookup()));
        }

        /// <summary>
        /// A detection message as the reader sends it: the 40-byte header, then the UTF-16 text.
        /// </summary>
        private static byte[] Message(string text, int cameraId = 2, int? textLength = null)
        {
            byte[] data = new byte[40 + (text.Length * 2)];
            int[] fields = { 90, 600000, 0x112233, 0xFFFFFF, cameraId, textLength ?? text.Length };
            for (int i = 0; i < fields.Length; i++)
            {
                BinaryPrimitives.WriteInt32LittleEndian(data.AsSpan(i * 4), fields[i]);
            }

            BinaryPrimitives.WriteInt64LittleEndian(data.AsSpan(24), 1714979289000L);
            // The end comes 2500 ms after the start, which is why the expected end is 2.5 seconds
            // after the expected start.
            BinaryPrimitives.WriteInt64LittleEndian(data.AsSpan(32), 1714979291500L);
            Encoding.Unicode.GetBytes(text).CopyTo(data, 40);
            return data;
        }

        [Fact]
        public void ADetectionMessageGivesARead()
        {
            ILicensePlateInstance read = this.handler.HandleLicensePlateDetected(3, Message("ABC123"), new Lookup());

            Assert.Equal("ABC123", read.Plate.PlateNumber);
            Assert.Equal(600000, read.Plate.PlateType);
            Assert.Equal(0x112233, read.Plate.ForeColor);
            Assert.Equal(0xFFFFFF, read.Plate.BackColor);
            Assert.Equal(90, read.Confidence);
            Assert.Equal(2, read.CameraId);
            Assert.Equal("Gate 2", read.CameraName);
            Assert.Equal("Farm 3", read.FarmName);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc), read.StartTimestamp);
            // Decoded times come out as UTC.
            Assert.Equal(DateTimeKind.Utc, read.StartTimestamp.Kind);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 11, 500, DateTimeKind.Utc), read.EndTimestamp);
        }

        [Fact]
        public void ABadMessageGivesNull()
        {
            // 39 bytes is one short of the header. A length of 7 asks for 14 bytes of text where
            // only 12 follow, and int.MinValue is negative. Camera 9 has no name in Lookup. Each
            // of these gives null rather than an exception.
            Assert.Null(this.handler.HandleLicensePlateDetected(3, new byte[39], new Lookup()));
            Assert.Null(this.handler.HandleLicensePlateDetected(3, Message("ABC123", textLength: 7), new Lookup()));
            Assert.Null(this.handler.HandleLicensePlateDetected(3, Message("ABC123", textLength: int.MinValue), new Lookup()));
            Assert.Null(this.handler.HandleLicensePlateDetected(3, Message("ABC123", cameraId: 9), new Lookup()));
        }

        [Fact]
        public void NullDataOrLookupThrows()
        {
            // Null data or a null lookup throws, unlike bad message content, which gives null.
            Assert.Throws<ArgumentNullException>(() => this.handler.HandleLicensePlateDetected(3, null, new Lookup()));
            Assert.Throws<ArgumentNullException>(() => this.handler.HandleLicensePlateDetected(3, Message("ABC123"), null));
        }

        [Fact]
        public void AlternatePlatesComeBack()
        {
            ILicensePlateInstance read = Make.Read("ABC123", 0);
            // The alternates are kept as one string through the XML.
            read.AlternatePlates = "ABC128 ABC129";

            string xml = this.handler.GenerateLicensePlateLogXml(new List<ILicensePlateInstance> { read });

            Assert.Equal("ABC128 ABC129", Assert.Single(this.handler.ParseLicensePlateLogXml(xml, 1, new Lookup())).AlternatePlates);
        }
    }
}
