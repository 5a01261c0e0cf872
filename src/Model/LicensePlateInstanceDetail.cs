namespace Lpr.Core.Model
{
    using Lpr.Core.Controller;
    using System;

    /// <summary>
    /// Represents the contents of the licenseplateinstancedetail table.
    /// </summary>
    public class LicensePlateInstanceDetail : ILicensePlateInstanceDetail
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LicensePlateInstanceDetail"/> class.
        /// </summary>
        /// <param name="plateInstance">License plate instance used to construct this object.</param>
        public LicensePlateInstanceDetail(ILicensePlateInstance plateInstance)
        {
            if (plateInstance == null)
            {
                // Rejects null with ArgumentException rather than ArgumentNullException.
                throw new ArgumentException(Resources.plateInstanceParamError, "plateInstance");
            }

            this._plateInstance = plateInstance;
            // Metadata is interpreted once here; metadata added to the plate later does not change
            // Description or DetailedDescription.
            this._metadataInterpreter = new LicensePlateMetaDataInterpreter(this._plateInstance.Plate);
        }
        /// <summary>
        /// Gets the plate number of this plate instance.
        /// </summary>
        public string Plate
        {
            get
            {
                return this._plateInstance.Plate.PlateNumber;
            }
        }

        /// <summary>
        /// Gets the plate type of this plate instance.
        /// </summary>
        public string PlateType
        {
            get
            {
                return Seer.Internationalization.Translator.PlateTypeToString(this._plateInstance.Plate.PlateType);
            }
        }

        /// <summary>
        /// Gets the farm name of this plate instance.
        /// </summary>
        public string FarmName
        {
            get
            {
                return this._plateInstance.FarmName;
            }
        }

        /// <summary>
        /// Gets the camera name of this plate instance.
        /// </summary>
        public string CameraName
        {
            get
            {
                return this._plateInstance.CameraName;
            }
        }

        /// <summary>
        /// Gets the date of this plate instance.
        /// </summary>
        public string Date
        {
            get
            {
                return this._plateInstance.LocalStartTimestamp.ToShortDateString();
            }
        }

        /// <summary>
        /// Gets the time of this plate instance.
        /// </summary>
        public string Time
        {
            get
            {
                return this._plateInstance.LocalStartTimestamp.ToShortTimeString();
            }
        }

        /// <summary>
        /// Gets the duration of this plate instance.
        /// </summary>
        public string Duration
        {
            get
            {
                // Both ends are converted to local time before subtracting, so a daylight-saving
                // change between them can shift the result by an hour.
                TimeSpan ts = this._plateInstance.LocalEndTimestamp - this._plateInstance.LocalStartTimestamp;
                // Fractions are truncated: 2.9 seconds gives 2.
                int seconds = (int)ts.TotalSeconds;

                // Zero or negative durations, including an end before the start, are shown as 1
                // second so the display is never 0.
                if (seconds <= 0)
                {
                    seconds = 1;
                }

                // Exactly one second uses the singular resource string, every other count the
                // plural one.
                if (seconds == 1)
                {
                    return string.Format(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, Seer.Internationalization.Translator.GetString(Seer.Internationalization.ResourceID.T_LPR_SECOND), seconds.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                }

                return string.Format(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, Seer.Internationalization.Translator.GetString(Seer.Internationalization.ResourceID.T_LPR_SECONDS), seconds.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
            }
        }

        /// <summary>
        /// Gets the description of the plate instance.
        /// </summary>
        public string Description
        {
            get
            {
                return this._metadataInterpreter.Description();
            }
        }

        /// <summary>
        /// Navigates the supplied camera view to this instance.
        /// </summary>
        /// <param name="view">The view in which to navigate.</param>
        public void NavigateToThisInstance(SeerInterfaces.ICameraView view)
        {
            if (view == null)
            {
                // A null view is ignored silently rather than treated as an error.
                return;
            }

            // The UTC start timestamp is passed, not the local one, and the camera ID is cast to
            // uint, so a negative ID wraps to a large value.
            view.SwitchToCameraHistorical(string.Empty, string.Empty, this._plateInstance.FarmId, (uint)this._plateInstance.CameraId, this._plateInstance.StartTimestamp, false);
        }

        /// <summary>
        /// Gets the confidence of the plate instance.
        /// </summary>
        public int Confidence
        {
            get
            {
                return this._plateInstance.Confidence;
            }
        }

        /// <summary>
        /// Gets the detailed description of the plate instance.
        /// </summary>
        public string DetailedDescription
        {
            get
            {
                return this._metadataInterpreter.DetailedDescription();
            }
        }

        /// <summary>
        /// License plate instance used to constuct this object.
        /// </summary>
        private ILicensePlateInstance _plateInstance;

        /// <summary>
        /// License plate instance metadata interpreter.
        /// </summary>
        private LicensePlateMetaDataInterpreter _metadataInterpreter;

    }
}
