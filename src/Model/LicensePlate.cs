namespace Lpr.Core.Model
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents the content of the SeerLPR.LicensePlate table.
    /// </summary>
    internal class LicensePlate : ILicensePlate, System.IComparable<ILicensePlate>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LicensePlate"/> class.
        /// </summary>
        /// <param name="plateNumber">License plate number.</param>
        /// <param name="plateType">License plate type.</param>
        /// <param name="foreColor">License plate forecolor, as an integer.</param>
        /// <param name="backColor">License plate backcolor, as an integer.</param>
        public LicensePlate(string plateNumber, int plateType, int foreColor, int backColor)
        {
            this._plateNumber = plateNumber;
            this._plateType = plateType;
            this._foreColor = foreColor;
            this._backColor = backColor;
        }

        #region ILicensePlate implementation

        /// <summary>
        /// License plate number.
        /// </summary>
        public string PlateNumber
        {
            get 
            {
                return this._plateNumber;
            }
            set 
            {
                this._plateNumber = value;
            }

        }


        /// <summary>
        /// License plate type.
        /// </summary>
        public int PlateType
        {
            get
            {
                return this._plateType;
            }
            set
            {
                this._plateType = value;
            }
        }


        /// <summary>
        /// License plate forecolor, as an integer.
        /// </summary>
        public int ForeColor
        {
            get
            {
                return this._foreColor;
            }
            set
            {
                this._foreColor = value;
            }
        }


        /// <summary>
        /// License plate backcolor, as an integer.
        /// </summary>
        public int BackColor
        {
            get
            {
                return this._backColor;
            }
            set
            {
                this._backColor = value;
            }
        }


        /// <summary>
        /// License plate metadata.
        /// </summary>
        public IList<ILicensePlateMetaData> MetaData
        {
            // The live list is returned, so callers can change it without going through
            // AddMetaData.
            get 
            {
                return this._metaData;
            }
        }


        /// <summary>
        /// Add license plate metadata.
        /// </summary>
        /// <param name="data">License plate metadata.</param>
        public void AddMetaData(ILicensePlateMetaData data)
        {
            if (data == null)
            {
                throw new System.ArgumentNullException("data");
            }

            // Duplicates are kept; the list grows with every call.
            this._metaData.Add(data);
        }


        /// <summary>
        /// Add license plate metadata.
        /// </summary>
        /// <param name="data">License plate metadata.</param>
        public void AddMetaData(IList<ILicensePlateMetaData> data)
        {
            if (data == null)
            {
                throw new System.ArgumentNullException("data");
            }

            // The caller's list is copied in, so later changes to it do not affect this plate.
            this._metaData.AddRange(data);
        }


        /// <summary>
        /// Clear license plate metadata.
        /// </summary>
        public void ClearMetaData()
        {
            // Only the metadata is cleared; number, type and colours stay.
            this._metaData.Clear();
        }

        #endregion


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>String that represents the current object.</returns>
        public override string ToString()
        {
            return this._plateNumber;
        }


        #region System.IComparable<ILicensePlate> members

        /// <summary>
        /// Compares two object instances.
        /// </summary>
        /// <param name="other">Other object to compare to this one.</param>
        /// <returns>0 if equal, -1 if this comes before <paramref name="other"/> in ascending sort order, and 1 if this comes after.</returns>
        public int CompareTo(ILicensePlate other)
        {
            if (other == null)
            {
                return 1;
            }

            // The reference check short-circuits the common self-compare; sorting is by plate type
            // first, then by plate number.
            if (object.ReferenceEquals(other, this))
            {
                return 0;
            }

            // Ordering uses type and number, but equality below uses the number only, so two
            // plates of different types can be Equals yet compare unequal.
            if (this.PlateType == other.PlateType)
            {
                // Throws if this plate's number is null; a null number on the other side sorts
                // before any text.
                return this._plateNumber.CompareTo(other.PlateNumber);
            }

            return this.PlateType.CompareTo(other.PlateType);
        }

        #endregion


        /// <summary>
        /// Local equals method that handles null compare.
        /// </summary>
        /// <param name="otherPlate">Other license plate to compare to this one.</param>
        /// <returns>True if the two license plates are equal, otherwise false.</returns>
        private bool Equals(ILicensePlate otherPlate)
        {
            // Reached with null both for a null argument and for any object that is not a
            // LicensePlate.
            if (otherPlate == null)
            {
                return false;
            }

            return (otherPlate.PlateNumber == this.PlateNumber);
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Only LicensePlate instances can be equal; another ILicensePlate implementation with
            // the same number is not.
            ILicensePlate otherPlate = obj as LicensePlate;

            return this.Equals(otherPlate);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        public override int GetHashCode()
        {
            // Equals compares plate numbers, so the number is hashed.
            return this._plateNumber == null ? 0 : this._plateNumber.GetHashCode();
        }


        /// <summary>
        /// License plate number.
        /// </summary>
        private string _plateNumber;

        /// <summary>
        /// License plate type.
        /// </summary>
        private int _plateType;

        /// <summary>
        /// License plate forecolor, as an integer.
        /// </summary>
        private int _foreColor;

        /// <summary>
        /// License plate backcolor, as an integer.
        /// </summary>
        private int _backColor;

        /// <summary>
        /// License plate metadata.
        /// </summary>
        private List<ILicensePlateMetaData> _metaData = new List<ILicensePlateMetaData>();
    }
}
