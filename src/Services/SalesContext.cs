using System;
using System.ComponentModel.DataAnnotations;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;

namespace Examples.Web.Services
{
    /// <summary>
    /// A client context for the sales service. Every query is read-only, and each result type has
    /// one entity set in which loaded entities are kept by their key.
    /// </summary>
    public sealed class SalesContext : DomainContext
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SalesContext"/> class.
        /// </summary>
        public SalesContext() :
            this(new WebDomainClient<ISalesServiceContract>(new Uri("Examples-Web-Services-SalesService.svc", UriKind.Relative)))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SalesContext"/> class with the specified service URI.
        /// </summary>
        /// <param name="serviceUri">URI of the service.</param>
        public SalesContext(Uri serviceUri) :
            this(new WebDomainClient<ISalesServiceContract>(serviceUri))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SalesContext"/> class with the specified <see cref="DomainClient"/> instance.
        /// </summary>
        /// <param name="domainClient"><see cref="DomainClient"/> instance.</param>
        public SalesContext(DomainClient domainClient) :
            base(domainClient)
        {
        }

        /// <summary>
        /// Gets a collection of query instances of type <see cref="Year"/>.
        /// </summary>
        public EntitySet<Year> Years
        {
            get
            {
                // The set comes from the container built in CreateEntityContainer, so each type
                // exposed here must be registered there.
                return this.EntityContainer.GetEntitySet<Year>();
            }
        }
        /// <summary>
        /// Gets a collection of query instances of type <see cref="Examples.Web.Models.Order"/>.
        /// </summary>
        public EntitySet<Examples.Web.Models.Order> Orders
        {
            get
            {
                return this.EntityContainer.GetEntitySet<Examples.Web.Models.Order>();
            }
        }

        /// <summary>
        /// Gets a collection of query instances of type <see cref="Examples.Web.Models.ProductCategory"/>.
        /// </summary>
        public EntitySet<Examples.Web.Models.ProductCategory> ProductCategories
        {
            get
            {
                return this.EntityContainer.GetEntitySet<Examples.Web.Models.ProductCategory>();
            }
        }

        /// <summary>
        /// Gets a collection of query instances of type <see cref="Examples.Web.Models.SalesByCategory_Result"/>.
        /// </summary>
        public EntitySet<Examples.Web.Models.SalesByCategory_Result> SalesByCategory_Results
        {
            get
            {
                return this.EntityContainer.GetEntitySet<Examples.Web.Models.SalesByCategory_Result>();
            }
        }

        /// <summary>
        /// Creates a new query for the 'GetDistinctOrderYears' operation.
        /// </summary>
        public EntityQuery<Year> GetDistinctOrderYearsQuery()
        {
            // The name passed must be this method's own name. Null means there are no parameters
            // to validate.
            this.ValidateMethod("GetDistinctOrderYearsQuery", null);
            // The third argument marks the query as free of side effects, which fits the WebGet
            // binding on the contract. The fourth makes it composable, so callers can add filters,
            // ordering or paging that travel to the service with the request.
            return base.CreateQuery<Year>("GetDistinctOrderYears", null, false, true);
        }

        /// <summary>
        /// Creates a new query for the 'GetOrders' operation.
        /// </summary>
        public EntityQuery<Examples.Web.Models.Order> GetOrdersQuery()
        {
            this.ValidateMethod("GetOrdersQuery", null);
            return base.CreateQuery<Examples.Web.Models.Order>("GetOrders", null, false, true);
        }

        /// <summary>
        /// Creates a new query for the 'GetProductCategories' operation.
        /// </summary>
        public EntityQuery<Examples.Web.Models.ProductCategory> GetProductCategoriesQuery()
        {
            this.ValidateMethod("GetProductCategoriesQuery", null);
            return base.CreateQuery<Examples.Web.Models.ProductCategory>("GetProductCategories", null, false, true);
        }

