/*
 * Client-side entity for a product category: an integer key, a required name of up to 15
 * characters, a description and picture bytes, serialized under a data contract and tracked by the
 * Entity base class. Each non-key setter skips equal values, then calls its partial Changing hook,
 * notifies, validates, stores and notifies again before its Changed hook. The CategoryID key
 * raises only PropertyChanged and is the value GetIdentity returns.
 */
namespace Examples.Web.Models
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'ProductCategory' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Examples.Web.Models")]
    public sealed partial class ProductCategory : Entity
    {
        
        private int _categoryID;

        private string _categoryName;

        private string _description;

        private byte[] _picture;
        
        #region Extensibility Method Definitions

        /// <summary>This method is invoked from the constructor once initialization is complete and can be used for further object setup.</summary>
        partial void OnCreated();

        partial void OnCategoryIDChanging(int value);

        partial void OnCategoryIDChanged();

        partial void OnCategoryNameChanging(string value);

        partial void OnCategoryNameChanged();

        partial void OnDescriptionChanging(string value);

        partial void OnDescriptionChanged();

        partial void OnPictureChanging(byte[] value);

        partial void OnPictureChanged();
        
        #endregion

        /// <summary>Initializes a new instance of the <see cref="ProductCategory"/> class.</summary>
        public ProductCategory()
        {
            // OnCreated runs after field initialization, so it sees _categoryID as 0 and the name,
            // description and picture as null.
            this.OnCreated();
        }

        /// <summary>
        /// CategoryID is the identity member; it may be given a first value but not edited
        /// afterwards, and its original value is kept for the round trip.
        /// </summary>
        [RoundtripOriginal()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        public int CategoryID
        {
            get
            {
                return this._categoryID;
            }
            set
            {
                if ((this._categoryID != value))
                {
                    // As the key, this setter skips the data-member changing and changed calls and
                    // only raises PropertyChanged.
                    this.OnCategoryIDChanging(value);
                    this.ValidateProperty("CategoryID", value);
                    this._categoryID = value;
                    this.RaisePropertyChanged("CategoryID");
                    this.OnCategoryIDChanged();
                }
            }
        }

        /// <summary>
        /// Required makes ValidateProperty reject a null or empty name, and StringLength(15)
        /// rejects a name of 16 or more characters.
        /// </summary>
        [Required()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(15)]
        public string CategoryName
        {
            get
            {
                return this._categoryName;
            }
            set
            {
                if ((this._categoryName != value))
                {
                    this.OnCategoryNameChanging(value);
                    this.RaiseDataMemberChanging("CategoryName");
                    this.ValidateProperty("CategoryName", value);
                    this._categoryName = value;
                    this.RaiseDataMemberChanged("CategoryName");
                    this.OnCategoryNameChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                if ((this._description != value))
                {
                    this.OnDescriptionChanging(value);
                    this.RaiseDataMemberChanging("Description");
                    this.ValidateProperty("Description", value);
                    this._description = value;
                    this.RaiseDataMemberChanged("Description");
                    this.OnDescriptionChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Picture
        {
            get
            {
                return this._picture;
            }
            set
            {
                // Array != compares references, not contents: assigning a new array with the same
                // bytes runs the full change sequence, while editing the stored array in place
                // raises nothing.
                if ((this._picture != value))
                {
                    this.OnPictureChanging(value);
                    this.RaiseDataMemberChanging("Picture");
                    this.ValidateProperty("Picture", value);
                    this._picture = value;
                    this.RaiseDataMemberChanged("Picture");
                    this.OnPictureChanged();
                }
            }
        }

        /// <summary>
        /// Returns the boxed _categoryID, so categories with the same CategoryID report equal
        /// identities.
        /// </summary>
        public override object GetIdentity()
        {
            return this._categoryID;
        }
    }
}
