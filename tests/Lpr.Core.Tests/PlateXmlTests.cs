/*
 * Round-trips plates through LicensePlateXmlHandler: XML generated from a list must parse back to
 * the same number, type, both colours and each tag's text, classification and order. The second
 * test feeds hand-written XML to show the parser's defaults and how it treats a misplaced tag.
 */
namespace Lpr.Core.Tests
{
    using System.Collections.Generic;
    using Lpr.Core.Controller;
    using Lpr.Core.Model;
    using Xunit;

    /// <summary>
    /// J3 Plate list XML.
    /// </summary>
    public class PlateXmlTests
    {
        [Fact]
        public void PlatesComeBackWithTheirTags()
        {
            ILicensePlate plate = LicensePlateFactory.GenerateLicensePlate("ABC123", 600000, 0x112233, 0x445566);
            plate.AddMetaData(LicensePlateMetaDataFactory.GenerateLicensePlateMetaData("stolen", (int)MetaDataClassification.Description, 3));
            LicensePlateXmlHandler handler = new LicensePlateXmlHandler();

            // The generated output goes straight into the parser, so both methods must agree on
            // element and attribute names.
            IList<ILicensePlate> plates = handler.ParseLicensePlateXml(handler.GenerateLicensePlateXml(new List<ILicensePlate> { plate }));

            ILicensePlate back = Assert.Single(plates);
            Assert.Equal("ABC123", back.PlateNumber);
            Assert.Equal(600000, back.PlateType);
            Assert.Equal(0x112233, back.ForeColor);
            Assert.Equal(0x445566, back.BackColor);
            ILicensePlateMetaData tag = Assert.Single(back.MetaData);
            Assert.Equal("stolen", tag.Tag);
            Assert.Equal(MetaDataClassification.Description, tag.DataClassification);
            Assert.Equal(3, tag.Order);
        }

        [Fact]
        public void APlateWithoutBackColourIsWhiteAndATagBeforeAnyPlateIsDropped()
        {
            // The Tag comes before any Plate element, so there is no plate to attach it to, and
            // the Plate has no back colour attribute.
            string xml = "<PlateData><Tag priority=\"1\" order=\"0\">lost</Tag><Plate number=\"XYZ9\" type=\"100000\" /></PlateData>";

            ILicensePlate plate = Assert.Single(new LicensePlateXmlHandler().ParseLicensePlateXml(xml));

            // A missing back colour must come back as 0xFFFFFF.
            Assert.Equal(0xFFFFFF, plate.BackColor);
            Assert.Empty(plate.MetaData);
        }
    }
}
