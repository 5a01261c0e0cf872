/*
 * Converts license plate read logs between XML text and instance objects, and builds a single
 * instance from a binary detection message. The XML parser walks elements in document order: each
 * PlateInstance element opens a new instance, the next Plate element fills its plate, and later
 * Tag elements add metadata to that plate. LicensePlateXmlHandler decodes plates and tags. The
 * generator writes no farm attribute, so the parser takes the farm from its caller. Both paths get
 * farm and camera names from the lookup service.
 */
using Lpr.Core.Model;
using Seer.BaseLibCS;
using Seer.BaseLibCS.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Lpr.Core.Controller
{
    public class LicensePlateLogXmlHandler : ILicensePlateLogXmlParser, ILicensePlateLogXmlGenerator
    {
        /// <summary>
        /// Every instance gets the caller's farm id and the farm name looked up for it, since the
        /// XML has no farm attribute.
        /// </summary>
        public IList<ILicensePlateInstance> ParseLicensePlateLogXml(string licensePlateLogXml, UInt32 farmId, IIDLookup lookupService)
        {
            // Null and empty input are rejected here, while malformed XML surfaces as an exception
            // from the reader inside the loop.
            if (string.IsNullOrEmpty(licensePlateLogXml))
            {
                throw new ArgumentException("The string must not be empty and should contain valid xml.", "licensePlateLogXml");
            }

            List<ILicensePlateInstance> logList = new List<ILicensePlateInstance>();

            XmlReader reader = XmlReader.Create(new System.IO.StringReader(licensePlateLogXml));
            ILicensePlate plateToRead = null;
            ILicensePlateInstance instanceToRead = null;
            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                    if (reader.Name == LicensePlateXmlTags.PlateInstanceElement)
                    {
                        // A missing or non-numeric attribute leaves the value at zero, so a
                        // missing starttime gives DateTime ticks 0, the minimum DateTime, rather
                        // than an error.
                        long startTicks = 0;
                        long.TryParse(reader.GetAttribute(LicensePlateXmlTags.PlateInstanceStartTimeAttribute), out startTicks);
                        long endTicks = 0;
                        long.TryParse(reader.GetAttribute(LicensePlateXmlTags.PlateInstanceEndTimeAttribute), out endTicks);
                        int camId = 0;
                        int.TryParse(reader.GetAttribute(LicensePlateXmlTags.PlateInstanceCameraIDAttribute), out camId);
                        int confidence = 0;
                        int.TryParse(reader.GetAttribute(LicensePlateXmlTags.PlateInstanceConfidenceAttribute), out confidence);

                        string farmName = lookupService.GetFarmName(farmId);
                        string cameraName = lookupService.GetCameraName(farmId, camId);

                        // Unlike the binary path, an unknown camera does not drop the read: camera
                        // id 7 with no name becomes the name "7".
                        if (string.IsNullOrEmpty(cameraName))
                        {
                            cameraName = camId.ToString();
                        }

                        string alternatePlates = reader.GetAttribute(LicensePlateXmlTags.PlateInstanceAlternatePlatesAttribute) ?? string.Empty;

                        // The plate starts as null and is set when the following Plate element is
                        // read.
                        instanceToRead = new LicensePlateInstance(null, new DateTime(startTicks), new DateTime(endTicks), confidence,
                                                                   farmId, farmName, camId, cameraName, alternatePlates);

                        logList.Add(instanceToRead);
                    }
                    else if (reader.Name == LicensePlateXmlTags.PlateElement)
                    {
                        // The plate is attached to the most recently opened instance, so a Plate
                        // element must come after its PlateInstance.
                        plateToRead = LicensePlateXmlHandler.GeneratePlate(reader);
                        instanceToRead.Plate = plateToRead;

                    }
                    else if (reader.Name == LicensePlateXmlTags.TagElement)
                    {
                            ILicensePlateMetaData data = LicensePlateXmlHandler.GenerateMetaData(reader);
                            plateToRead.AddMetaData(data);
                    }
                }
            }
            // Sorting uses the instances' IComparable implementation, so the result order does not
            // follow document order.
            logList.Sort();
            return logList;

        }
        
        /// <summary>
        /// Decodes a 40-byte header followed by UTF-16 plate text, returning null instead of
        /// throwing when the buffer is too short, the text length does not fit, or the camera has
        /// no name.
        /// </summary>
        public ILicensePlateInstance HandleLicensePlateDetected(uint farmId, byte[] data, IIDLookup lookupService)
        {
            if (lookupService == null)
            {
                throw new ArgumentNullException("lookupService");
            }

            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Six 4-byte integers sit at offsets 0 to 20 and two 8-byte millisecond times at 24
            // and 32, so the text begins at 40.
            const int plateTextOffset = 40;

            if (data.Length < plateTextOffset)
            {
                return null;
            }

            Int32 confidence, plateType, foreColor, backColor, cameraId, platesize;
            Int64 startms, endms;
            string alternatePlates = string.Empty;

            Utils.ByteToInt(data, 0, out confidence);
            Utils.ByteToInt(data, 4, out plateType);
            Utils.ByteToInt(data, 8, out foreColor);
            Utils.ByteToInt(data, 12, out backColor);
            Utils.ByteToInt(data, 16, out cameraId);
            Utils.ByteToInt(data, 20, out platesize);
            Utils.ByteToLong(data, 24, out startms);
            Utils.ByteToLong(data, 32, out endms);

            // platesize counts two-byte characters; a 50-byte buffer fits at most (50 - 40) / 2 =
            // 5, so 6 is rejected before decoding would read past the end.
            if (platesize < 0 || platesize > (data.Length - plateTextOffset) / 2)
            {
                return null;
            }

            string farmName = lookupService.GetFarmName(farmId);
            string cameraName = lookupService.GetCameraName(farmId, cameraId);

            // Camera name is now required...
            if (string.IsNullOrEmpty(cameraName))
            {
                // A read from a camera the lookup cannot name is discarded, whereas the XML parser
                // falls back to the id.
                return null;
            }

            // Times come from milliseconds via TimeUtils, while the XML form stores ticks;
            // alternate plates are not read from the message and stay empty.
            return new LicensePlateInstance(LicensePlateFactory.GenerateLicensePlate(Encoding.Unicode.GetString(data, plateTextOffset, (platesize * 2)), plateType, foreColor, backColor),
                                            TimeUtils.DateTimeFromMS(startms),
                                            TimeUtils.DateTimeFromMS(endms),
                                            confidence,
                                            farmId,
                                            farmName,
                                            cameraId,
                                            cameraName,
                                            alternatePlates);
        }


        /// <summary>
        /// Writes one PlateInstance element per entry inside a single PlateData root; an empty list
        /// yields only the root.
        /// </summary>
        public string GenerateLicensePlateLogXml(IList<ILicensePlateInstance> licensePlateLog)
        {
            StringBuilder result = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(result);
            writer.WriteStartElement(LicensePlateXmlTags.PlateContainerElement);

            foreach (ILicensePlateInstance instance in licensePlateLog)
            {
                writer.WriteStartElement(LicensePlateXmlTags.PlateInstanceElement);
                // Invariant formatting keeps tick counts and numbers as plain digits that parse
                // back as integers.
                writer.WriteAttributeString(LicensePlateXmlTags.PlateInstanceStartTimeAttribute, instance.StartTimestamp.Ticks.ToString(CultureInfo.InvariantCulture.NumberFormat));
                writer.WriteAttributeString(LicensePlateXmlTags.PlateInstanceEndTimeAttribute, instance.EndTimestamp.Ticks.ToString(CultureInfo.InvariantCulture.NumberFormat));
                writer.WriteAttributeString(LicensePlateXmlTags.PlateInstanceConfidenceAttribute, instance.Confidence.ToString(CultureInfo.InvariantCulture.NumberFormat));
                writer.WriteAttributeString(LicensePlateXmlTags.PlateInstanceCameraIDAttribute, instance.CameraId.ToString(CultureInfo.InvariantCulture.NumberFormat));
                writer.WriteAttributeString(LicensePlateXmlTags.PlateInstanceAlternatePlatesAttribute, instance.AlternatePlates);
                // The plate is written inside the instance element, after its attributes, where
                // the parser reads it.
                LicensePlateXmlHandler.GeneratePlateXml(instance.Plate, writer);

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
            // Flush pushes buffered output into the StringBuilder; without it the returned string
            // could be cut short.
            writer.Flush();

            return result.ToString();
        }

    }
}