        /// <summary>
        /// Creates a new query for the 'GetSalesByCategory' operation.
        /// </summary>
        public EntityQuery<Examples.Web.Models.SalesByCategory_Result> GetSalesByCategoryQuery(string categoryName, string ordYear)
        {
            // The keys must match the service operation's parameter names exactly, and
            // ValidateMethod checks the values before the query is built. Null arguments are
            // passed through as null, and the year goes as a string, not a number.
            System.Collections.Generic.Dictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object>();
            parameters.Add("categoryName", categoryName);
            parameters.Add("ordYear", ordYear);
            this.ValidateMethod("GetSalesByCategoryQuery", parameters);
            return base.CreateQuery<Examples.Web.Models.SalesByCategory_Result>("GetSalesByCategory", parameters, false, true);
        }

        /// <summary>
        /// Creates a new <see cref="EntityContainer"/> instance.
        /// </summary>
        /// <returns>A new 'SalesContextEntityContainer' instance.</returns>
        protected override EntityContainer CreateEntityContainer()
        {
            // The base class calls this to build the container that holds the entity sets.
            return new SalesContextEntityContainer();
        }

        /// <summary>
        /// Service contract.
        /// </summary>
        [System.ServiceModel.ServiceContractAttribute()]
        public interface ISalesServiceContract
        {
            /// <summary>
            /// AsyncPattern Begin method for the 'GetDistinctOrderYears' operation.
            /// In most cases, this method should not be called directly.
            /// </summary>
            /// <param name="callback">Standard AsyncPattern callback</param>
            /// <param name="asyncState">Standard AsyncPattern asyncState</param>
            /// <returns>Standard BeginInvoke AsyncPattern return</returns>
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SalesService/GetDistinctOrderYearsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/SalesService/GetDistinctOrderYears", ReplyAction = "http://tempuri.org/SalesService/GetDistinctOrderYearsResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetDistinctOrderYears(System.AsyncCallback callback, object asyncState);

            /// <summary>
            /// Gets the results from the IAsyncResult returned from the BeginGetDistinctOrderYears method.
            /// In most cases, the Begin and End methods should both be called by the client from the same AsyncCallback callback method.
            /// </summary>
            /// <param name="result">The IAsyncResult returned from BeginGetDistinctOrderYears method</param>
            /// <returns>QueryResult that must be cast to concrete query result type as defined by the service</returns>
            QueryResult<Year> EndGetDistinctOrderYears(IAsyncResult result);

            /// <summary>
            /// AsyncPattern Begin method for the 'GetOrders' operation.
            /// In most cases, this method should not be called directly.
            /// </summary>
            /// <param name="callback">Standard AsyncPattern callback</param>
            /// <param name="asyncState">Standard AsyncPattern asyncState</param>
            /// <returns>Standard BeginInvoke AsyncPattern return</returns>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/SalesService/GetOrders", ReplyAction = "http://tempuri.org/SalesService/GetOrdersResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SalesService/GetOrdersDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetOrders(System.AsyncCallback callback, object asyncState);

            /// <summary>
            /// Gets the results from the IAsyncResult returned from the BeginGetOrders method.
            /// In most cases, the Begin and End methods should both be called by the client from the same AsyncCallback callback method.
            /// </summary>
            /// <param name="result">The IAsyncResult returned from BeginGetOrders method</param>
            /// <returns>QueryResult that must be cast to concrete query result type as defined by the service</returns>
            QueryResult<Examples.Web.Models.Order> EndGetOrders(IAsyncResult result);

            /// <summary>
            /// AsyncPattern Begin method for the 'GetProductCategories' operation.
            /// In most cases, this method should not be called directly.
            /// </summary>
            /// <param name="callback">Standard AsyncPattern callback</param>
            /// <param name="asyncState">Standard AsyncPattern asyncState</param>
            /// <returns>Standard BeginInvoke AsyncPattern return</returns>
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SalesService/GetProductCategoriesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/SalesService/GetProductCategories", ReplyAction = "http://tempuri.org/SalesService/GetProductCategoriesResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetProductCategories(System.AsyncCallback callback, object asyncState);

            /// <summary>
            /// Gets the results from the IAsyncResult returned from the BeginGetProductCategories method.
            /// In most cases, the Begin and End methods should both be called by the client from the same AsyncCallback callback method.
            /// </summary>
            /// <param name="result">The IAsyncResult returned from BeginGetProductCategories method</param>
            /// <returns>QueryResult that must be cast to concrete query result type as defined by the service</returns>
            QueryResult<Examples.Web.Models.ProductCategory> EndGetProductCategories(IAsyncResult result);

