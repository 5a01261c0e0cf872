/*
 * Round-trips search criteria through LicensePlateSearchXmlHandler. Each Add call sets a value
 * together with its Use flag, and after generating and parsing, the added criteria must come back
 * with their flags true and the rest false. Start and end times must match to the tick. The class
 * also covers null args, XML without the search element, and a farm id above the int range.
 */
namespace Lpr.Core.Tests
{
    using System;
    using Lpr.Core.Controller;
    using Lpr.Core.Model;
    using Xunit;

    /// <summary>
    /// J6 Search criteria.
    /// </summary>
    public class SearchTests
    {
        /// <summary>
        /// One handler field serves every test, and xUnit creates a new class instance for each
        /// test.
        /// </summary>
        private readonly LicensePlateSearchXmlHandler handler = new LicensePlateSearchXmlHandler();

        [Fact]
        public void TheAddedCriteriaComeBack()
        {
            LicensePlateSearchArgs args = new LicensePlateSearchArgs(Make.Start, Make.Start.AddHours(1));
            args.AddPlateNumber("ABC123");
            // This adds camera 4 on farm 7, and the farm is read back as an unsigned value, hence
            // 7u.
            args.AddCamera(4, 7);

            ILicensePlateSearchArgs back = this.handler.ParseLicensePlateSearchXml(this.handler.GenerateLicensePlateSearchXml(args));

            // Comparing Ticks checks that the time survives the XML to the tick, not only to the
            // second.
            Assert.Equal(Make.Start.Ticks, back.StartTime.Ticks);
            Assert.Equal(Make.Start.AddHours(1).Ticks, back.EndTime.Ticks);
            Assert.True(back.UsePlateNumber);
            Assert.Equal("ABC123", back.PlateNumber);
            Assert.True(back.UseCamera);
            Assert.Equal(4, back.Camera);
            Assert.Equal(7u, back.Farm);
            Assert.False(back.UsePlateType);
            Assert.False(back.UseDescription);
        }

        [Fact]
        public void OnlyTheAddedCriteriaComeBack()
        {
            // Start equals end here, so parsing must not depend on a non-empty time range.
            LicensePlateSearchArgs args = new LicensePlateSearchArgs(Make.Start, Make.Start);
            args.AddPlateType(600000);
            args.AddDescription("red car");

            ILicensePlateSearchArgs back = this.handler.ParseLicensePlateSearchXml(this.handler.GenerateLicensePlateSearchXml(args));

            Assert.Equal(600000, back.PlateType);
            Assert.Equal("red car", back.Description);
            Assert.False(back.UsePlateNumber);
            Assert.False(back.UseCamera);
        }

        [Fact]
        public void NullArgsThrow()
        {
            ArgumentException ex = Assert.Throws<ArgumentException>(() => this.handler.GenerateLicensePlateSearchXml(null));

            // Only the start of the message is compared, so text the exception adds after the
            // resource message does not fail the test.
            Assert.StartsWith(Make.Message("argsParamError"), ex.Message);
        }

        [Fact]
        public void XmlWithoutASearchElementGivesNull()
        {
            // The root element is not the search element, so the parser must return null instead
            // of throwing.
            Assert.Null(this.handler.ParseLicensePlateSearchXml("<Other starttime=\"0\" />"));
        }

        [Fact]
        public void ACameraComesBackWithAFarmIdAboveIntMaxValue()
        {
            LicensePlateSearchArgs args = new LicensePlateSearchArgs(Make.Start, Make.Start);
            // uint.MaxValue does not fit in an int, so the farm must be written and read as
            // unsigned to come back intact.
            args.AddCamera(4, uint.MaxValue);

            ILicensePlateSearchArgs back = this.handler.ParseLicensePlateSearchXml(this.handler.GenerateLicensePlateSearchXml(args));

            Assert.True(back.UseCamera);
            Assert.Equal(uint.MaxValue, back.Farm);
        }
    }
}
