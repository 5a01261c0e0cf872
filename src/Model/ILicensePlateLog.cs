using System.Collections.Generic;

namespace Lpr.Core.Model
{
    /// <summary>
    /// An interface for a log of license plate instances.
    /// </summary>
    public interface ILicensePlateLog
    {
        /// <summary>
        /// Gets the license plate instances in the log.
        /// </summary>
        IList<ILicensePlateInstance> LicensePlateInstances { get; }

        /// <summary>
        /// Gets the license plate detail instances that are derived from the license plate instance list.
        /// </summary>
        IList<ILicensePlateInstanceDetail> LicensePlateDetailInstances { get; }

        /// <summary>
        /// Add or update a license plate instance in the log using the camera ID to ensure the instance is 
        /// inserted before the time it was read.
        /// 
        /// If the log already contains an instance with the same time and camera id, then the log is updated
        /// using the license plate number of the plate instance passed in.
        /// </summary>
        /// <param name="plateInstance">Plate instance to add or update</param>
        void AddOrUpdateLicensePlateInstance(ILicensePlateInstance plateInstance);
        /// <summary>
        /// Add a license plate instance in the log using the camera ID to ensure the instance is inserted
        /// before the time it was read. 
        /// </summary>
        /// <param name="plateInstance"></param>
        void AddLicensePlateInstance(ILicensePlateInstance plateInstance);

        /// <summary>
        /// Add a list of license plate instances to the log using the camera ID to ensure the instances are
        /// inserted before the time it was read. 
        /// </summary>
        /// <param name="plateInstances"></param>
        void AddLicensePlateInstances(IList<ILicensePlateInstance> plateInstances);

        /// <summary>
        /// Resets the license plate instance log
        /// </summary>
        void Reset();

    }
}
