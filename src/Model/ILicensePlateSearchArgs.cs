using System;

namespace Lpr.Core.Model
{
    /// <summary>
    /// Search criteria are added through the Add methods, and each Use flag says whether the
    /// matching criterion applies.
    /// </summary>
    public interface ILicensePlateSearchArgs
    {
        void AddPlateNumber(String plateNumber);
        void AddPlateType(Int32 plateType);
        void AddCamera(Int32 cameraId, UInt32 farmId);
        void AddDescription(String description);

        /// <summary>
        /// When a Use flag is false, the matching value below should not be used to filter.
        /// </summary>
        bool UseStartTime { get; }
        bool UseEndTime { get; }
        bool UsePlateType { get; }
        bool UsePlateNumber { get; }
        bool UseCamera { get; }
        bool UseDescription { get; }

        //UTC start time
        DateTime StartTime { get; }
        //UTC end time
        DateTime EndTime { get; }
        // Plate number string to search on
        String PlateNumber { get; }
        // Plate type to search on
        Int32 PlateType { get; }
        // Camera to search on
        Int32 Camera { get; }
        // Farm of the camera to search on
        UInt32 Farm { get; }
        // Description given to plate to search on
        String Description { get; }
    }
}
