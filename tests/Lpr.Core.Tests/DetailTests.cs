/*
 * Checks LicensePlateInstanceDetail on reads built by Make.Read. It covers the display strings
 * derived from the read, the singular form for short durations, the null check on construction,
 * and sending a camera view to the read.
 */
namespace Lpr.Core.Tests
{
    using System;
    using Lpr.Core.Model;
    using Xunit;

    /// <summary>
    /// J8 Details for display and J9 Go to a read in a camera view.
    /// </summary>
    public class DetailTests
    {
        [Fact]
        public void ADetailShowsTheRead()
        {
            ILicensePlateInstance read = Make.Read("ABC123", 0, cameraId: 4, farmId: 7);
            read.Plate.AddMetaData(LicensePlateMetaDataFactory.GenerateLicensePlateMetaData("red car", (int)MetaDataClassification.Description, 1));
            read.Plate.AddMetaData(LicensePlateMetaDataFactory.GenerateLicensePlateMetaData("dent", (int)MetaDataClassification.DetailedDescription, 1));

            LicensePlateInstanceDetail detail = new LicensePlateInstanceDetail(read);

            Assert.Equal("ABC123", detail.Plate);
            Assert.Equal(read.Region, detail.PlateType);
            // The PlateType string converts back to 600000, the type that Make.Read uses.
            Assert.Equal(600000, LicensePlateTypeHelper.StringToPlateType(detail.PlateType));
            Assert.Equal("Farm 7", detail.FarmName);
            Assert.Equal("Gate 4", detail.CameraName);
            // Date and Time are the start shown in local time as short strings, so they follow the
            // machine's zone and culture. The expected values are built the same way.
            Assert.Equal(Make.Start.ToLocalTime().ToShortDateString(), detail.Date);
            Assert.Equal(Make.Start.ToLocalTime().ToShortTimeString(), detail.Time);
            // Make.Read's default duration of 5 seconds gives "5 seconds".
            Assert.Equal("5 seconds", detail.Duration);
            Assert.Equal(80, detail.Confidence);
            Assert.Equal("red car", detail.Description);
            Assert.Equal("dent", detail.DetailedDescription);
        }

        [Fact]
        public void ASecondOrLessIsOneSecond()
        {
            Assert.Equal("1 second", new LicensePlateInstanceDetail(Make.Read("ABC123", 0, duration: 1)).Duration);
            // Both 1 and 0 seconds give the singular form.
            Assert.Equal("1 second", new LicensePlateInstanceDetail(Make.Read("ABC123", 0, duration: 0)).Duration);
        }

        [Fact]
        public void ANullReadThrows()
        {
            ArgumentException ex = Assert.Throws<ArgumentException>(() => new LicensePlateInstanceDetail(null));

            Assert.StartsWith(Make.Message("plateInstanceParamError"), ex.Message);
        }

        [Fact]
        public void TheViewIsSentToTheRead()
        {
            View view = new View();

            new LicensePlateInstanceDetail(Make.Read("ABC123", 0, cameraId: 4, farmId: 7)).NavigateToThisInstance(view);

            // The view is called exactly once, with farm 7, camera 4 and the read's start ticks.
            Assert.Equal("7/4@" + Make.Start.Ticks, Assert.Single(view.Calls));
        }

        [Fact]
        public void ANullViewDoesNothing()
        {
            // The test passes as long as no exception is thrown.
            new LicensePlateInstanceDetail(Make.Read("ABC123", 0)).NavigateToThisInstance(null);
        }
    }
}