            /// <summary>
            /// AsyncPattern Begin method for the 'GetSalesByCategory' operation.
            /// In most cases, this method should not be called directly.
            /// </summary>
            /// <param name="callback">Standard AsyncPattern callback</param>
            /// <param name="asyncState">Standard AsyncPattern asyncState</param>
            /// <returns>Standard BeginInvoke AsyncPattern return</returns>
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/SalesService/GetSalesByCategory", ReplyAction = "http://tempuri.org/SalesService/GetSalesByCategoryResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/SalesService/GetSalesByCategoryDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetSalesByCategory(string categoryName, string ordYear, System.AsyncCallback callback, object asyncState);

            /// <summary>
            /// Gets the results from the IAsyncResult returned from the BeginGetSalesByCategory method.
            /// In most cases, the Begin and End methods should both be called by the client from the same AsyncCallback callback method.
            /// </summary>
            /// <param name="result">The IAsyncResult returned from BeginGetSalesByCategory method</param>
            /// <returns>QueryResult that must be cast to concrete query result type as defined by the service</returns>
            QueryResult<Examples.Web.Models.SalesByCategory_Result> EndGetSalesByCategory(IAsyncResult result);
        }

        /// <summary>
        /// Represents the 'SalesContextEntityContainer' container of entity sets and operations for this domain context.
        /// </summary>
        internal sealed class SalesContextEntityContainer : EntityContainer
        {
            /// <summary>
            /// Initializes a new 'SalesContextEntityContainer' instance.
            /// </summary>
            public SalesContextEntityContainer()
            {
                // None makes each set load-only. Entities can't be added, edited or removed
                // through this context, so it has nothing to submit.
                this.CreateEntitySet<Examples.Web.Models.Order>(EntitySetOperations.None);
                this.CreateEntitySet<Examples.Web.Models.ProductCategory>(EntitySetOperations.None);
                this.CreateEntitySet<Examples.Web.Models.SalesByCategory_Result>(EntitySetOperations.None);
                this.CreateEntitySet<Year>(EntitySetOperations.None);
            }
        }
    }

    /// <summary>
    /// Represents the result from a parameterless database function or stored procedure.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Examples.Web.Services")]
    public sealed class Year : Entity
    {
        /// <summary>
        /// ID is the only key. RoundtripOriginal sends the original value back along with any
        /// change.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [RoundtripOriginalAttribute()]
        [Key()]
        [Editable(false, AllowInitialValue=true)]
        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    // Key properties raise only PropertyChanged, not the data-member change
                    // events. Editable(false, AllowInitialValue=true) allows the first assignment
                    // on a new entity and rejects later edits of the key.
                    this.ValidateProperty("ID", value);
                    this._id = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        private int _id;
        /// <summary>
        /// Initializes a new 'Year' instance.
        /// </summary>
        public Year()
        {
        }
        #region Extensibility Method Definitions
        #endregion // Extensibility Method Definitions

        /// <summary>
        /// Returns the key for this entity.
        /// </summary>
        /// <returns>The value of the key for this entity.</returns>
        public override object GetIdentity()
        {
            // The boxed key is the entity's identity. Two Year instances with the same ID are
            // treated as one entity by the set.
            return this._id;
        }
    }
}

