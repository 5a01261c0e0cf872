/*
 * Converts a list of license plates to and from a PlateData document in which each Plate element
 * holds the number, type and colors as attributes and a MetaData element of Tag children. Each Tag
 * carries the classification as "priority" and the sort position as "order", with the tag value as
 * its text. Parsing streams through the reader once, creating a plate at each Plate element and
 * attaching each following Tag to the most recently created plate. The static helpers are shared
 * by the parse and generate paths so both sides use the same attribute names.
 */
namespace Lpr.Core.Controller
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Xml;
    using Lpr.Core.Model;

    /// <summary>
    /// Handles both parsing and generation of Xml built to represent license plates.
    /// </summary>
    public class LicensePlateXmlHandler : ILicensePlateXmlParser, ILicensePlateXmlGenerator
    {
        /// <summary>
        /// White as an int constant for default license plate back color
        /// </summary>
        private const int WhiteAsInt = 0xFFFFFF;

        /// <summary>
        /// Converts Xml to a list of <c>ILicensePlate</c>.
        /// </summary>
        /// <param name="licensePlateXml">Xml in string format used to convert to <c>ILicensePlate</c> objects.</param>
        /// <returns>List of converted <c>ILicensePlate</c>.</returns>
        public IList<ILicensePlate> ParseLicensePlateXml(string licensePlateXml)
        {
            List<ILicensePlate> licensePlates = new List<ILicensePlate>();
            XmlReader plateReader = XmlReader.Create(new StringReader(licensePlateXml));
            ILicensePlate foundPlate = null;
            while (plateReader.Read())
            {
                // Only Plate and Tag elements matter; PlateData and MetaData wrappers fall through
                // and are skipped.
                if (plateReader.IsStartElement())
                {
                    if (plateReader.Name == "Plate")
                    {
                        foundPlate = GeneratePlate(plateReader);
                        licensePlates.Add(foundPlate);
                    }
                    else if (plateReader.Name == "Tag")
                    {
                        ILicensePlateMetaData metaData = GenerateMetaData(plateReader);
                        // A Tag that appears before any Plate is still parsed but then dropped,
                        // since there is no plate to attach it to.
                        if (foundPlate != null)
                        {
                            foundPlate.AddMetaData(metaData);
                        }
                    }
                }
            }

            return licensePlates;
        }

        internal static ILicensePlateMetaData GenerateMetaData(XmlReader reader)
        {
            // Attributes are read while the reader is still on the Tag element; after the Read
            // below it sits on the text node, which does not expose the Tag's attributes.
            string sortOrder = reader.GetAttribute("order");
            string priorityCode = reader.GetAttribute("priority");
            // Advances to the element's text; an empty Tag element has none and keeps its own
            // empty value, so the reader stays on it.
            if (!reader.IsEmptyElement)
            {
                reader.Read();
            }
            return GetMetaData(reader.Value, priorityCode, sortOrder);
        }

        internal static ILicensePlate GeneratePlate(XmlReader reader)
        {
            string plateNumber = reader.GetAttribute("number");
            // Type and foreground color default to 0 when missing or unparsable, since TryParse
            // zeroes its output on failure.
            int plateType = 0; int.TryParse(reader.GetAttribute("type"), out plateType);
            int foreColor = 0; int.TryParse(reader.GetAttribute("fcolor"), out foreColor);
            // The reset is needed because a failed TryParse sets the output to 0, which would turn
            // a missing bcolor into color 0 instead of 0xFFFFFF.
            int backColor = WhiteAsInt; if (!int.TryParse(reader.GetAttribute("bcolor"), out backColor)) { backColor = WhiteAsInt; }

            return LicensePlateFactory.GenerateLicensePlate(plateNumber, plateType, foreColor, backColor);
        }

        private static ILicensePlateMetaData GetMetaData(string tag, string priorityString, string orderString)
        {
            int priority = 0;
            int order = 0;
            // Unparsable or missing values become 0 for both priority and order.
            int.TryParse(priorityString, out priority);
            int.TryParse(orderString, out order);

            return LicensePlateMetaDataFactory.GenerateLicensePlateMetaData(tag, priority, order);
        }

        /// <summary>
        /// Converts a list <c>ILicensePlate</c> to Xml.
        /// </summary>
        /// <param name="licensePlateList">List of <c>ILicensePlate</c> to convert from.</param>
        /// <returns>Xml in string format reprsenting the supplied <c>ILicensePlate</c> list.</returns>
        public string GenerateLicensePlateXml(IList<ILicensePlate> licensePlateList)
        {
            StringBuilder licensePlateXmlBuilder = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.Unicode;
            // The using block disposes the writer, and the Flush inside it ensures all buffered
            // output reaches the builder before its text is read.
            using (XmlWriter writer = XmlWriter.Create(licensePlateXmlBuilder, settings))
            {
                writer.WriteStartElement("PlateData");

                foreach (ILicensePlate licensePlate in licensePlateList)
                {
                    GeneratePlateXml(licensePlate, writer);
                }

                writer.WriteEndElement();
                writer.Flush();
            }

            return licensePlateXmlBuilder.ToString();
        }

        internal static void GeneratePlateXml(ILicensePlate licensePlate, XmlWriter writer)
        {
            writer.WriteStartElement("Plate");
            writer.WriteAttributeString("number", licensePlate.PlateNumber);
            writer.WriteAttributeString("type", licensePlate.PlateType.ToString(CultureInfo.InvariantCulture.NumberFormat));
            writer.WriteAttributeString("fcolor", licensePlate.ForeColor.ToString(CultureInfo.InvariantCulture.NumberFormat));
            writer.WriteAttributeString("bcolor", licensePlate.BackColor.ToString(CultureInfo.InvariantCulture.NumberFormat));

            writer.WriteStartElement("MetaData");

            // The loop casts each item to the concrete LicensePlateMetaData, so any other
            // ILicensePlateMetaData implementation in the list would throw an InvalidCastException
            // here.
            foreach (LicensePlateMetaData metaData in licensePlate.MetaData)
            {
                writer.WriteStartElement("Tag");
                // The classification's integer value is written as "priority", the attribute that
                // GenerateMetaData reads back as the priority.
                writer.WriteAttributeString("priority", ((int)metaData.DataClassification).ToString(CultureInfo.InvariantCulture.NumberFormat));
                writer.WriteAttributeString("order", metaData.Order.ToString(CultureInfo.InvariantCulture.NumberFormat));
                writer.WriteString(metaData.Tag);
                writer.WriteEndElement();
            }

            // This closes the MetaData element, and the call after it closes the Plate element, so
            // the three end calls must stay in this order.
            writer.WriteEndElement();

            writer.WriteEndElement();
        }
    }
}
