namespace Examples.Tests
{
    using System;
    using System.Linq;
    using System.Net.Sockets;
    using System.ServiceModel.DomainServices.Client;
    using System.Text;
    using Examples.Web.Models;
    using Examples.Web.NorthwindModel;
    using Examples.Web.Services;
    using Xunit;

    /// <summary>Queries through the contexts' default constructors and Load, against the host stand-in.</summary>
    public class LoadTests : IClassFixture<HostFixture>
    {
        /// <summary>
        /// Kept only for its BaseUri, on which the failure test builds a path the host does not
        /// serve.
        /// </summary>
        private readonly HostFixture fixture;

        public LoadTests(HostFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ListsTheYearsThatHaveOrders()
        {
            SalesContext context = new SalesContext();
            Assert.Null(context.Load(context.GetDistinctOrderYearsQuery()).Error);
            Assert.Equal(new[] { 1996, 1997 }, context.Years.Select(y => y.ID));
        }

        [Fact]
        public void ListsTheOrders()
        {
            SalesContext context = new SalesContext();
            Assert.Null(context.Load(context.GetOrdersQuery()).Error);
            Assert.Equal(new[] { 10248, 10249, 10250, 10400, 10401, 10402 }, context.Orders.Select(o => o.OrderID));
            Order first = context.Orders.First();
            Assert.Equal(new DateTime(1996, 7, 4), first.OrderDate);
            // The m suffix makes the expected freight a decimal, so the comparison is exact.
            Assert.Equal(32.38m, first.Freight);
            Assert.Null(first.ShipRegion);
            Assert.Null(context.Orders.Last().ShippedDate);
        }

        [Fact]
        public void ListsTheProductCategories()
        {
            SalesContext context = new SalesContext();
            Assert.Null(context.Load(context.GetProductCategoriesQuery()).Error);
            Assert.Equal(new[] { "Condiments", "Beverages", "Dairy Products", "Confections" }, context.ProductCategories.Select(c => c.CategoryName));
            ProductCategory beverages = context.ProductCategories.Single(c => c.CategoryID == 1);
            // The first six bytes of the Beverages picture, read as ASCII, are expected to be the
            // GIF89a signature that opens a GIF image.
            Assert.Equal("GIF89a", Encoding.ASCII.GetString(beverages.Picture, 0, 6));
        }

        [Fact]
        public void SumsTheSalesOfEachProductOfOneCategoryInOneYear()
        {
            SalesContext context = new SalesContext();
            Assert.Null(context.Load(context.GetSalesByCategoryQuery("Beverages", "1997")).Error);
            // Joining name and total into one string checks both, and their order, in a single
            // comparison.
            Assert.Equal(
                new[] { "Chai=1350", "Chang=325", "Outback Lager=825" },
                context.SalesByCategory_Results.Select(r => r.ProductName + "=" + r.TotalPurchase));
        }

        [Fact]
        public void LoadingAgainReplacesTheEntitiesOfTheSameIdentity()
        {
            SalesContext context = new SalesContext();
            context.Load(context.GetSalesByCategoryQuery("Beverages", "1997"));
            // The 1996 load returns only Chai and Chang; EntitySet.Load puts each at the index of
            // the 1997 entity with the same identity, so the set reads Chai=130, Chang=152 and
            // keeps Outback Lager=825 from the first load.
            LoadOperation<SalesByCategory_Result> operation = context.Load(context.GetSalesByCategoryQuery("Beverages", "1996"));

            Assert.Equal(new[] { "Chai=130", "Chang=152" }, operation.Entities.Select(r => r.ProductName + "=" + r.TotalPurchase));
            Assert.Equal(
                new[] { "Chai=130", "Chang=152", "Outback Lager=825" },
                context.SalesByCategory_Results.Select(r => r.ProductName + "=" + r.TotalPurchase));
            // Same shows the set holds the very object the second load returned, not the older
            // one.
            Assert.Same(operation.Entities.First(), context.SalesByCategory_Results.First());
        }

        [Fact]
        public void ListsCategoriesPlainByNameAndByProductCount()
        {
            NorthwindDomainRIAContext context = new NorthwindDomainRIAContext();
            // The plain query yields 2, 1, 4, 3; ordering by name yields 1, 2, 3, 4; ordering by
            // product count yields 2, 1, 3, 4.
            Assert.Equal(new[] { 2, 1, 4, 3 }, CategoryIDs(context, context.GetCategoriesQuery()));
            Assert.Equal(new[] { 1, 2, 3, 4 }, CategoryIDs(context, context.GetOrderedCategoriesQuery()));
            Assert.Equal(new[] { 2, 1, 3, 4 }, CategoryIDs(context, context.GetOrderedCategoriesByCountQuery()));
            // Three loads of the same four categories leave four entities, because each load
            // replaces by identity.
            Assert.Equal(4, context.Categories.Count());
        }

        [Fact]
        public void ListsCategoriesThatHoldAProductOfAGivenName()
        {
            NorthwindDomainRIAContext context = new NorthwindDomainRIAContext();
            // AN and an both match, so the name match ignores case; a null name is expected to
            // give categories 1, 2 and 3.
            Assert.Equal(new[] { 1, 2 }, CategoryIDs(context, context.GetOrderedCategoriesForProductQuery("AN")));
            Assert.Equal(new[] { 2, 1 }, CategoryIDs(context, context.GetOrderedCategoriesForProductByCountQuery("an")));
            Assert.Equal(new[] { 1, 2, 3 }, CategoryIDs(context, context.GetOrderedCategoriesForProductQuery(null)));
        }

        [Fact]
        public void ListsProductsAllOfOneCategoryAndByName()
        {
            NorthwindDomainRIAContext context = new NorthwindDomainRIAContext();
            Assert.Equal(10, context.Load(context.GetProductsQuery()).Entities.Count());
            Assert.Equal(new[] { "Pavlova" }, context.Load(context.GetProductsByIDQuery(3)).Entities.Select(p => p.ProductName));
            // CH matches these four names although each is spelled Ch, so this match also ignores
            // case.
            Assert.Equal(
                new[] { "Chai", "Chang", "Chef Anton's Cajun Seasoning", "Chef Anton's Gumbo Mix" },
                context.Load(context.GetProductsByNameQuery("CH")).Entities.Select(p => p.ProductName));
            // The later loads only replace products already loaded, so the set still holds ten.
            Assert.Equal(10, context.ExampleProducts.Count());
        }

        [Fact]
        public void ListsTheSuppliers()
        {
            NorthwindDomainRIAContext context = new NorthwindDomainRIAContext();
            Assert.Null(context.Load(context.GetSuppliersQuery()).Error);
            Assert.Equal(new[] { "Exotic Liquids", "New Orleans Cajun Delights", "Pavlova, Ltd." }, context.Suppliers.Select(s => s.CompanyName));
        }

        [Fact]
        public void LoadedEntitiesReachTheirLoadedRelatives()
        {
            // Categories, suppliers and products load into one context because a product's
            // Category and Supplier, and a category's Products, are looked up among the entities
            // of the parent's container.
            NorthwindDomainRIAContext context = LoadAll();
            ExampleProduct lager = context.ExampleProducts.Single(p => p.ProductName == "Outback Lager");
            Category beverages = context.Categories.Single(c => c.CategoryID == 1);

            Assert.Same(beverages, lager.Category);
            Assert.Same(context.Suppliers.Single(s => s.SupplierID == 7), lager.Supplier);
            // Beverages' Products holds products 1, 2 and 70, each the same object found in
            // ExampleProducts.
            Assert.Equal(new[] { 1, 2, 70 }, beverages.Products.Select(p => p.ProductID));
            Assert.All(beverages.Products, p => Assert.Contains(p, context.ExampleProducts));
        }

        [Fact]
        public void LoadedSetsRefuseEditsKeysAddAndRemove()
        {
            NorthwindDomainRIAContext context = LoadAll();
            ExampleProduct chai = context.ExampleProducts.First();
            ExampleProduct pavlova = context.ExampleProducts.Single(p => p.ProductID == 16);
            Category beverages = chai.Category;

            // Loaded products refuse a new name, a new key and a cleared Category or Supplier with
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => chai.ProductName = "Chai tea");
            Assert.Throws<InvalidOperationException>(() => chai.ProductID = 99);
            Assert.Throws<InvalidOperationException>(() => chai.Category = null);
            Assert.Throws<InvalidOperationException>(() => chai.Supplier = null);
            // EntityCollection.Add takes the product back out when the attach throws, so Pavlova
            // keeps category 3 and stays out of Beverages.
            Assert.Throws<InvalidOperationException>(() => beverages.Products.Add(pavlova));
            Assert.Same(beverages, chai.Category);
            Assert.NotNull(chai.Supplier);
            Assert.Equal(3, pavlova.Category.CategoryID);
            Assert.DoesNotContain(pavlova, beverages.Products);
            // The set's own Add and Remove are expected to fail its operation check; the checks
            // after show nothing changed.
            Assert.Throws<InvalidOperationException>(() => context.ExampleProducts.Add(new ExampleProduct { ProductID = 99 }));
            Assert.Throws<InvalidOperationException>(() => context.ExampleProducts.Remove(chai));
            Assert.Equal("Chai", chai.ProductName);
            Assert.Equal(1, chai.ProductID);
            Assert.Equal(10, context.ExampleProducts.Count());
        }