namespace Examples.Web.NorthwindModel
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/System.Examples.Web.NorthwindModel")]
    public sealed class Category : Entity
    {
        /// <summary>
        /// CategoryID is the key and the value that products' CategoryID must equal to belong here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [RoundtripOriginalAttribute()]
        [Key()]
        [Editable(false, AllowInitialValue=true)]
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
                    this.ValidateProperty("CategoryID", value);
                    this._categoryID = value;
                    this.RaisePropertyChanged("CategoryID");
                }
            }
        }
        private int _categoryID;
        
        /// <summary>
        /// Required rejects null and empty names, and StringLength(15) rejects a name of 16
        /// characters or more.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [Required()]
        [StringLength(15)]
        public string CategoryName
        {
            get
            {
                return this._categoryName;
            }
            set
            {
                // String != compares contents, so assigning an equal string skips validation and
                // raises nothing.
                if ((this._categoryName != value))
                {
                    // Non-key members raise Changing before validation and the write, so the
                    // entity can record its original state before the first edit.
                    this.RaiseDataMemberChanging("CategoryName");
                    this.ValidateProperty("CategoryName", value);
                    this._categoryName = value;
                    this.RaiseDataMemberChanged("CategoryName");
                }
            }
        }
        private string _categoryName;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
                    this.RaiseDataMemberChanging("Description");
                    this.ValidateProperty("Description", value);
                    this._description = value;
                    this.RaiseDataMemberChanged("Description");
                }
            }
        }
        private string _description;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Picture
        {
            get
            {
                return this._picture;
            }
            set
            {
                // Array != compares references. A new array with the same bytes still counts as a
                // change, while bytes changed in place in the existing array raise nothing.
                if ((this._picture != value))
                {
                    this.RaiseDataMemberChanging("Picture");
                    this.ValidateProperty("Picture", value);
                    this._picture = value;
                    this.RaiseDataMemberChanged("Picture");
                }
            }
        }
        private byte[] _picture;
        
        /// <summary>
        /// Navigation properties are not data members and are ignored by the XML serializer. The
        /// link is rebuilt on the client from CategoryID.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Association("Category_ExampleProduct", "CategoryID", "CategoryID")]
        public EntityCollection<ExampleProduct> Products
        {
            get
            {
                if ((this._products == null))
                {
                    // The collection is built on first access. It holds the loaded products that
                    // FilterProducts accepts. Its attach and detach callbacks go through the
                    // product's Category setter, so the collection and the product's reference
                    // change together.
                    this._products = new EntityCollection<ExampleProduct>(this, "Products", this.FilterProducts, this.AttachProducts, this.DetachProducts);
                }
                return this._products;
            }
        }
        private EntityCollection<ExampleProduct> _products;

        /// <summary>
        /// Attaches this as parent of the specified 'ExampleProduct'.
        /// </summary>
        /// <param name="entity">An instance of 'ExampleProduct'.</param>
        private void AttachProducts(ExampleProduct entity)
        {
            // Setting the product's side copies this CategoryID into the product and links both
            // ends. The product setter ignores the call when this category is already its parent.
            entity.Category = this;
        }
        
        /// <summary>
        /// Detaches this as parent of the specified 'ExampleProduct'.
        /// </summary>
        /// <param name="entity">An instance of 'ExampleProduct'.</param>
        private void DetachProducts(ExampleProduct entity)
        {
            // The product's CategoryID becomes null, so it drops out of every category's
            // FilterProducts.
            entity.Category = null;
        }
        
        /// <summary>
        /// Determines whether the specified 'ExampleProduct' instance is related to this 'Category' instance.
        /// </summary>
        /// <param name="entity">The 'ExampleProduct' instance to test.</param>
        /// <returns>Indicates whether the 'ExampleProduct' instance is related to this 'Category' instance.</returns>
        private bool FilterProducts(ExampleProduct entity)
        {
            // A product with a null CategoryID matches no category, because a lifted comparison
            // with null is false.
            return
                (entity.CategoryID == this.CategoryID);
        }
        /// <summary>
        /// Initializes a new 'Category' instance.
        /// </summary>
        public Category()
        {
        }
        #region Extensibility Method Definitions
        #endregion // Extensibility Method Definitions

        /// <summary>
        /// Returns the key for this entity.
        /// </summary>
        /// <returns>The value of the key for this entity.</returns>
        public override object GetIdentity()
        {
            // The boxed CategoryID is the identity, so equal IDs are one category in a set.
            return this._categoryID;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/System.Examples.Web.NorthwindModel")]
    public sealed class ExampleProduct : Entity
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Association("Category_ExampleProduct", "CategoryID", "CategoryID", IsForeignKey=true)]
        public Category Category
        {
            get
            {
                if ((this._category == null))
                {
                    // The EntityRef finds the parent by running FilterCategory over the loaded
                    // categories. It is created lazily, and the setter depends on the getter to
                    // create it.
                    this._category = new EntityRef<Category>(this, "Category", this.FilterCategory);
                }
                return this._category.Entity;
            }
            set
            {
                // Reading through the getter rather than the field creates the EntityRef on first
                // use, so _category is never null at the later assignments in this setter.
                Category current = this.Category;
                // Assigning the category already set, or null when none is set, does nothing. This
                // check also stops the attach callback below, which assigns the same parent again,
                // from running the body a second time.
                if ((current != value))
                {
                    this.ValidateProperty("Category", value);
                    if ((current != null))
                    {
                        // The reference is cleared before the old parent's collection drops this
                        // product. That removal runs the parent's detach callback, which sets
                        // Category to null again, and with the reference already cleared that
                        // nested set finds no current category and returns at once.
                        this._category.Entity = null;
                        current.Products.Remove(this);
                    }
                    if ((value != null))
                    {
                        // The foreign key is copied before the reference and the collection
                        // change, so FilterCategory and the new parent's FilterProducts already
                        // agree on this product. Example: moving to a category whose CategoryID is
                        // 3 sets CategoryID to 3 first.
                        this.CategoryID = value.CategoryID;
                    }
                    else
                    {
                        // Clearing the category leaves CategoryID null, and then no category's
                        // FilterProducts matches this product.
                        this.CategoryID = default(global::System.Nullable<int>);
                    }
                    this._category.Entity = value;
                    if ((value != null))
                    {
                        // Adding to the new parent's collection runs its attach callback, which
                        // sets Category to this same value. The equality check above turns that
                        // nested call into a no-op.
                        value.Products.Add(this);
                    }
                    // Only the navigation change is announced here. The CategoryID setter has
                    // already raised its own change for the key.
                    this.RaisePropertyChanged("Category");
                }
            }
        }
        private EntityRef<Category> _category;
        
        /// <summary>
        /// Null means the product has no category. RoundtripOriginal sends the original value back
        /// with updates.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [RoundtripOriginalAttribute()]
        public global::System.Nullable<int> CategoryID
        {
            get
            {
                return this._categoryID;
            }
            set
            {
                if ((this._categoryID != value))
                {
                    this.RaiseDataMemberChanging("CategoryID");
                    this.ValidateProperty("CategoryID", value);
                    this._categoryID = value;
                    this.RaiseDataMemberChanged("CategoryID");
                }
            }
        }
        private global::System.Nullable<int> _categoryID;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Discontinued
        {
            get
            {
                return this._discontinued;
            }
            set
            {
                if ((this._discontinued != value))
                {
                    this.RaiseDataMemberChanging("Discontinued");
                    this.ValidateProperty("Discontinued", value);
                    this._discontinued = value;
                    this.RaiseDataMemberChanged("Discontinued");
                }
            }
        }
        private bool _discontinued;
        
        /// <summary>
        /// ProductID is the key and the entity's identity. The initial-value rule is the same as
        /// for the other keys.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [RoundtripOriginalAttribute()]
        [Key()]
        [Editable(false, AllowInitialValue=true)]
        public int ProductID
        {
            get
            {
                return this._productID;
            }
            set
            {
                if ((this._productID != value))
                {
                    this.ValidateProperty("ProductID", value);
                    this._productID = value;
                    this.RaisePropertyChanged("ProductID");
                }
            }
        }
        private int _productID;
        
        /// <summary>
        /// Required rejects null and empty names, and the limit is 40 characters.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
                    this.RaiseDataMemberChanging("ProductName");
                    this.ValidateProperty("ProductName", value);
                    this._productName = value;
                    this.RaiseDataMemberChanged("ProductName");
                }
            }
        }
        private string _productName;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(20)]
        public string QuantityPerUnit
        {
            get
            {
                return this._quantityPerUnit;
            }
            set
            {
                if ((this._quantityPerUnit != value))
                {
                    this.RaiseDataMemberChanging("QuantityPerUnit");
                    this.ValidateProperty("QuantityPerUnit", value);
                    this._quantityPerUnit = value;
                    this.RaiseDataMemberChanged("QuantityPerUnit");
                }
            }
        }
        private string _quantityPerUnit;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> ReorderLevel
        {
            get
            {
                return this._reorderLevel;
            }
            set
            {
                // The lifted != treats null and 0 as different values, so moving from null to 0 is
                // validated and raised as a change. The other nullable number members work the
                // same way.
                if ((this._reorderLevel != value))
                {
                    this.RaiseDataMemberChanging("ReorderLevel");
                    this.ValidateProperty("ReorderLevel", value);
                    this._reorderLevel = value;
                    this.RaiseDataMemberChanged("ReorderLevel");
                }
            }
        }
        private global::System.Nullable<short> _reorderLevel;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Association("Supplier_ExampleProduct", "SupplierID", "SupplierID", IsForeignKey=true)]
        public Supplier Supplier
        {
            get
            {
                if ((this._supplier == null))
                {
                    this._supplier = new EntityRef<Supplier>(this, "Supplier", this.FilterSupplier);
                }
                return this._supplier.Entity;
            }
            set
            {
                Supplier current = this.Supplier;
                if ((current != value))
                {
                    this.ValidateProperty("Supplier", value);
                    if ((current != null))
                    {
                        // Same order as the Category setter. The reference is cleared before the
                        // old supplier's collection runs its detach callback, so the nested set to
                        // null finds nothing current.
                        this._supplier.Entity = null;
                        current.Products.Remove(this);
                    }
                    if ((value != null))
                    {
                        // The key is copied first so that FilterSupplier and the new supplier's
                        // FilterProducts already match. A null supplier leaves SupplierID null.
                        this.SupplierID = value.SupplierID;
                    }
                    else
                    {
                        this.SupplierID = default(global::System.Nullable<int>);
                    }
                    this._supplier.Entity = value;
                    if ((value != null))
                    {
                        // The attach callback sets Supplier to this same value, and the equality
                        // check makes that nested call do nothing.
                        value.Products.Add(this);
                    }
                    this.RaisePropertyChanged("Supplier");
                }
            }
        }
        private EntityRef<Supplier> _supplier;
        
        /// <summary>
        /// Null means the product has no supplier. The original value goes back with updates.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [RoundtripOriginalAttribute()]
        public global::System.Nullable<int> SupplierID
        {
            get
            {
                return this._supplierID;
            }
            set
            {
                if ((this._supplierID != value))
                {
                    this.RaiseDataMemberChanging("SupplierID");
                    this.ValidateProperty("SupplierID", value);
                    this._supplierID = value;
                    this.RaiseDataMemberChanged("SupplierID");
                }
            }
        }
        private global::System.Nullable<int> _supplierID;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> UnitPrice
        {
            get
            {
                return this._unitPrice;
            }
            set
            {
                if ((this._unitPrice != value))
                {
                    this.RaiseDataMemberChanging("UnitPrice");
                    this.ValidateProperty("UnitPrice", value);
                    this._unitPrice = value;
                    this.RaiseDataMemberChanged("UnitPrice");
                }
            }
        }
        private global::System.Nullable<decimal> _unitPrice;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> UnitsInStock
        {
            get
            {
                return this._unitsInStock;
            }
            set
            {
                if ((this._unitsInStock != value))
                {
                    this.RaiseDataMemberChanging("UnitsInStock");
                    this.ValidateProperty("UnitsInStock", value);
                    this._unitsInStock = value;
                    this.RaiseDataMemberChanged("UnitsInStock");
                }
            }
        }
        private global::System.Nullable<short> _unitsInStock;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> UnitsOnOrder
        {
            get
            {
                return this._unitsOnOrder;
            }
            set
            {
                if ((this._unitsOnOrder != value))
                {
                    this.RaiseDataMemberChanging("UnitsOnOrder");
                    this.ValidateProperty("UnitsOnOrder", value);
                    this._unitsOnOrder = value;
                    this.RaiseDataMemberChanged("UnitsOnOrder");
                }
            }
        }
        private global::System.Nullable<short> _unitsOnOrder;

        /// <summary>
        /// Determines whether the specified 'Category' instance is related to this 'ExampleProduct' instance.
        /// </summary>
        /// <param name="entity">The 'Category' instance to test.</param>
        /// <returns>Indicates whether the 'Category' instance is related to this 'ExampleProduct' instance.</returns>
        private bool FilterCategory(Category entity)
        {
            // A null CategoryID on this product matches no category.
            return
                (entity.CategoryID == this.CategoryID);
        }
        
        /// <summary>
        /// Determines whether the specified 'Supplier' instance is related to this 'ExampleProduct' instance.
        /// </summary>
        /// <param name="entity">The 'Supplier' instance to test.</param>
        /// <returns>Indicates whether the 'Supplier' instance is related to this 'ExampleProduct' instance.</returns>
        private bool FilterSupplier(Supplier entity)
        {
            // A null SupplierID on this product matches no supplier.
            return
                (entity.SupplierID == this.SupplierID);
        }
        /// <summary>
        /// Initializes a new 'ExampleProduct' instance.
        /// </summary>
        public ExampleProduct()
        {
        }
        #region Extensibility Method Definitions
        #endregion // Extensibility Method Definitions

        /// <summary>
        /// Returns the key for this entity.
        /// </summary>
        /// <returns>The value of the key for this entity.</returns>
        public override object GetIdentity()
        {
            return this._productID;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/System.Examples.Web.NorthwindModel")]
    public sealed class Supplier : Entity
    {
        
        /// <summary>
        /// Each StringLength here caps the length of a non-null value. Null passes, since none of
        /// these members is Required.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(60)]
        public string Address
        {
            get
            {
                return this._address;
            }
            set
            {
                if ((this._address != value))
                {
                    this.RaiseDataMemberChanging("Address");
                    this.ValidateProperty("Address", value);
                    this._address = value;
                    this.RaiseDataMemberChanged("Address");
                }
            }
        }
        private string _address;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(15)]
        public string City
        {
            get
            {
                return this._city;
            }
            set
            {
                if ((this._city != value))
                {
                    this.RaiseDataMemberChanging("City");
                    this.ValidateProperty("City", value);
                    this._city = value;
                    this.RaiseDataMemberChanged("City");
                }
            }
        }
        private string _city;
        
        /// <summary>
        /// CompanyName is the supplier's only required member, with a limit of 40 characters. The
        /// other text members may be null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [Required()]
        [StringLength(40)]
        public string CompanyName
        {
            get
            {
                return this._companyName;
            }
            set
            {
                if ((this._companyName != value))
                {
                    this.RaiseDataMemberChanging("CompanyName");
                    this.ValidateProperty("CompanyName", value);
                    this._companyName = value;
                    this.RaiseDataMemberChanged("CompanyName");
                }
            }
        }
        private string _companyName;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(30)]
        public string ContactName
        {
            get
            {
                return this._contactName;
            }
            set
            {
                if ((this._contactName != value))
                {
                    this.RaiseDataMemberChanging("ContactName");
                    this.ValidateProperty("ContactName", value);
                    this._contactName = value;
                    this.RaiseDataMemberChanged("ContactName");
                }
            }
        }
        private string _contactName;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(30)]
        public string ContactTitle
        {
            get
            {
                return this._contactTitle;
            }
            set
            {
                if ((this._contactTitle != value))
                {
                    this.RaiseDataMemberChanging("ContactTitle");
                    this.ValidateProperty("ContactTitle", value);
                    this._contactTitle = value;
                    this.RaiseDataMemberChanged("ContactTitle");
                }
            }
        }
        private string _contactTitle;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(15)]
        public string Country
        {
            get
            {
                return this._country;
            }
            set
            {
                if ((this._country != value))
                {
                    this.RaiseDataMemberChanging("Country");
                    this.ValidateProperty("Country", value);
                    this._country = value;
                    this.RaiseDataMemberChanged("Country");
                }
            }
        }
        private string _country;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(24)]
        public string Fax
        {
            get
            {
                return this._fax;
            }
            set
            {
                if ((this._fax != value))
                {
                    this.RaiseDataMemberChanging("Fax");
                    this.ValidateProperty("Fax", value);
                    this._fax = value;
                    this.RaiseDataMemberChanged("Fax");
                }
            }
        }
        private string _fax;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HomePage
        {
            get
            {
                return this._homePage;
            }
            set
            {
                if ((this._homePage != value))
                {
                    this.RaiseDataMemberChanging("HomePage");
                    this.ValidateProperty("HomePage", value);
                    this._homePage = value;
                    this.RaiseDataMemberChanged("HomePage");
                }
            }
        }
        private string _homePage;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(24)]
        public string Phone
        {
            get
            {
                return this._phone;
            }
            set
            {
                if ((this._phone != value))
                {
                    this.RaiseDataMemberChanging("Phone");
                    this.ValidateProperty("Phone", value);
                    this._phone = value;
                    this.RaiseDataMemberChanged("Phone");
                }
            }
        }
        private string _phone;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(10)]
        public string PostalCode
        {
            get
            {
                return this._postalCode;
            }
            set
            {
                if ((this._postalCode != value))
                {
                    this.RaiseDataMemberChanging("PostalCode");
                    this.ValidateProperty("PostalCode", value);
                    this._postalCode = value;
                    this.RaiseDataMemberChanged("PostalCode");
                }
            }
        }
        private string _postalCode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Association("Supplier_ExampleProduct", "SupplierID", "SupplierID")]
        public EntityCollection<ExampleProduct> Products
        {
            get
            {
                if ((this._products == null))
                {
                    // Built lazily. Attach and detach go through the product's Supplier setter, so
                    // both ends and the SupplierID key change together.
                    this._products = new EntityCollection<ExampleProduct>(this, "Products", this.FilterProducts, this.AttachProducts, this.DetachProducts);
                }
                return this._products;
            }
        }
        private EntityCollection<ExampleProduct> _products;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(15)]
        public string Region
        {
            get
            {
                return this._region;
            }
            set
            {
                if ((this._region != value))
                {
                    this.RaiseDataMemberChanging("Region");
                    this.ValidateProperty("Region", value);
                    this._region = value;
                    this.RaiseDataMemberChanged("Region");
                }
            }
        }
        private string _region;

        /// <summary>
        /// SupplierID is the key and the value that products' SupplierID must equal to belong here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [RoundtripOriginalAttribute()]
        [Key()]
        [Editable(false, AllowInitialValue=true)]
        public int SupplierID
        {
            get
            {
                return this._supplierID;
            }
            set
            {
                if ((this._supplierID != value))
                {
                    this.ValidateProperty("SupplierID", value);
                    this._supplierID = value;
                    this.RaisePropertyChanged("SupplierID");
                }
            }
        }
        private int _supplierID;
        
        /// <summary>
        /// Attaches this as parent of the specified 'ExampleProduct'.
        /// </summary>
        /// <param name="entity">An instance of 'ExampleProduct'.</param>
        private void AttachProducts(ExampleProduct entity)
        {
            // The product setter copies this SupplierID into the product and ignores the call when
            // this supplier is already its parent.
            entity.Supplier = this;
        }
        
        /// <summary>
        /// Detaches this as parent of the specified 'ExampleProduct'.
        /// </summary>
        /// <param name="entity">An instance of 'ExampleProduct'.</param>
        private void DetachProducts(ExampleProduct entity)
        {
            // This leaves the product's SupplierID null.
            entity.Supplier = null;
        }
        
        /// <summary>
        /// Determines whether the specified 'ExampleProduct' instance is related to this 'Supplier' instance.
        /// </summary>
        /// <param name="entity">The 'ExampleProduct' instance to test.</param>
        /// <returns>Indicates whether the 'ExampleProduct' instance is related to this 'Supplier' instance.</returns>
        private bool FilterProducts(ExampleProduct entity)
        {
            // Products with a null SupplierID belong to no supplier.
            return
                (entity.SupplierID == this.SupplierID);
        }
        /// <summary>
        /// Initializes a new 'Supplier' instance.
        /// </summary>
        public Supplier()
        {
        }
        #region Extensibility Method Definitions
        #endregion // Extensibility Method Definitions

        /// <summary>
        /// Returns the key for this entity.
        /// </summary>
        /// <returns>The value of the key for this entity.</returns>
        public override object GetIdentity()
        {
            return this._supplierID;
        }
    }
}

namespace Telerik.Windows.Examples.DataForm
{
    /// <summary>
    /// Provides convenient access to the current WebContext.
    /// </summary>
    public sealed class WebContext : WebContextBase
    {
        /// <summary>
        /// Initializes a new 'WebContext' instance.
        /// </summary>
        public WebContext()
        {
        }

        /// <summary>
        /// Returns the current <see cref="WebContext"/>.
        /// </summary>
        public static new WebContext Current
        {
            get
            {
                // The cast throws InvalidCastException when the registered current context is of
                // another WebContextBase type. Hiding the base member lets callers get this type
                // without casting.
                return (WebContext)WebContextBase.Current;
            }
        }
    }
}
