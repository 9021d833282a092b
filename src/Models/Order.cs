/*
 * Client-side entity for an order record, holding customer, employee, date, freight and shipping
 * fields that are serialized under a data contract and tracked by the Entity base class. Every
 * non-key setter follows one sequence: it ignores a value equal to the current one, calls a
 * partial Changing hook with the new value, notifies the base class, validates, stores the value,
 * then notifies again and calls the partial Changed hook. OrderID is the key: it raises only
 * PropertyChanged, keeps its original value for round trips, and supplies the value GetIdentity
 * returns.
 */
namespace Examples.Web.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'Order' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Examples.Web.Models")]
    public sealed partial class Order : Entity
    {
        
        private string _customerID;

        private int? _employeeID;

        private decimal? _freight;

        private DateTime? _orderDate;

        /// <summary>
        /// Read by GetIdentity as well as the OrderID getter, so whatever value this holds is the
        /// identity the entity reports.
        /// </summary>
        private int _orderID;

        private DateTime? _requiredDate;

        private string _shipAddress;

        private string _shipCity;

        private string _shipCountry;

        private string _shipName;

        private DateTime? _shippedDate;

        private string _shipPostalCode;

        private string _shipRegion;

        private int? _shipVia;
        
        #region Extensibility Method Definitions

        /// <summary>This method is invoked from the constructor once initialization is complete and can be used for further object setup.</summary>
        partial void OnCreated();

        /// <summary>
        /// Each Changing hook receives the proposed value while the field still holds the old one,
        /// and each Changed hook runs after the new value is stored. A hook that no other part of
        /// this partial class implements does nothing, because calls to unimplemented partial
        /// methods are dropped by the language.
        /// </summary>
        partial void OnCustomerIDChanging(string value);

        partial void OnCustomerIDChanged();

        partial void OnEmployeeIDChanging(int? value);

        partial void OnEmployeeIDChanged();

        partial void OnFreightChanging(decimal? value);

        partial void OnFreightChanged();

        partial void OnOrderDateChanging(DateTime? value);

        partial void OnOrderDateChanged();

        partial void OnOrderIDChanging(int value);

        partial void OnOrderIDChanged();

        partial void OnRequiredDateChanging(DateTime? value);

        partial void OnRequiredDateChanged();

        partial void OnShipAddressChanging(string value);

        partial void OnShipAddressChanged();

        partial void OnShipCityChanging(string value);

        partial void OnShipCityChanged();

        partial void OnShipCountryChanging(string value);

        partial void OnShipCountryChanged();

        partial void OnShipNameChanging(string value);

        partial void OnShipNameChanged();

        partial void OnShippedDateChanging(DateTime? value);

        partial void OnShippedDateChanged();

        partial void OnShipPostalCodeChanging(string value);

        partial void OnShipPostalCodeChanged();

        partial void OnShipRegionChanging(string value);

        partial void OnShipRegionChanged();

        partial void OnShipViaChanging(int? value);

        partial void OnShipViaChanged();
        
        #endregion

        /// <summary>Initializes a new instance of the <see cref="Order"/> class.</summary>
        public Order()
        {
            // OnCreated runs after field initialization, so an implementation sees the defaults:
            // null for every string and nullable field and 0 for the OrderID key.
            this.OnCreated();
        }

        /// <summary>
        /// StringLength(5) caps CustomerID at five characters, and the ValidateProperty call in the
        /// setter checks each incoming value against that cap before it is stored.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(5)]
        public string CustomerID
        {
            get
            {
                return this._customerID;
            }
            set
            {
                // String != compares contents, so assigning an equal string skips every hook,
                // notification and validation step below; setting "ABCDE" when the field already
                // holds "ABCDE" changes nothing and raises nothing.
                if ((this._customerID != value))
                {
                    this.OnCustomerIDChanging(value);
                    // The base class is told of the edit before the assignment, while the old
                    // value is still in the field.
                    this.RaiseDataMemberChanging("CustomerID");
                    // Validation runs on the incoming value before it replaces the old one, so the
                    // five-character rule is applied to the value being set rather than the value
                    // being replaced.
                    this.ValidateProperty("CustomerID", value);
                    this._customerID = value;
                    // The Changed notification and hook come after the assignment, so anything
                    // reading CustomerID in response sees the new value.
                    this.RaiseDataMemberChanged("CustomerID");
                    this.OnCustomerIDChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int? EmployeeID
        {
            get
            {
                return this._employeeID;
            }
            set
            {
                // The lifted != on int? treats two nulls as equal and null as different from any
                // number, so changing EmployeeID from null to 0 runs the full sequence while null
                // to null does nothing.
                if ((this._employeeID != value))
                {
                    this.OnEmployeeIDChanging(value);
                    this.RaiseDataMemberChanging("EmployeeID");
                    this.ValidateProperty("EmployeeID", value);
                    this._employeeID = value;
                    this.RaiseDataMemberChanged("EmployeeID");
                    this.OnEmployeeIDChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? Freight
        {
            get
            {
                return this._freight;
            }
            set
            {
                // Decimal comparison is by numeric value, so 12.5m and 12.50m count as equal and
                // assigning one over the other is skipped even though their scales differ.
                if ((this._freight != value))
                {
                    this.OnFreightChanging(value);
                    this.RaiseDataMemberChanging("Freight");
                    this.ValidateProperty("Freight", value);
                    this._freight = value;
                    this.RaiseDataMemberChanged("Freight");
                    this.OnFreightChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime? OrderDate
        {
            get
            {
                return this._orderDate;
            }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so replacing a value with one
                // of the same ticks but a different Kind is treated as no change and the stored
                // Kind stays as it was.
                if ((this._orderDate != value))
                {
                    this.OnOrderDateChanging(value);
                    this.RaiseDataMemberChanging("OrderDate");
                    this.ValidateProperty("OrderDate", value);
                    this._orderDate = value;
                    this.RaiseDataMemberChanged("OrderDate");
                    this.OnOrderDateChanged();
                }
            }
        }

        /// <summary>
        /// Key marks OrderID as the identity member; Editable(false, AllowInitialValue=true) allows
        /// a first value but not later edits, and RoundtripOriginal keeps the original value so it
        /// travels back with changes.
        /// </summary>
        [Key()]
        [Editable(false, AllowInitialValue=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [RoundtripOriginal()]
        public int OrderID
        {
            get
            {
                return this._orderID;
            }
            set
            {
                if ((this._orderID != value))
                {
                    // Unlike the other setters, this one calls neither RaiseDataMemberChanging nor
                    // RaiseDataMemberChanged and only raises PropertyChanged, so a key change
                    // notifies bindings without passing through the base class's data-member
                    // change path.
                    this.OnOrderIDChanging(value);
                    this.ValidateProperty("OrderID", value);
                    this._orderID = value;
                    this.RaisePropertyChanged("OrderID");
                    this.OnOrderIDChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime? RequiredDate
        {
            get
            {
                return this._requiredDate;
            }
            set
            {
                if ((this._requiredDate != value))
                {
                    this.OnRequiredDateChanging(value);
                    this.RaiseDataMemberChanging("RequiredDate");
                    this.ValidateProperty("RequiredDate", value);
                    this._requiredDate = value;
                    this.RaiseDataMemberChanged("RequiredDate");
                    this.OnRequiredDateChanged();
                }
            }
        }

        /// <summary>
        /// The string limits differ per field: 60 here, 15 for city, country and region, 40 for
        /// name and 10 for postal code; a 61-character address fails the ValidateProperty check in
        /// this setter.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(60)]
        public string ShipAddress
        {
            get
            {
                return this._shipAddress;
            }
            set
            {
                if ((this._shipAddress != value))
                {
                    this.OnShipAddressChanging(value);
                    this.RaiseDataMemberChanging("ShipAddress");
                    this.ValidateProperty("ShipAddress", value);
                    this._shipAddress = value;
                    this.RaiseDataMemberChanged("ShipAddress");
                    this.OnShipAddressChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(15)]
        public string ShipCity
        {
            get
            {
                return this._shipCity;
            }
            set
            {
                if ((this._shipCity != value))
                {
                    this.OnShipCityChanging(value);
                    this.RaiseDataMemberChanging("ShipCity");
                    this.ValidateProperty("ShipCity", value);
                    this._shipCity = value;
                    this.RaiseDataMemberChanged("ShipCity");
                    this.OnShipCityChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(15)]
        public string ShipCountry
        {
            get
            {
                return this._shipCountry;
            }
            set
            {
                if ((this._shipCountry != value))
                {
                    this.OnShipCountryChanging(value);
                    this.RaiseDataMemberChanging("ShipCountry");
                    this.ValidateProperty("ShipCountry", value);
                    this._shipCountry = value;
                    this.RaiseDataMemberChanged("ShipCountry");
                    this.OnShipCountryChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(40)]
        public string ShipName
        {
            get
            {
                return this._shipName;
            }
            set
            {
                if ((this._shipName != value))
                {
                    this.OnShipNameChanging(value);
                    this.RaiseDataMemberChanging("ShipName");
                    this.ValidateProperty("ShipName", value);
                    this._shipName = value;
                    this.RaiseDataMemberChanged("ShipName");
                    this.OnShipNameChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime? ShippedDate
        {
            get
            {
                return this._shippedDate;
            }
            set
            {
                if ((this._shippedDate != value))
                {
                    this.OnShippedDateChanging(value);
                    this.RaiseDataMemberChanging("ShippedDate");
                    this.ValidateProperty("ShippedDate", value);
                    this._shippedDate = value;
                    this.RaiseDataMemberChanged("ShippedDate");
                    this.OnShippedDateChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(10)]
        public string ShipPostalCode
        {
            get
            {
                return this._shipPostalCode;
            }
            set
            {
                if ((this._shipPostalCode != value))
                {
                    this.OnShipPostalCodeChanging(value);
                    this.RaiseDataMemberChanging("ShipPostalCode");
                    this.ValidateProperty("ShipPostalCode", value);
                    this._shipPostalCode = value;
                    this.RaiseDataMemberChanged("ShipPostalCode");
                    this.OnShipPostalCodeChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(15)]
        public string ShipRegion
        {
            get
            {
                return this._shipRegion;
            }
            set
            {
                if ((this._shipRegion != value))
                {
                    this.OnShipRegionChanging(value);
                    this.RaiseDataMemberChanging("ShipRegion");
                    this.ValidateProperty("ShipRegion", value);
                    this._shipRegion = value;
                    this.RaiseDataMemberChanged("ShipRegion");
                    this.OnShipRegionChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int? ShipVia
        {
            get
            {
                return this._shipVia;
            }
            set
            {
                if ((this._shipVia != value))
                {
                    this.OnShipViaChanging(value);
                    this.RaiseDataMemberChanging("ShipVia");
                    this.ValidateProperty("ShipVia", value);
                    this._shipVia = value;
                    this.RaiseDataMemberChanged("ShipVia");
                    this.OnShipViaChanged();
                }
            }
        }

        /// <summary>
        /// Returns the boxed _orderID as the value the entity container uses to match entities, so
        /// two Order instances with the same OrderID report equal identities, and a new Order
        /// reports 0 until its key is set.
        /// </summary>
        public override object GetIdentity()
        {
            return this._orderID;
        }
    }
}
