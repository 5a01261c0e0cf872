namespace Lpr.Core.Model
{
    using System.Collections.Generic;
    using Seer.BaseLibCS;
    using Seer.Validation;

    /// <summary>
    /// <c>LicensePlateLog</c> represents the license plate history in SeerLPR.
    /// </summary>
    internal class LicensePlateLog : ILicensePlateLog
    {
        /// <summary>
        /// Gets simple license plate instances associated with this log.
        /// These two objects internally coordinate the values and should never diverge.
        /// </summary>
        public IList<ILicensePlateInstance> LicensePlateInstances
        {
            get
            {
                // The live list is returned, so callers that add or remove directly bypass the
                // lock and can make the two lists diverge.
                return this._licensePlateInstances;
            }
        }

        /// <summary>
        /// Gets license plate detail instances associated with this log.
        /// These two objects internally coordinate the values and should never diverge.
        /// </summary>
        public IList<ILicensePlateInstanceDetail> LicensePlateDetailInstances
        {
            get
            {
                return this._licensePlateDetailInstances;
            }
        }

        /// <summary>
        /// Add license plate instance to this log including to the detail.
        /// If a matching record is already present, its end timestamp is updated instead.
        /// </summary>
        /// <param name="plateInstance">License plate instance to add to the log.</param>
        public void AddOrUpdateLicensePlateInstance(ILicensePlateInstance plateInstance)
        {
            // Both lists are changed under the same lock so they keep the same entries.
            Validator<System.ArgumentException>.ThrowIfNull(plateInstance, "plateInstance input arg is null.");

            lock (this)
            {
                foreach (ILicensePlateInstance instance in this._licensePlateInstances)
                {
                    // A match ignores camera ID, so the same plate seen at the same start time on
                    // two cameras of one farm is merged into one record.
                    if (instance.StartTimestamp == plateInstance.StartTimestamp &&
                        instance.Plate.PlateNumber == plateInstance.Plate.PlateNumber &&
                        instance.Plate.PlateType == plateInstance.Plate.PlateType &&
                        instance.FarmId == plateInstance.FarmId)
                    {
                        // Only the end time is updated; the detail object reads the same instance,
                        // so its duration follows.
                        instance.EndTimestamp = plateInstance.EndTimestamp;
                        return;
                    }
                }

                // Contains uses Equals, which includes camera ID, unlike the loop above.
                if (!this._licensePlateInstances.Contains(plateInstance))
                {
                    this._licensePlateInstances.Add(plateInstance);
                    // Details are inserted at the front, so they run newest-added first while the
                    // instance list runs oldest first.
                    this._licensePlateDetailInstances.Insert(0, new LicensePlateInstanceDetail(plateInstance));
                }
            }
        }

        /// <summary>
        /// Add license plate instance to this log including to the detail.
        /// Records are not duplicated if already present.
        /// </summary>
        /// <param name="plateInstance">License plate instance to add to the log.</param>
        public void AddLicensePlateInstance(ILicensePlateInstance plateInstance)
        {
            Validator<System.ArgumentException>.ThrowIfNull(plateInstance, "plateInstance input arg is null.");

            lock (this)
            {
                if (!this._licensePlateInstances.Contains(plateInstance))
                {
                    this._licensePlateInstances.Add(plateInstance);
                    this._licensePlateDetailInstances.Insert(0, new LicensePlateInstanceDetail(plateInstance));
                }
            }
        }


        /// <summary>
        /// Add list license plate instance to this log including to the detail.
        /// Records are not duplicated if already present.
        /// </summary>
        /// <param name="plateInstances">List of plate instances to add to the log.</param>
        public void AddLicensePlateInstances(IList<ILicensePlateInstance> plateInstances)
        {
            Validator<System.ArgumentException>.ThrowIfNull(plateInstances, "plateInstances input arg is null.");

            lock (this)
            {
                foreach (ILicensePlateInstance plateInstance in plateInstances)
                {
                    if (!this._licensePlateInstances.Contains(plateInstance))
                    {
                        this._licensePlateInstances.Add(plateInstance);
                        this._licensePlateDetailInstances.Insert(0, new LicensePlateInstanceDetail(plateInstance));
                    }
                }
            }
        }

        /// <summary>
        /// Resets this log for new history.
        /// </summary>
        public void Reset()
        {
            lock (this)
            {
                // Both lists are cleared together under the lock so they cannot diverge.
                this._licensePlateInstances.Clear();
                this._licensePlateDetailInstances.Clear();
            }
        }
        /// <summary>
        /// The license plate instances associated with this log.
        /// These two objects internally coordinate the values and should never diverge.
        /// </summary>
        private readonly List<ILicensePlateInstance> _licensePlateInstances = new List<ILicensePlateInstance>();

        /// <summary>
        /// The license plate instance details associated with this log.
        /// These two objects internally coordinate the values and should never diverge.
        /// </summary>
        private readonly List<ILicensePlateInstanceDetail> _licensePlateDetailInstances = new List<ILicensePlateInstanceDetail>();
    }
}
