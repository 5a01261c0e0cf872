/*
 * Checks how metadata tags on a plate are read back through the interpreter, and how the metadata
 * factory maps a numeric classification. The tags are added out of order, and the tags of each
 * description kind are expected back joined by ", " in ascending Order, while the modified plate
 * number resolves to a single value.
 */
namespace Lpr.Core.Tests
{
    using Lpr.Core.Controller;
    using Lpr.Core.Model;
    using Xunit;

    /// <summary>
    /// J10 Plate metadata.
    /// </summary>
    public class MetaDataTests
    {
        [Fact]
        public void TagsAreJoinedInOrder()
        {
            ILicensePlate plate = LicensePlateFactory.GenerateLicensePlate("ABC123", 600000, 0, 0xFFFFFF);
            // The tag with order 2 goes in before the one with order 1, so the expected "first,
            // second" shows that the tags are sorted by Order and not by when they were added.
            plate.AddMetaData(LicensePlateMetaDataFactory.GenerateLicensePlateMetaData("second", (int)MetaDataClassification.Description, 2));
            plate.AddMetaData(LicensePlateMetaDataFactory.GenerateLicensePlateMetaData("first", (int)MetaDataClassification.Description, 1));
            plate.AddMetaData(LicensePlateMetaDataFactory.GenerateLicensePlateMetaData("late", (int)MetaDataClassification.DetailedDescription, 9));
            plate.AddMetaData(LicensePlateMetaDataFactory.GenerateLicensePlateMetaData("early", (int)MetaDataClassification.DetailedDescription, 0));
            // There are two ModifiedPlateNumber tags, with orders 5 and 1, and the assertion
            // expects "ABC129", the one with order 1, so the lowest order wins and the values are
            // not joined.
            plate.AddMetaData(LicensePlateMetaDataFactory.GenerateLicensePlateMetaData("ABC128", (int)MetaDataClassification.ModifiedPlateNumber, 5));
            plate.AddMetaData(LicensePlateMetaDataFactory.GenerateLicensePlateMetaData("ABC129", (int)MetaDataClassification.ModifiedPlateNumber, 1));

            LicensePlateMetaDataInterpreter interpreter = new LicensePlateMetaDataInterpreter(plate);

            Assert.Equal("first, second", interpreter.Description());
            Assert.Equal("early, late", interpreter.DetailedDescription());
            Assert.Equal("ABC129", interpreter.ModifiedPlateNumber());
        }

        [Fact]
        public void APriorityThatIsNoClassificationIsUnknown()
        {
            // The value 99 matches no MetaDataClassification member, and the two-argument overload
            // is expected to give Unknown instead of throwing.
            Assert.Equal(MetaDataClassification.Unknown, LicensePlateMetaDataFactory.GenerateLicensePlateMetaData("x", 99).DataClassification);
        }
    }
}
