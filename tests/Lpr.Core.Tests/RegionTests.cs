/*
 * Checks the region list built by LicensePlateTypeHelper and the lookup from region text to plate
 * type. The list starts with two fixed entries, ids 0 and 1, followed by region names in
 * current-culture order. The lookup ignores case and gives 0 for empty or unmatched text.
 */
namespace Lpr.Core.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lpr.Core.Model;
    using Seer.Internationalization;
    using Xunit;

    /// <summary>
    /// J11 Regions.
    /// </summary>
    public class RegionTests
    {
        [Fact]
        public void TheListStartsWithAllAndUnknownThenTheSortedRegions()
        {
            List<LicensePlateTypeItem> items = LicensePlateTypeHelper.GetCountryItemList(true).Cast<LicensePlateTypeItem>().ToList();

            // The first two entries are identified by id and not by name, so only ids 0 and 1 are
            // checked here.
            Assert.Equal(0, items[0].Id);
            Assert.Equal(1, items[1].Id);
            List<string> regions = items.Skip(2).Select(item => item.Name).ToList();
            Assert.Equal(regions.OrderBy(name => name, StringComparer.CurrentCulture), regions);
            // There must be 226 distinct names after the two leading entries, so adding or
            // removing a region changes this expected count.
            Assert.Equal(226, regions.Distinct().Count());
        }

        [Fact]
        public void ARegionNameInAnyCaseGivesItsPlateType()
        {
            // The entry with id 6 is picked from the list, and its name in either case should map
            // to 600000.
            LicensePlateTypeItem ohio = LicensePlateTypeHelper.GetCountryItemList(false).Cast<LicensePlateTypeItem>().Single(item => item.Id == 6);

            Assert.Equal(600000, LicensePlateTypeHelper.StringToPlateType(ohio.Name.ToUpperInvariant()));
            Assert.Equal(600000, LicensePlateTypeHelper.StringToPlateType(ohio.Name.ToLowerInvariant()));
            // The name comes from Translator, so the lookup matches the translated text and not a
            // fixed literal.
            Assert.Equal(13800000, LicensePlateTypeHelper.StringToPlateType(Translator.GetString(ResourceID.T_LPR_REGION_THAILAND)));
        }

        [Fact]
        public void EmptyOrUnknownTextGivesZero()
        {
            Assert.Equal(0, LicensePlateTypeHelper.StringToPlateType(string.Empty));
            // Text that matches no region gives 0 instead of throwing.
            Assert.Equal(0, LicensePlateTypeHelper.StringToPlateType("Atlantis"));
        }
    }
}
