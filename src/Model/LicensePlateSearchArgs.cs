namespace Lpr.Core.Model
{
    using System;
    using Seer.Internationalization;
    using Seer.Validation;

    /// <summary>
    /// <c>LicensePlateSearchArgs</c> object contains zero or more search arguments.
    /// </summary>
    public class LicensePlateSearchArgs : ILicensePlateSearchArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LicensePlateSearchArgs"/> class.
        /// </summary>
        /// <param name="startTime">Start timestamp.</param>
        /// <param name="endTime">End timestamp.</param>
        public LicensePlateSearchArgs(DateTime startTime, DateTime endTime)
        {
            this._startTime = startTime;
            this._endTime = endTime;
            // Both time bounds are always used; there is no way to turn them off.
            this._useEndTime = this._useStartTime = true;
        }

        /// <summary>
        /// Gets a value indicating whether this object is configured with a start time.
        /// </summary>
        public bool UseStartTime
        {
            get
            {
                return this._useStartTime;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this object is configured with an end time.
        /// </summary>
        public bool UseEndTime
        {
            get
            {
                return this._useEndTime;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this object is configured to search on camera.
        /// </summary>
        public bool UseCamera
        {
            get
            {
                return this._useCamera;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this object is configured to search on description.
        /// </summary>
        public bool UseDescription
        {
            get
            {
                return this._useDescription;
            }
        }

        /// <summary>
        /// Gets the start time of the search.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return this._startTime;
            }
        }

        /// <summary>
        /// Gets the end time of the search.
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return this._endTime;
            }
        }

        /// <summary>
        /// Add the license plate number to the search field.
        /// </summary>
        /// <param name="plateNumber">License plate number.</param>
        public void AddPlateNumber(string plateNumber)
        {
            // The flag is set even for a null or empty number, so callers decide what an empty
            // value means.
            this._plateNumber = plateNumber;
            this._usePlateNumber = true;
        }

        /// <summary>
        /// Add the license plate type to the search field.
        /// </summary>
        /// <param name="plateType">License plate type.</param>
        public void AddPlateType(int plateType)
        {
            this._plateType = plateType;
            this._usePlateType = true;
        }

        /// <summary>
        /// Add the camera to the search field.
        /// </summary>
        /// <param name="cameraId">Camera Id.</param>
        /// <param name="farmId">Farm Id.</param>
        public void AddCamera(int cameraId, uint farmId)
        {
            // Camera and farm are set together because a camera ID is only meaningful within its
            // farm.
            this._cameraId = cameraId;
            this._farmId = farmId;
            this._useCamera = true;
        }

        /// <summary>
        /// Add the metadata description to the search field.
        /// </summary>
        /// <param name="description">Metadata description to search.</param>
        public void AddDescription(string description)
        {
            // As with the plate number, the flag is set whatever value is passed.
            this._description = description;
            this._useDescription = true;
        }

        /// <summary>
        /// Gets a value indicating whether this object is configured with a license plate type.
        /// </summary>
        public bool UsePlateType
        {
            get
            {
                return this._usePlateType;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this object is configured with a license plate number.
        /// </summary>
        public bool UsePlateNumber
        {
            get
            {
                return this._usePlateNumber;
            }
        }

        /// <summary>
        /// Gets the license plate number.
        /// </summary>
        public string PlateNumber
        {
            get
            {
                return this._plateNumber;
            }
        }

        /// <summary>
        /// Gets the license plate type.
        /// </summary>
        public int PlateType
        {
            get
            {
                return this._plateType;
            }
        }

        /// <summary>
        /// Gets the camera to search.
        /// </summary>
        public int Camera
        {
            get
            {
                return this._cameraId;
            }
        }

        /// <summary>
        /// Gets the farm to search.
        /// </summary>
        public uint Farm
        {
            get
            {
                return this._farmId;
            }
        }

        /// <summary>
        /// Gets the metadata description to search.
        /// </summary>
        public string Description
        {
            get
            {
                return this._description;
            }
        }

        /// <summary>
        /// Start timestamp.
        /// </summary>
        private DateTime _startTime;

        /// <summary>
        /// End timestamp.
        /// </summary>
        private DateTime _endTime;

        /// <summary>
        /// License plate number.
        /// </summary>
        private string _plateNumber;

        /// <summary>
        /// License plate type.
        /// </summary>
        private int _plateType;

        /// <summary>
        /// Camera, farm and description values are only meaningful when their matching Use flag is
        /// set.
        /// </summary>
        private int _cameraId;
        private uint _farmId;
        private string _description;

        /// <summary>
        /// The Use flags start false, so an unset criterion is skipped rather than matched against
        /// a default value.
        /// </summary>
        private bool _useStartTime;
        private bool _useEndTime;
        private bool _usePlateNumber;
        private bool _usePlateType;
        private bool _useCamera;
        private bool _useDescription;
    }
}
