/*
 * Tests the plate log that LicensePlateLogFactory returns. Reads keep their adding order, while
 * the detail list holds them in reverse. Repeats of a read are dropped, and AddOrUpdate merges a
 * repeat into the logged read. Reset empties both lists, and null arguments throw. xUnit makes a
 * new instance of the class for each test, so the log field starts empty every time.
 */
namespace Lpr.Core.Tests
{
    using System;
    using System.Collections.Generic;
    using Lpr.Core.Model;
    using Xunit;

    /// <summary>
    /// J7 Plate log.
    /// </summary>
    public class LogTests
    {
        private readonly ILicensePlateLog log = LicensePlateLogFactory.GenerateLicensePlateLog();

        [Fact]
        public void ReadsAndTheirDetailsAreLogged()
        {
            this.log.AddLicensePlateInstance(Make.Read("ABC123", 0));
            this.log.AddLicensePlateInstances(new List<ILicensePlateInstance> { Make.Read("XYZ9", 10), Make.Read("QRS5", 20) });

            Assert.Equal(new[] { "ABC123", "XYZ9", "QRS5" }, new[] { this.log.LicensePlateInstances[0].Plate.PlateNumber, this.log.LicensePlateInstances[1].Plate.PlateNumber, this.log.LicensePlateInstances[2].Plate.PlateNumber });
            // The detail list is the reverse of the read list, so the newest read comes first.
            Assert.Equal(new[] { "QRS5", "XYZ9", "ABC123" }, new[] { this.log.LicensePlateDetailInstances[0].Plate, this.log.LicensePlateDetailInstances[1].Plate, this.log.LicensePlateDetailInstances[2].Plate });
        }

        [Fact]
        public void TheSameReadIsNotAddedTwice()
        {
            this.log.AddLicensePlateInstance(Make.Read("ABC123", 0));
            this.log.AddLicensePlateInstance(Make.Read("ABC123", 0));
            // A read counts as the same when plate, start, camera and farm all match. Only the
            // camera-3 read here and the farm-2 read below differ, so the five calls leave three
            // reads.
            this.log.AddLicensePlateInstances(new List<ILicensePlateInstance> { Make.Read("ABC123", 0), Make.Read("ABC123", 0, cameraId: 3) });
            this.log.AddOrUpdateLicensePlateInstance(Make.Read("ABC123", 0, farmId: 2));

            Assert.Equal(3, this.log.LicensePlateInstances.Count);
            Assert.Equal(3, this.log.LicensePlateDetailInstances.Count);
        }

        [Fact]
        public void AddOrUpdateOfTheSameReadOnlyMovesTheEndTime()
        {
            this.log.AddOrUpdateLicensePlateInstance(Make.Read("ABC123", 0));
            ILicensePlateInstance update = Make.Read("ABC123", 0, duration: 30);
            // The update carries confidence 10, yet the logged read keeps 80; only the end time is
            // taken, which stretches the duration to 30 seconds.
            update.Confidence = 10;
            this.log.AddOrUpdateLicensePlateInstance(update);

            ILicensePlateInstance read = Assert.Single(this.log.LicensePlateInstances);
            Assert.Equal(update.EndTimestamp, read.EndTimestamp);
            Assert.Equal(80, read.Confidence);
            Assert.Equal("30 seconds", Assert.Single(this.log.LicensePlateDetailInstances).Duration);
        }

        [Fact]
        public void ResetEmptiesBothLists()
        {
            this.log.AddLicensePlateInstance(Make.Read("ABC123", 0));

            this.log.Reset();

            Assert.Empty(this.log.LicensePlateInstances);
            Assert.Empty(this.log.LicensePlateDetailInstances);
        }

        [Fact]
        public void ANullArgumentThrows()
        {
            // All three add methods reject null with an ArgumentException.
            Assert.Throws<ArgumentException>(() => this.log.AddLicensePlateInstance(null));
            Assert.Throws<ArgumentException>(() => this.log.AddLicensePlateInstances(null));
            Assert.Throws<ArgumentException>(() => this.log.AddOrUpdateLicensePlateInstance(null));
        }
    }
}
