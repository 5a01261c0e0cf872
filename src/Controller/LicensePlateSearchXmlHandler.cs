/*
 * Converts search arguments to and from a single Search element whose attributes carry the start
 * and end ticks, plate number, plate type, metadata description, camera and farm. Generation
 * always writes every attribute and uses an empty string or "-1" when a criterion is not in use.
 * Parsing reads the first Search element, treats those same values as absent, and rebuilds the
 * arguments through the Add methods, so a generated string parses back to the same criteria.
 */
namespace Lpr.Core.Controller
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Xml;
    using Lpr.Core.Model;

    /// <summary>
    /// Handles both parsing and generation of Xml built to represent plate search arguments.
    /// </summary>
    public class LicensePlateSearchXmlHandler : ILicensePlateSearchXmlParser, ILicensePlateSearchXmlGenerator
    {
        /// <summary>
        /// Parses Xml representing plate search arguments and generates an object to contain those arguments.
        /// </summary>
        /// <param name="licensePlateSearchXml">Xml to represent plate search arguments.</param>
        /// <returns>An object containing the parsed out arguments.</returns>
        public ILicensePlateSearchArgs ParseLicensePlateSearchXml(string licensePlateSearchXml)
		{
			using (StringReader srdr = new StringReader(licensePlateSearchXml))
			{
                using (XmlReader xmlReader = XmlReader.Create(srdr))
                {
                    // Elements before the first Search element are skipped, and only that element
                    // is used: the method returns from inside the loop, so any later Search
                    // elements are never read.
                    while (xmlReader.Read())
                    {
                        if (!xmlReader.IsStartElement() || xmlReader.Name != "Search")
                        {
                            continue;
                        }

                        long startTimeTicks = 0;
                        // A missing or unparsable time leaves 0 ticks, which becomes
                        // DateTime.MinValue below; the constructor always marks both times as in
                        // use.
                        long.TryParse(xmlReader.GetAttribute("starttime"), out startTimeTicks);
                        long endTimeTicks = 0;
                        long.TryParse(xmlReader.GetAttribute("endtime"), out endTimeTicks);

                        string plateNumber = xmlReader.GetAttribute("number");

                        int plateType = -1;
                        // TryParse sets the output to 0 on failure, so without this reset a
                        // missing type would become a search on plate type 0 instead of no type
                        // filter.
                        if (!int.TryParse(xmlReader.GetAttribute("type"), out plateType))
                        {
                            plateType = -1;
                        }

                        string description = xmlReader.GetAttribute("MetaData");

                        int cameraId = -1;
                        // Same reset as for the type: a failed parse must yield -1, the no-camera
                        // value checked below, not camera 0.
                        if (!int.TryParse(xmlReader.GetAttribute("cameraID"), out cameraId))
                        {
                            cameraId = -1;
                        }

                        // Farm IDs are uint, so the -1 written for no camera does not parse.
                        uint farmId;
                        bool hasFarm = uint.TryParse(xmlReader.GetAttribute("farmID"), out farmId);

                        LicensePlateSearchArgs args = new LicensePlateSearchArgs(new DateTime(startTimeTicks), new DateTime(endTimeTicks));

                        if (!string.IsNullOrEmpty(plateNumber))
                        {
                            args.AddPlateNumber(plateNumber);
                        }

                        if (plateType != -1)
                        {
                            args.AddPlateType(plateType);
                        }

                        if (!string.IsNullOrEmpty(description))
                        {
                            args.AddDescription(description);
                        }

                        // A camera filter needs both values; for example cameraID="5" with
                        // farmID="-1" adds no camera, because -1 is not a valid uint.
                        if (cameraId != -1 && hasFarm)
                        {
                            args.AddCamera(cameraId, farmId);
                        }

                        return args;
                    }
                }
			}

            // Returned when the input holds no Search element, including input with no elements at
            // all.
            return null;
        }

        /// <summary>
        /// Generates Xml based off the provided plate search argument items.
        /// </summary>
        /// <param name="args">Plate search object to generate Xml from.</param>
        /// <returns>Xml representation of the search object.</returns>
        public string GenerateLicensePlateSearchXml(ILicensePlateSearchArgs args)
        {
            if (args == null)
            {
                throw new ArgumentException(Resources.argsParamError, "args");
            }

            StringBuilder xmlBuilder = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(xmlBuilder);
            writer.WriteStartElement("Search");
            // Ticks are written with the invariant culture so the digits parse back with
            // long.TryParse regardless of the machine's culture settings.
            writer.WriteAttributeString("starttime", args.StartTime.Ticks.ToString(CultureInfo.InvariantCulture.NumberFormat));
            writer.WriteAttributeString("endtime", args.EndTime.Ticks.ToString(CultureInfo.InvariantCulture.NumberFormat));

            if (args.UsePlateNumber)
            {
                writer.WriteAttributeString("number", args.PlateNumber);
            }
            else
            {
                // Unused criteria are still written as empty or "-1" values, which the parser
                // reads as not set.
                writer.WriteAttributeString("number", string.Empty);
            }

            if (args.UsePlateType)
            {
                writer.WriteAttributeString("type", args.PlateType.ToString(CultureInfo.InvariantCulture.NumberFormat));
            }
            else
            {
                writer.WriteAttributeString("type", "-1");
            }

            if (args.UseDescription)
            {
                writer.WriteAttributeString("MetaData", args.Description);
            }
            else
            {
                writer.WriteAttributeString("MetaData", string.Empty);
            }

            if (args.UseCamera)
            {
                writer.WriteAttributeString("cameraID", args.Camera.ToString(CultureInfo.InvariantCulture.NumberFormat));
                writer.WriteAttributeString("farmID", args.Farm.ToString(CultureInfo.InvariantCulture.NumberFormat));
            }
            else
            {
                writer.WriteAttributeString("cameraID", "-1");
                writer.WriteAttributeString("farmID", "-1");
            }

            writer.WriteEndElement();
            // XmlWriter buffers its output, so it must be flushed before the builder is read, or
            // the returned text could be incomplete.
            writer.Flush();
            return xmlBuilder.ToString();
        }
    }
}
