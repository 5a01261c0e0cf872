/*
 * Builds the list of plate region choices and maps region text back to a plate type number. Each
 * choice is a LicensePlateTypeItem that pairs the text Translator.GetString returns for a resource
 * id with a fixed numeric id. GetCountryItemList creates a new list on every call, sorts the
 * region entries, then puts Unknown (id 1) and, when asked, All (id 0) in front. StringToPlateType
 * calls GetCountryItemList(false), looks for the first entry whose text matches its input ignoring
 * case, and multiplies that entry's id by 100000. Nothing is cached or shared between calls, so
 * every lookup rebuilds the whole list and fetches its text again.
 */
using System.Collections;
using System.Collections.Generic;
using Seer.Internationalization;

namespace Lpr.Core.Model {
    
    /// <summary>
    /// A static class with no fields, so both methods work only from the text Translator returns at
    /// the moment they are called. Two calls can therefore give different names for the same ids,
    /// but the ids in the Add calls below never change at run time.
    /// </summary>
    public static class LicensePlateTypeHelper {
        /// <summary>
        /// Returns the matched region id times 100000, or 0 when the input is null, empty or
        /// matches no entry. Example: the entry added with id 0x02 gives 200000, and Unknown (id 1)
        /// gives 100000. The largest id in the list, 0x200b (8203), gives 820,300,000, which is
        /// below int.MaxValue. An id of 21475 or more would no longer fit in an int after the
        /// multiplication.
        /// </summary>
        public static int StringToPlateType(string str) {
            // Null and empty input both return 0 before the list is built, so no translation
            // lookups happen for them. 0 is also what an id of 0 would scale to, so a caller
            // cannot tell empty input from an All entry by the result alone.
            if (string.IsNullOrEmpty(str)) {
                return 0;
            }
            // Passing false leaves the All entry out, so text equal to the All translation finds
            // nothing here and falls through to the final return of 0. The list is built fresh for
            // this one lookup, which costs one Translator.GetString call per entry each time
            // StringToPlateType runs.
            foreach (LicensePlateTypeItem item in GetCountryItemList(false)) {
                // The comparison ignores case and uses the invariant culture, so "OHIO" and "ohio"
                // match the same entry whatever the thread's culture is. Spaces are not trimmed,
                // so a leading or trailing space makes the match fail. The input must equal the
                // translated text, not the resource id name. If two entries have the same text,
                // the one earlier in sorted order wins, because the loop returns on the first
                // match.
                if (string.Compare(item.Name, str, true, System.Globalization.CultureInfo.InvariantCulture) == 0) {
                    // Multiplying by 100000 places the region id above five zero decimal digits in
                    // the returned value. For example, id 0x0c (12) becomes 1200000.
                    return (item.Id * 100000);
                }
            }
            // Reached when no entry's text matches the input. The result is the same 0 that null
            // or empty input produces.
            return 0;
        }

