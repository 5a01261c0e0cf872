namespace Lpr.Core.Model
{
    using System;

    /// <summary>
    /// Represents the contents of the SeerLPR.LicensePlateLog table.
    /// </summary>
    internal class LicensePlateInstance : ILicensePlateInstance, IComparable<ILicensePlateInstance>, IEquatable<ILicensePlateInstance>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LicensePlateInstance"/> class.
        /// </summary>
        /// <param name="plate">License plate in this license plate log instance.</param>
        /// <param name="sTimestamp">Log instance start timestamp.</param>
        /// <param name="eTimestamp">Log instance end timestamp.</param>
        /// <param name="confidence">OCR confidence associated with this license plate.</param>
        /// <param name="farmID">License plate log instance farm ID.</param> 
        /// <param name="farmName">License plate log instance farm name.</param> 
        /// <param name="cameraID">License plate log instance camera ID.</param> 
        /// <param name="cameraName">License plate log instance camera name.</param> 
        /// <param name="alternatePlates">Alternate plates.</param> 
        public LicensePlateInstance(ILicensePlate plate, DateTime sTimestamp, DateTime eTimestamp, int confidence, uint farmID, string farmName, int cameraID, string cameraName, string alternatePlates)
        {
            this._licensePlate = plate;
            this._startTimestamp = sTimestamp;
            this._endTimestamp = eTimestamp;
            this._farmID = farmID;
            this._cameraID = cameraID;
            this._confidence = confidence;
            this._farmName = farmName;
            this._cameraName = cameraName;
            this._alternatePlates = alternatePlates;
        }


        #region ILicensePlateInstance implementation

        /// <summary>
        /// OCR confidence.
        /// </summary>
        public int Confidence
        {
            get
            {
                return this._confidence;
            }
            set
            {
                this._confidence = value;
            }
        }


        /// <summary>
        /// Farm Id.
        /// </summary>
        public uint FarmId
        {
            get
            {
                return this._farmID;
            }
            set
            {
                this._farmID = value;
            }
        }


        /// <summary>
        /// Farm name.
        /// </summary>
        public string FarmName
        {
            get
            {
                return this._farmName;
            }
            set
            {
                this._farmName = value;
            }
        }


        /// <summary>
        /// Camera Id.
        /// </summary>
        public int CameraId
        {
            get
            {
                return this._cameraID;
            }
            set
            {
                this._cameraID = value;
            }
        }


        /// <summary>
        /// Camera name.
        /// </summary>
        public string CameraName
        {
            get
            {
                return this._cameraName;
            }
            set
            {
                this._cameraName = value;
            }
        }


        /// <summary>
        /// Starting time of the plate instance.
        /// </summary>
        public DateTime StartTimestamp
        {
            get
            {
                return this._startTimestamp;
            }
            set
            {
                this._startTimestamp = value;
            }
        }


        /// <summary>
        /// Ending time of the plate instance.
        /// </summary>
        public DateTime EndTimestamp
        {
            get
            {
                return this._endTimestamp;
            }
            set
            {
                this._endTimestamp = value;
            }
        }


        /// <summary>
        /// Local time of starting time of the plate instance.
        /// </summary>
        public DateTime LocalStartTimestamp
        {
            get
            {
                // ToLocalTime treats an Unspecified kind as UTC, so the stored timestamps are
                // expected to be UTC or tagged with their kind.
                return this._startTimestamp.ToLocalTime();
            }
        }


        /// <summary>
        /// Local time of ending time of the plate instance.
        /// </summary>
        public DateTime LocalEndTimestamp
        {
            get
            {
                return this._endTimestamp.ToLocalTime();
            }
        }


        /// <summary>
        /// License plate region.
        /// </summary>
        public string Region
        {
            get 
            {
                // Reads Plate without a null check, so an instance built with a null plate throws
                // here.
                return Seer.Internationalization.Translator.PlateTypeToString(this.Plate.PlateType);
            }
        }


        /// <summary>
        /// License plate in this plate log instance.
        /// </summary>
        public ILicensePlate Plate
        {
            get
            {
                return this._licensePlate;
            }
            set
            {
                this._licensePlate = value;
            }
        }

        /// <summary>
        ///  Gets and sets possible alternate plates.
        /// </summary>
        public string AlternatePlates
        {
            get
            {
                return this._alternatePlates;
            }
            set
            {
                this._alternatePlates = value;
            }
        }
        #endregion


        /// <summary>
        /// Compare this license plate log instance to another instance, using start timestamp, farm ID, camera ID, and license plate text.
        /// </summary>
        /// <param name="other">Other license plate log instance.</param>
        /// <returns><c>0</c> if equal, <c>-1</c> if this instance comes before <c>other</c> in sort order, and <c>1</c> if this instance comes after.</returns>
        public int CompareTo(ILicensePlateInstance other)
        {
            if (other == null)
            {
                return 1;
            }

            if (object.ReferenceEquals(other, this))
            {
                return 0;
            }

            // Sort key order is start time, farm, camera, plate number, plate type; CompareTo and
            // Equals use the same five fields, so they agree.
            int compareResult = this.StartTimestamp.CompareTo(other.StartTimestamp);

            if (compareResult != 0)
            {
                return compareResult;
            }

            compareResult = this.FarmId.CompareTo(other.FarmId);

            if (compareResult != 0)
            {
                return compareResult;
            }

            compareResult = this.CameraId.CompareTo(other.CameraId);

            if (compareResult != 0)
            {
                return compareResult;
            }

            // Throws if either plate or its number is null.
            compareResult = this.Plate.PlateNumber.CompareTo(other.Plate.PlateNumber);

            if (compareResult != 0)
            {
                return compareResult;
            }

            return this.Plate.PlateType.CompareTo(other.Plate.PlateType);
        }


        #region System.IEquatable<ILicensePlateInstance> implementation

        /// <summary>
        /// License plate log equality compare.
        /// </summary>
        /// <param name="other">Other license plate log to compare to this one.</param>
        /// <returns><c>true</c> if <c>other</c> has the same camera, farm, start timestamp and plate as this instance, otherwise <c>false</c>.</returns>
        public bool Equals(ILicensePlateInstance other)
        {
            if (other == null)
            {
                return false;
            }

            // End timestamp, confidence, names and alternate plates are ignored, so an updated
            // sighting still equals its earlier copy.
            return (this.CameraId == other.CameraId) && 
                (this.FarmId == other.FarmId) &&
                (this.StartTimestamp == other.StartTimestamp) &&
                (this.Plate.PlateNumber == other.Plate.PlateNumber) &&
                (this.Plate.PlateType == other.Plate.PlateType);
        }

        #endregion


        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Any ILicensePlateInstance implementation can compare equal, not just this class.
            return this.Equals(obj as ILicensePlateInstance);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, 
        /// suitable for use in hashing algorithms and data structures like a hash table.
        /// Uses the start timestamp for the basis of the hash.</returns>
        public override int GetHashCode()
        {
            // Only the start time is hashed, which is consistent with Equals because equal
            // instances share a start time; sightings at the same instant collide.
            return this.StartTimestamp.GetHashCode();
        }


        /// <summary>
        /// Starting time of the plate instance.
        /// </summary>
        private DateTime _startTimestamp;

        /// <summary>
        /// End time of the plate instance.
        /// </summary>
        private DateTime _endTimestamp;

        /// <summary>
        /// License plate in this license plate log instance.
        /// </summary>
        private ILicensePlate _licensePlate;

        /// <summary>
        /// Farm ID.
        /// </summary>
        private uint _farmID;

        /// <summary>
        /// Camera ID.
        /// </summary>
        private int _cameraID;

        /// <summary>
        /// License plate instance OCR confidence value.
        /// </summary>
        private int _confidence;

        /// <summary>
        /// Name of the farm.
        /// </summary>
        private string _farmName;

        /// <summary>
        /// Name of the camera.
        /// </summary>
        private string _cameraName;

        /// <summary>
        /// Any alternative plates.
        /// </summary>
        private string _alternatePlates;
    }
}
