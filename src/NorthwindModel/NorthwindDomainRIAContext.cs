namespace Examples.Web.NorthwindModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.ServiceModel.Web;
    using global::Examples.Web.Models;
    
    
    /// <summary>
    /// The 'NorthwindDomainRIAContext' derived DomainContext class.
    /// </summary>
    public sealed partial class NorthwindDomainRIAContext : DomainContext
    {
        
        #region Extensibility Method Definitions

        /// <summary>This method is invoked from the constructor once initialization is complete and can be used for further object setup.</summary>
        partial void OnCreated();

        #endregion

        /// <summary>Initializes a new instance of the <see cref="NorthwindDomainRIAContext"/> class.</summary>
        public NorthwindDomainRIAContext() : 
                this(new WebDomainClient<INorthwindDomainRIAServiceContract>(new Uri("Examples-Web-NorthwindModel-NorthwindDomainRIAService.svc", System.UriKind.Relative)))
        {
        }

        /// <summary>Initializes a new instance of the <see cref="NorthwindDomainRIAContext"/> class combined with a given service URI.</summary>
        /// <param name="serviceUri">The service Uri.</param>
        public NorthwindDomainRIAContext(Uri serviceUri) : 
                this(new WebDomainClient<INorthwindDomainRIAServiceContract>(serviceUri))
        {
        }

        /// <summary>Initializes a new instance of the <see cref="NorthwindDomainRIAContext"/> class combined with a given domain client.</summary>
        /// <param name="domainClient">The DomainClient instance to use for this context.</param>
        public NorthwindDomainRIAContext(DomainClient domainClient) : 
                base(domainClient)
        {
            // All three constructors end here, so OnCreated runs once per context, after the base
            // class has the domain client.
            this.OnCreated();
        }

        /// <summary>
        /// Each call looks the set up in the container; the set exists only for types registered in
        /// CreateEntitySet.
        /// </summary>
        public EntitySet<Examples.Web.NorthwindModel.Category> Categories
        {
            get
            {
                return base.EntityContainer.GetEntitySet<Examples.Web.NorthwindModel.Category>();
            }
        }

        public EntitySet<Examples.Web.NorthwindModel.ExampleProduct> ExampleProducts
        {
            get
            {
                return base.EntityContainer.GetEntitySet<Examples.Web.NorthwindModel.ExampleProduct>();
            }
        }

        public EntitySet<Examples.Web.NorthwindModel.Supplier> Suppliers
        {
            get
            {
                return base.EntityContainer.GetEntitySet<Examples.Web.NorthwindModel.Supplier>();
            }
        }

        /// <summary>
        /// Each Get...Query method checks its own name and arguments with ValidateMethod before
        /// building the query. The server operation name is the method name minus the "Query"
        /// suffix. The query is built as a composable read (isSideEffecting false, isComposable
        /// true).
        /// </summary>
        public EntityQuery<Examples.Web.NorthwindModel.Category> GetCategoriesQuery()
        {
            this.ValidateMethod("GetCategoriesQuery", null);
            return base.CreateQuery<Examples.Web.NorthwindModel.Category>("GetCategories", null, false, true);
        }

        public EntityQuery<Examples.Web.NorthwindModel.Category> GetOrderedCategoriesQuery()
        {
            this.ValidateMethod("GetOrderedCategoriesQuery", null);
            return base.CreateQuery<Examples.Web.NorthwindModel.Category>("GetOrderedCategories", null, false, true);
        }

        public EntityQuery<Examples.Web.NorthwindModel.Category> GetOrderedCategoriesByCountQuery()
        {
            this.ValidateMethod("GetOrderedCategoriesByCountQuery", null);
            return base.CreateQuery<Examples.Web.NorthwindModel.Category>("GetOrderedCategoriesByCount", null, false, true);
        }

        /// <summary>
        /// The name is passed on as it is, null included; any filtering on it is done on the
        /// server.
        /// </summary>
        public EntityQuery<Examples.Web.NorthwindModel.Category> GetOrderedCategoriesForProductQuery(string name)
        {
            // Parameter keys must match the service operation's parameter names exactly.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("name", name);
            this.ValidateMethod("GetOrderedCategoriesForProductQuery", parameters);
            return base.CreateQuery<Examples.Web.NorthwindModel.Category>("GetOrderedCategoriesForProduct", parameters, false, true);
        }

        public EntityQuery<Examples.Web.NorthwindModel.Category> GetOrderedCategoriesForProductByCountQuery(string name)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("name", name);
            this.ValidateMethod("GetOrderedCategoriesForProductByCountQuery", parameters);
            return base.CreateQuery<Examples.Web.NorthwindModel.Category>("GetOrderedCategoriesForProductByCount", parameters, false, true);
        }

        public EntityQuery<Examples.Web.NorthwindModel.ExampleProduct> GetProductsQuery()
        {
            this.ValidateMethod("GetProductsQuery", null);
            return base.CreateQuery<Examples.Web.NorthwindModel.ExampleProduct>("GetProducts", null, false, true);
        }

        /// <summary>
        /// categoryID is boxed into the parameter map; zero and negative values are passed on
        /// unchanged.
        /// </summary>
        public EntityQuery<Examples.Web.NorthwindModel.ExampleProduct> GetProductsByIDQuery(int categoryID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("categoryID", categoryID);
            this.ValidateMethod("GetProductsByIDQuery", parameters);
            return base.CreateQuery<Examples.Web.NorthwindModel.ExampleProduct>("GetProductsByID", parameters, false, true);
        }

        public EntityQuery<Examples.Web.NorthwindModel.ExampleProduct> GetProductsByNameQuery(string productName)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("productName", productName);
            this.ValidateMethod("GetProductsByNameQuery", parameters);
            return base.CreateQuery<Examples.Web.NorthwindModel.ExampleProduct>("GetProductsByName", parameters, false, true);
        }

        public EntityQuery<Examples.Web.NorthwindModel.Supplier> GetSuppliersQuery()
        {
            this.ValidateMethod("GetSuppliersQuery", null);
            return base.CreateQuery<Examples.Web.NorthwindModel.Supplier>("GetSuppliers", null, false, true);
        }

        /// <summary>Creates the DomainContext entity container.</summary>
        /// <returns>The newly created entity container.</returns>
        protected override EntityContainer CreateEntityContainer()
        {
            // The base class uses this container, so every entity type the context exposes must be
            // registered in it.
            return new NorthwindDomainRIAContextEntityContainer();
        }

        /// <summary>Service contract for the WCF service exposed for the NorthwindDomainRIAService domain service.</summary>
        [ServiceContract()]
        public interface INorthwindDomainRIAServiceContract
        {
            
            /// <summary>Asynchronously invokes the 'GetCategories' operation.</summary>
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/NorthwindDomainRIAService/GetCategories", ReplyAction="http://tempuri.org/NorthwindDomainRIAService/GetCategoriesResponse")]
            [FaultContract(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/NorthwindDomainRIAService/GetCategoriesDomainServiceFault")]
            [WebGet()]
            System.IAsyncResult BeginGetCategories(System.AsyncCallback callback, object asyncState);

            /// <summary>Ends an asynchronous invocation of the 'GetCategories' operation.</summary>
            /// <returns>A <see cref="QueryResult{Category}"/> containing the results of the operation.</returns>
            QueryResult<Examples.Web.NorthwindModel.Category> EndGetCategories(System.IAsyncResult result);

            /// <summary>Asynchronously invokes the 'GetOrderedCategories' operation.</summary>
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/NorthwindDomainRIAService/GetOrderedCategories", ReplyAction="http://tempuri.org/NorthwindDomainRIAService/GetOrderedCategoriesResponse")]
            [FaultContract(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/NorthwindDomainRIAService/GetOrderedCategoriesDomainServiceFault" +
                "")]
            [WebGet()]
            System.IAsyncResult BeginGetOrderedCategories(System.AsyncCallback callback, object asyncState);

            /// <summary>Ends an asynchronous invocation of the 'GetOrderedCategories' operation.</summary>
            /// <returns>A <see cref="QueryResult{Category}"/> containing the results of the operation.</returns>
            QueryResult<Examples.Web.NorthwindModel.Category> EndGetOrderedCategories(System.IAsyncResult result);

            /// <summary>Asynchronously invokes the 'GetOrderedCategoriesByCount' operation.</summary>
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/NorthwindDomainRIAService/GetOrderedCategoriesByCount", ReplyAction="http://tempuri.org/NorthwindDomainRIAService/GetOrderedCategoriesByCountResponse")]
            [FaultContract(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/NorthwindDomainRIAService/GetOrderedCategoriesByCountDomainServi" +
                "ceFault")]
            [WebGet()]
            System.IAsyncResult BeginGetOrderedCategoriesByCount(System.AsyncCallback callback, object asyncState);

            /// <summary>Ends an asynchronous invocation of the 'GetOrderedCategoriesByCount' operation.</summary>
            /// <returns>A <see cref="QueryResult{Category}"/> containing the results of the operation.</returns>
            QueryResult<Examples.Web.NorthwindModel.Category> EndGetOrderedCategoriesByCount(System.IAsyncResult result);

            /// <summary>Asynchronously invokes the 'GetOrderedCategoriesForProduct' operation.</summary>
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/NorthwindDomainRIAService/GetOrderedCategoriesForProduct", ReplyAction="http://tempuri.org/NorthwindDomainRIAService/GetOrderedCategoriesForProductResponse")]
            [FaultContract(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/NorthwindDomainRIAService/GetOrderedCategoriesForProductDomain" +
                "ServiceFault")]
            [WebGet()]
            System.IAsyncResult BeginGetOrderedCategoriesForProduct(string name, System.AsyncCallback callback, object asyncState);

            /// <summary>Ends an asynchronous invocation of the 'GetOrderedCategoriesForProduct' operation.</summary>
            /// <returns>A <see cref="QueryResult{Category}"/> containing the results of the operation.</returns>
            QueryResult<Examples.Web.NorthwindModel.Category> EndGetOrderedCategoriesForProduct(System.IAsyncResult result);

            /// <summary>Asynchronously invokes the 'GetOrderedCategoriesForProductByCount' operation.</summary>
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/NorthwindDomainRIAService/GetOrderedCategoriesForProductByCount", ReplyAction="http://tempuri.org/NorthwindDomainRIAService/GetOrderedCategoriesForProductByCountRespon" +
                "se")]
            [FaultContract(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/NorthwindDomainRIAService/GetOrderedCategoriesForProductByCountD" +
                "omainServiceFault")]
            [WebGet()]
            System.IAsyncResult BeginGetOrderedCategoriesForProductByCount(string name, System.AsyncCallback callback, object asyncState);

            /// <summary>Ends an asynchronous invocation of the 'GetOrderedCategoriesForProductByCount' operation.</summary>
            /// <returns>A <see cref="QueryResult{Category}"/> containing the results of the operation.</returns>
            QueryResult<Examples.Web.NorthwindModel.Category> EndGetOrderedCategoriesForProductByCount(System.IAsyncResult result);

            /// <summary>Asynchronously invokes the 'GetProducts' operation.</summary>
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/NorthwindDomainRIAService/GetProducts", ReplyAction="http://tempuri.org/NorthwindDomainRIAService/GetProductsResponse")]
            [FaultContract(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/NorthwindDomainRIAService/GetProductsDomainServiceFault")]
            [WebGet()]
            System.IAsyncResult BeginGetProducts(System.AsyncCallback callback, object asyncState);

            /// <summary>Ends an asynchronous invocation of the 'GetProducts' operation.</summary>
            /// <returns>A <see cref="QueryResult{ExampleProduct}"/> containing the results of the operation.</returns>
            QueryResult<Examples.Web.NorthwindModel.ExampleProduct> EndGetProducts(System.IAsyncResult result);

            /// <summary>Asynchronously invokes the 'GetProductsByID' operation.</summary>
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/NorthwindDomainRIAService/GetProductsByID", ReplyAction="http://tempuri.org/NorthwindDomainRIAService/GetProductsByIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/NorthwindDomainRIAService/GetProductsByIDDomainServiceFault")]
            [WebGet()]
            System.IAsyncResult BeginGetProductsByID(int categoryID, System.AsyncCallback callback, object asyncState);

            /// <summary>Ends an asynchronous invocation of the 'GetProductsByID' operation.</summary>
            /// <returns>A <see cref="QueryResult{ExampleProduct}"/> containing the results of the operation.</returns>
            QueryResult<Examples.Web.NorthwindModel.ExampleProduct> EndGetProductsByID(System.IAsyncResult result);

            /// <summary>Asynchronously invokes the 'GetProductsByName' operation.</summary>
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/NorthwindDomainRIAService/GetProductsByName", ReplyAction="http://tempuri.org/NorthwindDomainRIAService/GetProductsByNameResponse")]
            [FaultContract(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/NorthwindDomainRIAService/GetProductsByNameDomainServiceFau" +
                "lt")]
            [WebGet()]
            System.IAsyncResult BeginGetProductsByName(string productName, System.AsyncCallback callback, object asyncState);

            /// <summary>Ends an asynchronous invocation of the 'GetProductsByName' operation.</summary>
            /// <returns>A <see cref="QueryResult{ExampleProduct}"/> containing the results of the operation.</returns>
            QueryResult<Examples.Web.NorthwindModel.ExampleProduct> EndGetProductsByName(System.IAsyncResult result);

            /// <summary>Asynchronously invokes the 'GetSuppliers' operation.</summary>
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/NorthwindDomainRIAService/GetSuppliers", ReplyAction="http://tempuri.org/NorthwindDomainRIAService/GetSuppliersResponse")]
            [FaultContract(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/NorthwindDomainRIAService/GetSuppliersDomainServiceFaul" +
                "t")]
            [WebGet()]
            System.IAsyncResult BeginGetSuppliers(System.AsyncCallback callback, object asyncState);

            /// <summary>Ends an asynchronous invocation of the 'GetSuppliers' operation.</summary>
            /// <returns>A <see cref="QueryResult{Supplier}"/> containing the results of the operation.</returns>
            QueryResult<Examples.Web.NorthwindModel.Supplier> EndGetSuppliers(System.IAsyncResult result);
        }
        
        /// <summary>Context class to manage <see cref="EntitySet"/> objects</summary>
        internal sealed class NorthwindDomainRIAContextEntityContainer : EntityContainer
        {

            /// <summary>Initializes a new instance of the <see cref="NorthwindDomainRIAContextEntityContainer"/> class.</summary>
            public NorthwindDomainRIAContextEntityContainer()
            {
                // EntitySetOperations.None makes these sets read-only on the client: adding,
                // editing or removing entities is not allowed, and the sets only take query
                // results.
                this.CreateEntitySet<Examples.Web.NorthwindModel.Category>(EntitySetOperations.None);
                this.CreateEntitySet<Examples.Web.NorthwindModel.ExampleProduct>(EntitySetOperations.None);
                this.CreateEntitySet<Examples.Web.NorthwindModel.Supplier>(EntitySetOperations.None);
            }
        }
    }
}