        /// <summary>
        /// Returns a new List&lt;LicensePlateTypeItem&gt; typed as the non-generic ICollection, so
        /// callers enumerate the items as object and must cast them. The order is All first when
        /// includeAll is true, then Unknown, then the region entries in the order Sort leaves them.
        /// The count is one more than the number of region entries when includeAll is false and two
        /// more when it is true.
        /// </summary>
        public static ICollection GetCountryItemList(bool includeAll) {
            // A local list with no caching. Each caller gets its own instance, so changes a caller
            // makes to it do not affect later calls.
            List<LicensePlateTypeItem> items = new List<LicensePlateTypeItem>();
            // Each entry pairs the text for one resource id with a fixed region id.
            // StringToPlateType scales these ids, so changing an existing id changes the plate
            // type number produced for that region's text. No region entry here uses 0 or 1; those
            // two ids go to All and Unknown, which are added after sorting.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_ILLINOIS), 0x02));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_INDIANA), 0x03));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_MICHIGAN), 0x04));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_WISCONSIN), 0x05));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_OHIO), 0x06));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_MAINE), 0x07));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_TENNESSEE), 0x08));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_MINNESOTA), 0x09));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_PENNSYLVANIA), 0x0a));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_CALIFORNIA), 0x0b));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_FLORIDA), 0x0c));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_VIRGINA), 0x0d));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_NEW_YORK), 0x0e));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_TEXAS), 0x0f));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_IOWA), 0x10));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_OKLAHOMA), 0x11));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_COLORADO), 0x12));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_KENTUCKY), 0x13));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_MISSOURI), 0x14));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_NEW_JERSEY), 0x15));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_GEORGIA), 0x16));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_MARYLAND), 0x17));
            // Ids do not have to be contiguous. The run goes from 2 to 0x17, skips 0x18, and
            // continues at 0x19. No entry uses 0x18.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_MASSACHUSETTS), 0x19));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_CONNECTICUT), 0x1a));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_OREGON), 0x1b));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_NEBRASKA), 0x1c));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_WASHINGTON), 0x1d));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_ARIZONA), 0x1e));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_WYOMING), 0x1f));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_KANSAS), 0x20));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_ALABAMA), 0x21));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_ALASKA), 0x22));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_ARKANSAS), 0x23));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_DELAWARE), 0x24));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_DISTRICT_OF_COLUMBIA), 0x25));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_HAWAII), 0x26));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_IDAHO), 0x27));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_LOUISIANA), 0x28));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_MISSISSIPPI), 0x29));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_MONTANA), 0x2a));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_NEVADA), 0x2b));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_NEW_HAMPSHIRE), 0x2c));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_NEW_MEXICO), 0x2d));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_NORTH_DAKOTA), 0x2e));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_RHODE_ISLAND), 0x2f));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_SOUTH_CAROLINA), 0x30));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_SOUTH_DAKOTA), 0x31));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_UTAH), 0x32));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_VERMONT), 0x33));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_US_WEST_VIRGINIA), 0x34));
            // Entries with CANADA resource names use 0x3c to 0x43 (60 to 67). This leaves 0x35 to
            // 0x3b unused between them and the block that ends at 0x34 (52).
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CANADA_ONTARIO), 0x3c));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CANADA_QUEBEC), 0x3d));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CANADA_BRITISH_COLUMBIA), 0x3e));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CANADA_MANATOBA), 0x3f));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CANADA_NOVA_SCOTIA), 0x40));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CANADA_ALBERTA), 0x41));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CANADA_SASKATCHEWAN), 0x42));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CANADA_NEW_BRUNSWICK), 0x43));
            // From here the entries run one apart from 0x65 (101) through 0x9f (159), with no gaps
            // across these 59 Add calls.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_HUNGARY), 0x65));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_UKRAINE), 0x66));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_RUSSIAN_FEDERATION), 0x67));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_LITHUANIA), 0x68));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CZECH_REPUBLIC), 0x69));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_LATVIA), 0x6a));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_AUSTRIA), 0x6b));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_GERMANY), 0x6c));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_ROMANIA), 0x6d));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_SLOVAKIA), 0x6e));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_POLAND), 0x6f));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_NETHERLANDS), 0x70));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_FRANCE), 0x71));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_TAIWAN_PROVINCE_OF_CHINA), 0x72));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_BRAZIL), 0x73));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_KOREA_REPUBLIC_OF), 0x74));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_ITALY), 0x75));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHILE), 0x76));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_SLOVENIA), 0x77));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MALTA), 0x78));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_SPAIN), 0x79));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_SINGAPORE), 0x7a));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_BOSNIA_AND_HERZEGOWINA), 0x7b));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_SAN_MARINO), 0x7c));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_SWITZERLAND), 0x7d));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_SWEDEN), 0x7e));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_BELGIUM), 0x7f));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_UNITED_KINGDOM), 0x80));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_DENMARK), 0x81));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_ANDORRA), 0x82));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CROATIA), 0x83));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_SERBIA), 0x84));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_GREECE), 0x85));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_LUXEMBOURG), 0x86));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MALAYSIA), 0x87));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_IRELAND), 0x88));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_PORTUGAL), 0x89));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_THAILAND), 0x8a));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO), 0x8b));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_SOUTH_AFRICA), 0x8c));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MACEDONIA), 0x8d));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_BULGARIA), 0x8e));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_ALBANIA), 0x8f));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_ICELAND), 0x90));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_NEW_ZEALAND), 0x91));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_QATAR), 0x92));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_BELARUS), 0x93));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_ALGERIA), 0x94));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_TURKEY), 0x95));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_GEORGIA), 0x96));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_COLOMBIA), 0x97));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_SAUDI_ARABIA), 0x98));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_OMAN), 0x99));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_BAHRAIN), 0x9a));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_KUWAIT), 0x9b));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_FINLAND), 0x9c));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_ESTONIA), 0x9d));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_JORDAN), 0x9e));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_IRAN_ISLAMIC_REPUBLIC_OF), 0x9f));
            // The literals switch from hex to decimal here without a break in the sequence: 160 is
            // 0xa0, the next value after 0x9f above. The base a literal is written in has no
            // effect on the stored id.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_UNITED_ARAB_EMIRATES), 160));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_UNITED_ARAB_EMIRATES_DUBAI), 161));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_UNITED_ARAB_EMIRATES_ABU_DHABI), 162));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_UNITED_ARAB_EMIRATES_AJMAN), 163));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_UNITED_ARAB_EMIRATES_FUJAIRAH), 164));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_UNITED_ARAB_EMIRATES_SHARJAH), 165));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_UNITED_ARAB_EMIRATES_UMM_AL_QUWAIN), 166));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_UNITED_ARAB_EMIRATES_RAS_AL_KHAIMAH), 167));
            // 168 follows 167, 169 is not used, and 170 picks up with the next entry.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_UNITED_ARAB_EMIRATES_UNKNOWN), 168));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_NORWAY), 170));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_LEBANON), 171));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_ARGENTINA), 172));
            // Hex and decimal literals alternate in this run (0xad is 173, then 174, then 0xaf is
            // 175), and the values stay one apart.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MONACO), 0xad));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_LIECHTENSTEIN), 174));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_KAZAKHSTAN), 0xaf));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MOROCCO), 0xb0));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_SYRIAN_ARAB_REPUBLIC), 0xb1));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_HONG_KONG), 0xb2));
            // 242 sits between 0xb2 (178) and 0xb3 (179) in the Add order. The order of the Add
            // calls does not decide the returned order, because the list is sorted before Unknown
            // and All are put in front.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MACAU), 242));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_GIBRALTAR), 0xb3));
            // 180 follows 0xb3 (179). The next id is 0xb7 (183), so 181 and 182 are not used.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA), 180));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_EGYPT), 0xb7));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CAMBODIA), 0xb8));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_ISRAEL), 0xb9));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_COSTA_RICA), 0xba));
            // 190 and 191 follow 0xba (186) and lead into 0xc0 (192). Hex 0xc5 and 0xc7 are
            // skipped in the lines just after.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MOLDOVA_REPUBLIC_OF), 190));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MONTENEGRO), 191));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_TURKMENISTAN), 0xc0));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MONGOLIA), 0xc1));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_BOTSWANA), 0xc2));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_NAMIBIA), 0xc3));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_SWAZILAND), 0xc4));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_UNITED_NATIONS), 0xc6));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_INDONESIA), 0xc8));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_IRAQ), 0xd0));
            // 0x123 (291) and 0x124 (292) are added before 0xfd (253). The sort removes any effect
            // this Add order would have on the result.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_PHILIPPINES), 0x123));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_JAPAN), 0x124));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_BANGLADESH), 0xfd));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_LAOS), 0x109));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_VIETNAM), 0x10b));
            // Entries with AUSTRALIA resource names use 300 to 308 in decimal, then 0x135 (309)
            // and 0x13b (315) in hex.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_AUSTRALIA), 300));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_AUSTRALIA_FIS), 301));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_AUSTRALIA_ACT), 302));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_AUSTRALIA_NT), 303));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_AUSTRALIA_NSW), 304));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_AUSTRALIA_QLD), 305));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_AUSTRALIA_SA), 306));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_AUSTRALIA_TAS), 307));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_AUSTRALIA_VIC), 308));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_AUSTRALIA_WA), 0x135));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_AUSTRALIA_GOV), 0x13b));
            // 350 is 0x15e, so the four hex ids after it, 0x15f to 0x162 (351 to 354), continue
            // the run without a gap.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_VENEZUELA), 350));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_ECUADOR), 0x15f));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_BOLIVIA), 0x160));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_PARAGUAY), 0x161));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_URUGUAY), 0x162));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_PANAMA), 608));
            // 608 is not followed by 609 or 610. Entries with MEXICO resource names start at 0x263
            // (611) and run without gaps to 0x283 (643), including the decimal 640, which is
            // 0x280.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_FEDERAL_DISTRICT), 0x263));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_MEXICO_FEDERAL), 0x264));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_AGUASCALIENTES), 0x265));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_BAJA_CALIFORNIA), 0x266));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_BAJA_CALIFORNIA_SUR), 0x267));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_CAMPECHE), 0x268));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_CHIAPAS), 0x269));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_CHIHUAHUA), 0x26a));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_COAHUILA), 0x26b));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_COLIMA), 0x26c));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_DURANGO), 0x26d));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_GUANAJUATO), 0x26e));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_GUERRERO), 0x26f));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_HIDALGO), 0x270));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_JALISCO), 0x271));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_MEXICO_STATE), 0x272));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_MICHOACAN), 0x273));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_MORELOS), 0x274));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_NAYARIT), 0x275));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_NUEVO_LEON), 0x276));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_OAXACA), 0x277));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_PUEBLA), 0x278));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_QUERETARO), 0x279));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_QUINTANA_ROO), 0x27a));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_SAN_LUIS_POTOSI), 0x27b));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_SINALOA), 0x27c));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_SONORA), 0x27d));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_TABASCO), 0x27e));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_TAMAULIPAS), 0x27f));
            // 640 is written in decimal among hex neighbours. It is the value between 0x27f (639)
            // and 0x281 (641).
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_TLAXCALA), 640));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_VERACRUZ), 0x281));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_YUCATAN), 0x282));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MEXICO_ZACATECAS), 0x283));
            // 0x28d to 0x28f (653 to 655), followed by the decimal 656, form another run of ids
            // one apart.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_GUYANA), 0x28d));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_SURINAME), 0x28e));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_FRENCH_GUIANA), 0x28f));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_PERU), 656));
            // 0x3f0 is 1008. It stands alone between the 600s block above and the 8000s block
            // below.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_MOZAMBIQUE), 0x3f0));
            // Entries with CHINA resource names, other than the plain CHINA entry at 180, use
            // 0x1f40 (8000) up to 0x200b (8203). These are the largest ids in the list. 0x200b
            // sets the top of the values StringToPlateType can return.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA_FOREIGN_EMBASSY), 0x1f40));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA_TIBET), 0x1f60));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA_HEBEI), 0x1f61));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA_BEIJING), 0x1f62));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA_GUANGDONG), 0x1f63));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA_HUBEI), 0x1f64));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA_INNER_MONGOLIA), 0x1f68));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA_JIANGSU), 0x1f70));
            // 0x1fa2 is 8098 and 0x1fd4 is 8148, so the ids in this block are not evenly spaced.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA_MILITARY_POLICE), 0x1fa2));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA_SHANGDONG), 0x1fd4));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA_SHANGHAI), 0x2008));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA_ANHUI), 0x2009));
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA_ZHEJIANG), 0x200a));
            // The last region entry. The four ids 0x2008 to 0x200b (8200 to 8203) run one apart.
            items.Add(new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_CHINA_LIAONING), 0x200b));
            // Sorts only the region entries, using List.Sort's default comparer for
            // LicensePlateTypeItem. The final region order comes from that type's comparison, not
            // from the order of the Add calls. Unknown and All are inserted after this step, so
            // sorting never moves them.
            items.Sort();
            // Inserting at index 0 puts Unknown (id 1) ahead of every sorted region entry. Insert
            // shifts each existing entry up by one index. Unknown is present whatever includeAll
            // is, so StringToPlateType can match its text and return 100000.
            items.Insert(0, new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_UNKNOWN), 1));
            // Only when includeAll is true. StringToPlateType passes false, so the All entry is
            // never part of its lookup.
            if (includeAll) {
                // Inserted after Unknown, so All lands at index 0 and pushes Unknown to index 1.
                // With id 0, this entry would scale to the same 0 that StringToPlateType returns
                // for no match.
                items.Insert(0, new LicensePlateTypeItem(Translator.GetString(ResourceID.T_LPR_REGION_ALL), 0));
            }
            // The List is returned typed as ICollection. Count and foreach work directly, while
            // indexing or adding needs a cast back to the list type.
            return items;
        }
    }
}
