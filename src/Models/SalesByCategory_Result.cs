/*
 * Client-side entity for one row of a sales-by-category result, pairing a product name with an
 * optional total purchase amount. The product name serves both as the key and as the value
 * GetIdentity returns, while the total follows the usual setter sequence of partial hook, change
 * notification, validation, assignment, notification and hook.
 */
namespace Examples.Web.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'SalesByCategory_Result' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Examples.Web.Models")]
    public sealed partial class SalesByCategory_Result : Entity
    {
        
        private string _productName;

        private decimal? _totalPurchase;
        
        #region Extensibility Method Definitions

        /// <summary>This method is invoked from the constructor once initialization is complete and can be used for further object setup.</summary>
        partial void OnCreated();

        partial void OnProductNameChanging(string value);

        partial void OnProductNameChanged();

        partial void OnTotalPurchaseChanging(decimal? value);

        partial void OnTotalPurchaseChanged();
        
        #endregion

        /// <summary>Initializes a new instance of the <see cref="SalesByCategory_Result"/> class.</summary>
        public SalesByCategory_Result()
        {
            this.OnCreated();
        }

        /// <summary>
        /// ProductName is the key, is required and holds at most 40 characters; it can be given a
        /// first value but not edited afterwards, and its original is kept for round trips.
        /// </summary>
        [Key()]
        [Editable(false, AllowInitialValue=true)]
        [RoundtripOriginal()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [Required()]
        [StringLength(40)]
        public string ProductName
        {
            get
            {
                return this._productName;
            }
            set
            {
                if ((this._productName != value))
                {
                    // As the key, this setter only raises PropertyChanged and skips the
                    // data-member notifications that the TotalPurchase setter uses.
                    this.OnProductNameChanging(value);
                    this.ValidateProperty("ProductName", value);
                    this._productName = value;
                    this.RaisePropertyChanged("ProductName");
                    this.OnProductNameChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? TotalPurchase
        {
            get
            {
                return this._totalPurchase;
            }
            set
            {
                if ((this._totalPurchase != value))
                {
                    this.OnTotalPurchaseChanging(value);
                    this.RaiseDataMemberChanging("TotalPurchase");
                    this.ValidateProperty("TotalPurchase", value);
                    this._totalPurchase = value;
                    this.RaiseDataMemberChanged("TotalPurchase");
                    this.OnTotalPurchaseChanged();
                }
            }
        }

        /// <summary>
        /// Identity is the product name string itself, so two result rows with the same ProductName
        /// report equal identities, and a row with no name yet reports null.
        /// </summary>
        public override object GetIdentity()
        {
            return this._productName;
        }
    }
}
