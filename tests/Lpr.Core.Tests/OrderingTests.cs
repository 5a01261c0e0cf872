/*
 * Pins down the comparison and equality rules of plates, reads and list items, which sorting and
 * hashing of these types depend on. Plates order by type before number, and reads order by start,
 * farm, camera, number and then type. List items sort and display by name, and equal plates
 * collapse into one entry of a HashSet.
 */
namespace Lpr.Core.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using Lpr.Core.Model;
    using Xunit;

    /// <summary>
    /// J12 Ordering and equality.
    /// </summary>
    public class OrderingTests
    {
        [Fact]
        public void PlatesSortByTypeThenNumber()
        {
            List<ILicensePlate> plates = new List<ILicensePlate>
            {
                LicensePlateFactory.GenerateLicensePlate("AAA", 200000, 0, 0),
                LicensePlateFactory.GenerateLicensePlate("BBB", 100000, 0, 0),
                LicensePlateFactory.GenerateLicensePlate("AAA", 100000, 0, 0),
            };

            plates.Sort();

            // Type is compared first, so both 100000 plates come before the 200000 one, and within
            // type 100000 "AAA" comes before "BBB".
            Assert.Equal(new[] { "AAA/100000", "BBB/100000", "AAA/200000" }, plates.Select(plate => plate.PlateNumber + "/" + plate.PlateType));
        }

        [Fact]
        public void ReadsSortByStartFarmCameraNumberAndType()
        {
            ILicensePlateInstance byType = Make.Read("AAA", 0);
            // This read differs from the last Make.Read("AAA", 0) only in plate type, so it tests
            // the final sort key; it changes the plate after creation.
            byType.Plate.PlateType = 700000;
            List<ILicensePlateInstance> reads = new List<ILicensePlateInstance>
            {
                Make.Read("AAA", 1), Make.Read("AAA", 0, farmId: 2), Make.Read("AAA", 0, cameraId: 3), Make.Read("BBB", 0), byType, Make.Read("AAA", 0),
            };
            // The expected order is the list reversed, with the baseline read first. Each other
            // read differs from the baseline in one key, so their relative places show that start
            // outranks farm, farm outranks camera, camera outranks number and number outranks
            // type.
            List<ILicensePlateInstance> expected = new List<ILicensePlateInstance> { reads[5], reads[4], reads[3], reads[2], reads[1], reads[0] };

            reads.Sort();

            Assert.Equal(expected, reads);
        }

        [Fact]
        public void ReadsAreEqualOnTheirFiveKeys()
        {
            ILicensePlateInstance other = Make.Read("ABC123", 0, duration: 40);
            // Confidence, alternate plates and duration differ from the other read, yet Equals
            // must still hold, because none of them is among the compared keys.
            other.Confidence = 10;
            other.AlternatePlates = "ABC128";

            Assert.True(Make.Read("ABC123", 0).Equals(other));
            // Camera id is one of the keys, so changing only the camera breaks equality.
            Assert.False(Make.Read("ABC123", 0).Equals(Make.Read("ABC123", 0, cameraId: 3)));
        }

        [Fact]
        public void ListItemsShowAndSortByTheirName()
        {
            List<LicensePlateTypeItem> types = new List<LicensePlateTypeItem> { new LicensePlateTypeItem("Texas", 1), new LicensePlateTypeItem("Ohio", 2) };
            List<LicensePlateListItem> items = new List<LicensePlateListItem> { new LicensePlateListItem("Watch", 1), new LicensePlateListItem("Stolen", 2) };

            types.Sort();
            items.Sort();

            // ToString gives the name and Sort orders by name, not by id, so Ohio (id 2) comes
            // before Texas (id 1).
            Assert.Equal(new[] { "Ohio", "Texas" }, types.Select(item => item.ToString()));
            Assert.Equal(new[] { "Stolen", "Watch" }, items.Select(item => item.ToString()));
        }

        [Fact]
        public void EqualPlatesAreOneKeyInAHashedCollection()
        {
            HashSet<ILicensePlate> plates = new HashSet<ILicensePlate>
            {
                LicensePlateFactory.GenerateLicensePlate("ABC123", 600000, 0, 0),
                LicensePlateFactory.GenerateLicensePlate("ABC123", 600000, 0xFF, 0),
                LicensePlateFactory.GenerateLicensePlate(null, 0, 0, 0),
            };

            Assert.Equal(2, plates.Count);
        }
    }
}
