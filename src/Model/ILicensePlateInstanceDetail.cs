/*
 * Describes a plate read as display strings for plate, type, names, date, time, duration and
 * descriptions, and can move a camera view to that read.
 */
using SeerInterfaces;

namespace Lpr.Core.Model
{
    public interface ILicensePlateInstanceDetail
    {
        string Plate { get; }
        string PlateType { get; }
        string FarmName { get; }
        string CameraName { get; }
        string Date { get; }
        string Time { get; }
        string Duration { get; }
        string Description { get; }
        int Confidence { get; }
        string DetailedDescription { get; }

        void NavigateToThisInstance(ICameraView view);
    }
}
