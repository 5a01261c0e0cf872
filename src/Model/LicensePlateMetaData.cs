namespace Lpr.Core.Model
{
    /// <summary>
    /// Implementation of the ILicensePlateMetaData interface.
    /// </summary>
    internal class LicensePlateMetaData : ILicensePlateMetaData, System.IComparable<ILicensePlateMetaData>
    {

        /// <summary>
        /// Constructor initializes the metadata.
        /// </summary>
        /// <param name="tag">Value of the license plate metadata instance.</param>
        /// <param name="classification">Classification of the license plate metadata instance.</param>
        public LicensePlateMetaData(string tag, MetaDataClassification classification)
        {
            // Order is not set here and starts at 0 until assigned.
            this._tag = tag;
            this._dataClassification = classification;
        }

        /// <summary>
        /// Gets or sets the tag of this metadata.
        /// </summary>
        public string Tag
        {
            get
            {
                return this._tag;
            }
            set
            {
                this._tag = value;
            }
        }

        /// <summary>
        /// Gets or sets the classification of this metadata.
        /// </summary>
        public MetaDataClassification DataClassification
        {
            get
            {
                return this._dataClassification;
            }
            set
            {
                this._dataClassification = value;
            }
        }

        /// <summary>
        /// Gets or sets the order by which this metadata is sorted.
        /// </summary>
        public int Order
        {
            get
            {
                return this._order;
            }
            set
            {
                this._order = value;
            }
        }

        /// <summary>
        /// Compare this license plate metadata instance to another.
        /// </summary>
        /// <param name="other">Other instance to compare.</param>
        /// <returns><c>0</c> if equal, <c>-1</c> if this instance comes before <c>other</c> in sort order, and <c>1</c> if this instance comes after.</returns>
        public int CompareTo(ILicensePlateMetaData other)
        {
            if (other == null)
            {
                return 1;
            }

            // Only Order is compared, so tags with equal order have no defined relative position
            // after a sort.
            if (object.ReferenceEquals(other, this))
            {
                return 0;
            }

            // Tag and classification take no part in the comparison.
            return this.Order.CompareTo(other.Order);
        }

        /// <summary>
        /// Value of the metadata instance.
        /// </summary>
        private string _tag;

        /// <summary>
        /// Classification of the license plate metadata instance.
        /// </summary>
        private MetaDataClassification _dataClassification;

        /// <summary>
        /// Order by which this metadata is sorted.
        /// </summary>
        private int _order;

    }
}
