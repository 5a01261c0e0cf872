/*
 * Describes one read of a plate by a camera: the plate, a confidence score, farm and camera ids
 * with display names, start and end times with local variants, and alternate plates as one string.
 * Instances can be ordered and checked for equality; the log parser relies on the ordering to
 * sort.
 */
namespace Lpr.Core.Model
{
    using System;
    public interface ILicensePlateInstance : IComparable<ILicensePlateInstance>,IEquatable<ILicensePlateInstance>
    {
        ILicensePlate Plate { get; set; }
        string Region { get; }
        int Confidence { get; set; }
        UInt32 FarmId { get;  set; }
        Int32 CameraId { get; set; }
        string FarmName { get;  set; }
        string CameraName { get; set; }
        // storing all times in DateTime's utcTime, if that isn't available, in LocalTAI.
        DateTime StartTimestamp { get; set; }
        DateTime LocalStartTimestamp { get; }
        DateTime EndTimestamp { get; set; }
        DateTime LocalEndTimestamp { get; }
        string AlternatePlates { get; set; }
    }
}