        [Fact]
        public void LoadsFromAServiceThatIsNotServedOrNotThereFailWithNothingLoaded()
        {
            // One context aims at a path the host does not serve, the other at a port FreePort
            // found free.
            SalesContext unserved = new SalesContext(new Uri(this.fixture.BaseUri + "Examples-Web-Services-NoSuchService.svc"));
            SalesContext unreachable = new SalesContext(new Uri("http://localhost:" + HostFixture.FreePort() + "/Examples-Web-Services-SalesService.svc"));

            foreach (SalesContext context in new[] { unserved, unreachable })
            {
                LoadOperation<Year> operation = context.Load(context.GetDistinctOrderYearsQuery());
                // Either way the operation reports an error and both its entities and the Years
                // set stay empty.
                Assert.True(operation.HasError);
                Assert.Empty(operation.Entities);
                Assert.Empty(context.Years);
            }
        }

        [Fact]
        public void HostServesOnAfterClientsDropTheirRequests()
        {
            // Each client resets its connection as soon as its request is sent, so that the host
            // finds some of them gone when it answers.
            Uri service = new Uri(this.fixture.BaseUri);
            // A minimal HTTP/1.1 request: request line, Host header, and the blank line that ends
            // the headers.
            byte[] request = Encoding.ASCII.GetBytes("GET /Examples-Web-Services-SalesService.svc/GetOrders HTTP/1.1\r\nHost: localhost\r\n\r\n");
            for (int i = 0; i < 10; i++)
            {
                using (TcpClient client = new TcpClient(service.Host, service.Port))
                {
                    // Linger on with a zero timeout makes the close reset the connection instead
                    // of ending it gracefully.
                    client.LingerState = new LingerOption(true, 0);
                    client.GetStream().Write(request, 0, request.Length);
                }
            }
            // A normal load afterwards must still succeed, showing the host kept serving.
            SalesContext context = new SalesContext();
            Assert.Null(context.Load(context.GetOrdersQuery()).Error);
        }

        /// <summary>
        /// Returns IDs in the order this load returned them, not the order of the context's set.
        /// </summary>
        private static int[] CategoryIDs(NorthwindDomainRIAContext context, EntityQuery<Category> query)
        {
            LoadOperation<Category> operation = context.Load(query);
            Assert.Null(operation.Error);
            return operation.Entities.Select(c => c.CategoryID).ToArray();
        }

        private static NorthwindDomainRIAContext LoadAll()
        {
            NorthwindDomainRIAContext context = new NorthwindDomainRIAContext();
            Assert.Null(context.Load(context.GetCategoriesQuery()).Error);
            Assert.Null(context.Load(context.GetSuppliersQuery()).Error);
            Assert.Null(context.Load(context.GetProductsQuery()).Error);
            return context;
        }
    }
}
