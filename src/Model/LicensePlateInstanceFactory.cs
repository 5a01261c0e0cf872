using System;

namespace Lpr.Core.Model {
    /// <summary>
    /// Factory for interface instance creation
    /// </summary>
    public static class LicensePlateInstanceFactory {
        /// <summary>
        /// Generates a license plate instance
        /// </summary>
        /// <param name="plateNumber">the license string</param>
        /// <param name="plateType">the type</param>
        /// <param name="fColor">the foreground color</param>
        /// <param name="bColor">the background color</param>
        /// <param name="startTimestamp">the starting time point of this instance</param>
        /// <param name="endTimestamp">the ending time point of this instance</param>
        /// <param name="confidence">the confidence value of this instance</param>
        /// <param name="farmId">the identifier of teh system associated with this instance</param>
        /// <param name="farmName">the name</param>
        /// <param name="cameraId">the identifier of the camera associated with this instance</param>
        /// <param name="cameraName">the name</param>
        /// <param name="alternatePlates">other LPR interpretations</param>
        public static ILicensePlateInstance GenerateLicensePlateInstance(string plateNumber,
            int plateType,
            int fColor,
            int bColor,
            DateTime startTimestamp,
            DateTime endTimestamp,
            int confidence,
            uint farmId,
            string farmName,
            int cameraId,
            string cameraName,
            string alternatePlates) {
            // Builds the plate first through LicensePlateFactory, so a sighting made from raw
            // fields gets the same plate object as one made by that factory directly.
            return new LicensePlateInstance(LicensePlateFactory.GenerateLicensePlate(plateNumber, plateType, fColor, bColor),
                startTimestamp, endTimestamp,
                confidence,
                farmId, farmName, 
                cameraId, cameraName, 
                alternatePlates);
        }

        /// <summary>
        /// Generates a license plate instance
        /// </summary>
        /// <param name="plate">the license plate instance</param>
        /// <param name="startTimestamp">the starting time point of this instance</param>
        /// <param name="endTimestamp">the ending time point of this instance</param>
        /// <param name="confidence">the confidence value of this instance</param>
        /// <param name="farmId">the identifier of teh system associated with this instance</param>
        /// <param name="farmName">the name</param>
        /// <param name="cameraId">the identifier of the camera associated with this instance</param>
        /// <param name="cameraName">the name</param>
        /// <param name="alternatePlates">other LPR interpretations</param>
        public static ILicensePlateInstance GenerateLicensePlateInstance(ILicensePlate plate,
            DateTime startTimestamp,
            DateTime endTimestamp,
            int confidence,
            uint farmId,
            string farmName,
            int cameraId,
            string cameraName,
            string alternatePlates) {
            // The given plate is handed to the instance as is; no new plate is built, so callers
            // that share one plate across sightings pass the same reference each time.
            return new LicensePlateInstance(plate,
                startTimestamp, endTimestamp,
                confidence,
                farmId, farmName,
                cameraId, cameraName,
                alternatePlates);
        }
    }
}
