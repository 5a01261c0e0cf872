using System;

namespace Lpr.Core.Model {
    /// <summary>
    /// Default implementation of list item
    /// </summary>
    public class LicensePlateTypeItem : IComparable<LicensePlateTypeItem> {
        #region Member variables
        private string _plateName;
        private int _plateId;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates the list item
        /// </summary>
        /// <param name="name">the name</param>
        /// <param name="id">the list identifier</param>
        public LicensePlateTypeItem(string name, int id) {
            // Name and id are fixed once set, since no member changes them after construction.
            _plateName = name;
            _plateId = id;
        }
        #endregion

        #region Object overrides
        /// <summary>
        /// Overriden so the name becomes the default string representation
        /// </summary>
        public override string ToString() {
            // The plate type name is the display text, so bound controls show it directly; a null
            // name yields a null string.
            return _plateName;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the plate type name
        /// </summary>
        public string Name {
            get { return _plateName; }
        }

        /// <summary>
        /// Gets the plate type id
        /// </summary>
        public int Id {
            get { return _plateId; }
        }
        #endregion

        #region IComparable<LicensePlateTypeItem> Members

        /// <summary>
        /// Ordering depends on the name alone, so plate types sharing a name compare as equal
        /// whatever their ids.
        /// </summary>
        public int CompareTo(LicensePlateTypeItem other) {
            if (other == null) {
                // Any item sorts after null, which puts nulls first when sorting ascending.
                return 1;
            }
            // String comparison here is culture-sensitive, and a null name on this item throws.
            return _plateName.CompareTo(other.Name);
        }

        #endregion
    }
}
