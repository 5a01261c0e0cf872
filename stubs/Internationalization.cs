// Stand-in for the outside Seer.Internationalization library: the resource IDs that Lpr.Core uses and an
// English translator over the string table in Strings.tsv.
namespace Seer.Internationalization
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// Names of the translated strings.
    /// </summary>
    public enum ResourceID
    {
        T_LPR_SECOND,
        T_LPR_SECONDS,
        T_LPR_REGION_US_ILLINOIS,
        T_LPR_REGION_US_INDIANA,
        T_LPR_REGION_US_MICHIGAN,
        T_LPR_REGION_US_WISCONSIN,
        T_LPR_REGION_US_OHIO,
        T_LPR_REGION_US_MAINE,
        T_LPR_REGION_US_TENNESSEE,
        T_LPR_REGION_US_MINNESOTA,
        T_LPR_REGION_US_PENNSYLVANIA,
        T_LPR_REGION_US_CALIFORNIA,
        T_LPR_REGION_US_FLORIDA,
        T_LPR_REGION_US_VIRGINA,
        T_LPR_REGION_US_NEW_YORK,
        T_LPR_REGION_US_TEXAS,
        T_LPR_REGION_US_IOWA,
        T_LPR_REGION_US_OKLAHOMA,
        T_LPR_REGION_US_COLORADO,
        T_LPR_REGION_US_KENTUCKY,
        T_LPR_REGION_US_MISSOURI,
        T_LPR_REGION_US_NEW_JERSEY,
        T_LPR_REGION_US_GEORGIA,
        T_LPR_REGION_US_MARYLAND,
        T_LPR_REGION_US_MASSACHUSETTS,
        T_LPR_REGION_US_CONNECTICUT,
        T_LPR_REGION_US_OREGON,
        T_LPR_REGION_US_NEBRASKA,
        T_LPR_REGION_US_WASHINGTON,
        T_LPR_REGION_US_ARIZONA,
        T_LPR_REGION_US_WYOMING,
        T_LPR_REGION_US_KANSAS,
        T_LPR_REGION_US_ALABAMA,
        T_LPR_REGION_US_ALASKA,
        T_LPR_REGION_US_ARKANSAS,
        T_LPR_REGION_US_DELAWARE,
        T_LPR_REGION_US_DISTRICT_OF_COLUMBIA,
        T_LPR_REGION_US_HAWAII,
        T_LPR_REGION_US_IDAHO,
        T_LPR_REGION_US_LOUISIANA,
        T_LPR_REGION_US_MISSISSIPPI,
        T_LPR_REGION_US_MONTANA,
        T_LPR_REGION_US_NEVADA,
        T_LPR_REGION_US_NEW_HAMPSHIRE,
        T_LPR_REGION_US_NEW_MEXICO,
        T_LPR_REGION_US_NORTH_DAKOTA,
        T_LPR_REGION_US_RHODE_ISLAND,
        T_LPR_REGION_US_SOUTH_CAROLINA,
        T_LPR_REGION_US_SOUTH_DAKOTA,
        T_LPR_REGION_US_UTAH,
        T_LPR_REGION_US_VERMONT,
        T_LPR_REGION_US_WEST_VIRGINIA,
        T_LPR_REGION_CANADA_ONTARIO,
        T_LPR_REGION_CANADA_QUEBEC,
        T_LPR_REGION_CANADA_BRITISH_COLUMBIA,
        T_LPR_REGION_CANADA_MANATOBA,
        T_LPR_REGION_CANADA_NOVA_SCOTIA,
        T_LPR_REGION_CANADA_ALBERTA,
        T_LPR_REGION_CANADA_SASKATCHEWAN,
        T_LPR_REGION_CANADA_NEW_BRUNSWICK,
        T_LPR_REGION_HUNGARY,
        T_LPR_REGION_UKRAINE,
        T_LPR_REGION_RUSSIAN_FEDERATION,
        T_LPR_REGION_LITHUANIA,
        T_LPR_REGION_CZECH_REPUBLIC,
        T_LPR_REGION_LATVIA,
        T_LPR_REGION_AUSTRIA,
        T_LPR_REGION_GERMANY,
        T_LPR_REGION_ROMANIA,
        T_LPR_REGION_SLOVAKIA,
        T_LPR_REGION_POLAND,
        T_LPR_REGION_NETHERLANDS,
        T_LPR_REGION_FRANCE,
        T_LPR_REGION_TAIWAN_PROVINCE_OF_CHINA,
        T_LPR_REGION_BRAZIL,
        T_LPR_REGION_KOREA_REPUBLIC_OF,
        T_LPR_REGION_ITALY,
        T_LPR_REGION_CHILE,
        T_LPR_REGION_SLOVENIA,
        T_LPR_REGION_MALTA,
        T_LPR_REGION_SPAIN,
        T_LPR_REGION_SINGAPORE,
        T_LPR_REGION_BOSNIA_AND_HERZEGOWINA,
        T_LPR_REGION_SAN_MARINO,
        T_LPR_REGION_SWITZERLAND,
        T_LPR_REGION_SWEDEN,
        T_LPR_REGION_BELGIUM,
        T_LPR_REGION_UNITED_KINGDOM,
        T_LPR_REGION_DENMARK,
        T_LPR_REGION_ANDORRA,
        T_LPR_REGION_CROATIA,
        T_LPR_REGION_SERBIA,
        T_LPR_REGION_GREECE,
        T_LPR_REGION_LUXEMBOURG,
        T_LPR_REGION_MALAYSIA,
        T_LPR_REGION_IRELAND,
        T_LPR_REGION_PORTUGAL,
        T_LPR_REGION_THAILAND,
        T_LPR_REGION_MEXICO,
        T_LPR_REGION_SOUTH_AFRICA,
        T_LPR_REGION_MACEDONIA,
        T_LPR_REGION_BULGARIA,
        T_LPR_REGION_ALBANIA,
        T_LPR_REGION_ICELAND,
        T_LPR_REGION_NEW_ZEALAND,
        T_LPR_REGION_QATAR,
        T_LPR_REGION_BELARUS,
        T_LPR_REGION_ALGERIA,
        T_LPR_REGION_TURKEY,
        T_LPR_REGION_GEORGIA,
        T_LPR_REGION_COLOMBIA,
        T_LPR_REGION_SAUDI_ARABIA,
        T_LPR_REGION_OMAN,
        T_LPR_REGION_BAHRAIN,
        T_LPR_REGION_KUWAIT,
        T_LPR_REGION_FINLAND,
        T_LPR_REGION_ESTONIA,
        T_LPR_REGION_JORDAN,
        T_LPR_REGION_IRAN_ISLAMIC_REPUBLIC_OF,
        T_LPR_REGION_UNITED_ARAB_EMIRATES,
        T_LPR_REGION_UNITED_ARAB_EMIRATES_DUBAI,
        T_LPR_REGION_UNITED_ARAB_EMIRATES_ABU_DHABI,
        T_LPR_REGION_UNITED_ARAB_EMIRATES_AJMAN,
        T_LPR_REGION_UNITED_ARAB_EMIRATES_FUJAIRAH,
        T_LPR_REGION_UNITED_ARAB_EMIRATES_SHARJAH,
        T_LPR_REGION_UNITED_ARAB_EMIRATES_UMM_AL_QUWAIN,
        T_LPR_REGION_UNITED_ARAB_EMIRATES_RAS_AL_KHAIMAH,
        T_LPR_REGION_UNITED_ARAB_EMIRATES_UNKNOWN,
        T_LPR_REGION_NORWAY,
        T_LPR_REGION_LEBANON,
        T_LPR_REGION_ARGENTINA,
        T_LPR_REGION_MONACO,
        T_LPR_REGION_LIECHTENSTEIN,
        T_LPR_REGION_KAZAKHSTAN,
        T_LPR_REGION_MOROCCO,
        T_LPR_REGION_SYRIAN_ARAB_REPUBLIC,
        T_LPR_REGION_HONG_KONG,
        T_LPR_REGION_MACAU,
        T_LPR_REGION_GIBRALTAR,
        T_LPR_REGION_CHINA,
        T_LPR_REGION_EGYPT,
        T_LPR_REGION_CAMBODIA,
        T_LPR_REGION_ISRAEL,
        T_LPR_REGION_COSTA_RICA,
        T_LPR_REGION_MOLDOVA_REPUBLIC_OF,
        T_LPR_REGION_MONTENEGRO,
        T_LPR_REGION_TURKMENISTAN,
        T_LPR_REGION_MONGOLIA,
        T_LPR_REGION_BOTSWANA,
        T_LPR_REGION_NAMIBIA,
        T_LPR_REGION_SWAZILAND,
        T_LPR_REGION_UNITED_NATIONS,
        T_LPR_REGION_INDONESIA,
        T_LPR_REGION_IRAQ,
        T_LPR_REGION_PHILIPPINES,
        T_LPR_REGION_JAPAN,
        T_LPR_REGION_BANGLADESH,
        T_LPR_REGION_LAOS,
        T_LPR_REGION_VIETNAM,
        T_LPR_REGION_AUSTRALIA,
        T_LPR_REGION_AUSTRALIA_FIS,
        T_LPR_REGION_AUSTRALIA_ACT,
        T_LPR_REGION_AUSTRALIA_NT,
        T_LPR_REGION_AUSTRALIA_NSW,
        T_LPR_REGION_AUSTRALIA_QLD,
        T_LPR_REGION_AUSTRALIA_SA,
        T_LPR_REGION_AUSTRALIA_TAS,
        T_LPR_REGION_AUSTRALIA_VIC,
        T_LPR_REGION_AUSTRALIA_WA,
        T_LPR_REGION_AUSTRALIA_GOV,
        T_LPR_REGION_VENEZUELA,
        T_LPR_REGION_ECUADOR,
        T_LPR_REGION_BOLIVIA,
        T_LPR_REGION_PARAGUAY,
        T_LPR_REGION_URUGUAY,
        T_LPR_REGION_PANAMA,
        T_LPR_REGION_MEXICO_FEDERAL_DISTRICT,
        T_LPR_REGION_MEXICO_MEXICO_FEDERAL,
        T_LPR_REGION_MEXICO_AGUASCALIENTES,
        T_LPR_REGION_MEXICO_BAJA_CALIFORNIA,
        T_LPR_REGION_MEXICO_BAJA_CALIFORNIA_SUR,
        T_LPR_REGION_MEXICO_CAMPECHE,
        T_LPR_REGION_MEXICO_CHIAPAS,
        T_LPR_REGION_MEXICO_CHIHUAHUA,
        T_LPR_REGION_MEXICO_COAHUILA,
        T_LPR_REGION_MEXICO_COLIMA,
        T_LPR_REGION_MEXICO_DURANGO,
        T_LPR_REGION_MEXICO_GUANAJUATO,
        T_LPR_REGION_MEXICO_GUERRERO,
        T_LPR_REGION_MEXICO_HIDALGO,
        T_LPR_REGION_MEXICO_JALISCO,
        T_LPR_REGION_MEXICO_MEXICO_STATE,
        T_LPR_REGION_MEXICO_MICHOACAN,
        T_LPR_REGION_MEXICO_MORELOS,
        T_LPR_REGION_MEXICO_NAYARIT,
        T_LPR_REGION_MEXICO_NUEVO_LEON,
        T_LPR_REGION_MEXICO_OAXACA,
        T_LPR_REGION_MEXICO_PUEBLA,
        T_LPR_REGION_MEXICO_QUERETARO,
        T_LPR_REGION_MEXICO_QUINTANA_ROO,
        T_LPR_REGION_MEXICO_SAN_LUIS_POTOSI,
        T_LPR_REGION_MEXICO_SINALOA,
        T_LPR_REGION_MEXICO_SONORA,
        T_LPR_REGION_MEXICO_TABASCO,
        T_LPR_REGION_MEXICO_TAMAULIPAS,
        T_LPR_REGION_MEXICO_TLAXCALA,
        T_LPR_REGION_MEXICO_VERACRUZ,
        T_LPR_REGION_MEXICO_YUCATAN,
        T_LPR_REGION_MEXICO_ZACATECAS,
        T_LPR_REGION_GUYANA,
        T_LPR_REGION_SURINAME,
        T_LPR_REGION_FRENCH_GUIANA,
        T_LPR_REGION_PERU,
        T_LPR_REGION_MOZAMBIQUE,
        T_LPR_REGION_CHINA_FOREIGN_EMBASSY,
        T_LPR_REGION_CHINA_TIBET,
        T_LPR_REGION_CHINA_HEBEI,
        T_LPR_REGION_CHINA_BEIJING,
        T_LPR_REGION_CHINA_GUANGDONG,
        T_LPR_REGION_CHINA_HUBEI,
        T_LPR_REGION_CHINA_INNER_MONGOLIA,
        T_LPR_REGION_CHINA_JIANGSU,
        T_LPR_REGION_CHINA_MILITARY_POLICE,
        T_LPR_REGION_CHINA_SHANGDONG,
        T_LPR_REGION_CHINA_SHANGHAI,
        T_LPR_REGION_CHINA_ANHUI,
        T_LPR_REGION_CHINA_ZHEJIANG,
        T_LPR_REGION_CHINA_LIAONING,
        T_LPR_REGION_UNKNOWN,
        T_LPR_REGION_ALL
    }

    /// <summary>
    /// Gives the English text of each resource, read from the embedded Strings.tsv. Each line of that
    /// table is a resource name, the region Id for a region's name (blank otherwise) and the text.
    /// </summary>
    public static class Translator
    {
        /// <summary>
        /// Plate types are a region's Id times this.
        /// </summary>
        private const int PlateTypesPerRegion = 100000;

        /// <summary>
        /// Text of each resource.
        /// </summary>
        private static readonly Dictionary<ResourceID, string> Texts = new Dictionary<ResourceID, string>();

        /// <summary>
        /// Region name of each region Id.
        /// </summary>
        private static readonly Dictionary<int, ResourceID> Regions = new Dictionary<int, ResourceID>();

        /// <summary>
        /// Loads the string table.
        /// </summary>
        static Translator()
        {
            using (StreamReader reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Seer.Internationalization.Strings.tsv")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] fields = line.Split('\t');
                    ResourceID id = Enum.Parse<ResourceID>(fields[0]);
                    Texts.Add(id, fields[2]);
                    if (fields[1].Length > 0)
                    {
                        Regions.Add(int.Parse(fields[1]), id);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the text of a resource.
        /// </summary>
        public static string GetString(ResourceID id)
        {
            return Texts[id];
        }

        /// <summary>
        /// Gets the name of a plate type's region, or the unknown region's name for a type of no region.
        /// </summary>
        public static string PlateTypeToString(int plateType)
        {
            ResourceID region;
            if (plateType % PlateTypesPerRegion != 0 || !Regions.TryGetValue(plateType / PlateTypesPerRegion, out region))
            {
                region = ResourceID.T_LPR_REGION_UNKNOWN;
            }

            return GetString(region);
        }
    }
}
