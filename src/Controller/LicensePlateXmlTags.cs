namespace Lpr.Core.Controller
{
    using System;

    /// <summary>
    /// Element and attribute names shared by the XML readers and writers. Changing one breaks files
    /// written with the old name.
    /// </summary>
    internal static class LicensePlateXmlTags
    {
        /// <summary>
        /// XML tags for Detected License Plate Reads
        /// </summary>
        public const String PlateContainerElement = "PlateData";
        public const String PlateInstanceElement = "PlateInstance";
        public const String PlateInstanceStartTimeAttribute = "starttime";
        public const String PlateInstanceEndTimeAttribute = "endtime";
        public const String PlateInstanceConfidenceAttribute = "confidence";
        public const String PlateInstanceCameraIDAttribute = "cameraID";
        /// <summary>
        /// The log parser does not read farmID and takes the farm from its caller instead.
        /// </summary>
        public const String PlateInstanceFarmIDAttribute = "farmID";
        public const String PlateInstanceAlternatePlatesAttribute = "alternatePlates";


        /// <summary>
        /// XML tags for License Plate
        /// </summary>
        public const String PlateElement = "Plate";
        /// <summary>
        /// The attributes on a Plate element carry the number, type and colour codes.
        /// </summary>
        public const String PlateNumberAttribute = "number";
        public const String PlateTypeAttribute = "type";
        public const String PlateForeColorAttribute = "fcolor";
        public const String PlateBackColorAttribute = "bcolor";

        /// <summary>
        /// XML tags for License Plate MetaData
        /// </summary>
        public const String MetaDataElement = "MetaData";
        /// <summary>
        /// Tag elements sit under a Plate and are each read into one metadata entry.
        /// </summary>
        public const String TagElement = "Tag"; 
        public const String TagOrderAttribute = "order";
        public const String TagPriorityAttribute = "priority";

        /// <summary>
        /// XML tags for License Plate Searches
        /// </summary>
        public const String SearchElement = "Search";
    }
}
