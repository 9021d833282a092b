/*
 * Exercises entity and web-context behaviour in memory, with no service or host running. The
 * association tests set one end of a product link and check the other end and the copied foreign
 * key. The rule test checks that refused values throw and leave both value and change notices
 * untouched.
 */
namespace Examples.Tests
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Examples.Web.Models;
    using Examples.Web.NorthwindModel;
    using Telerik.Windows.Examples.DataForm;
    using Xunit;

    /// <summary>Entities and web contexts made by the caller, with no service.</summary>
    public class EntityTests
    {
        [Fact]
        public void SettingAProductsParentsLinksBothEndsAndCopiesTheKeys()
        {
            Category beverages = new Category { CategoryID = 1 };
            Category condiments = new Category { CategoryID = 2 };
            Supplier supplier = new Supplier { SupplierID = 7 };
            ExampleProduct product = new ExampleProduct { ProductID = 70 };

            // Setting the parent is expected to copy its key into the foreign key and to list the
            // product in that parent's Products.
            product.Category = beverages;
            product.Supplier = supplier;
            Assert.Equal(1, product.CategoryID);
            Assert.Same(product, Assert.Single(beverages.Products));
            Assert.Equal(7, product.SupplierID);
            Assert.Same(product, Assert.Single(supplier.Products));

            // Moving to another category must also take the product out of the old category's
            // Products, not only add it to the new one.
            product.Category = condiments;
            Assert.Equal(2, product.CategoryID);
            Assert.Empty(beverages.Products);
            Assert.Same(product, Assert.Single(condiments.Products));

            // Null clears both the reference and the nullable foreign key, and empties the former
            // parents' Products.
            product.Category = null;
            product.Supplier = null;
            Assert.Null(product.Category);
            Assert.Null(product.CategoryID);
            Assert.Empty(condiments.Products);
            Assert.Null(product.Supplier);
            Assert.Null(product.SupplierID);
            Assert.Empty(supplier.Products);
        }

        [Fact]
        public void AddingToACategorysProductsSetsTheProductsCategory()
        {
            Category category = new Category { CategoryID = 3 };
            ExampleProduct product = new ExampleProduct { ProductID = 16 };

            // The many end works too: adding to Products sets the product's Category and copies
            // CategoryID 3.
            category.Products.Add(product);

            Assert.Same(category, product.Category);
            Assert.Equal(3, product.CategoryID);
            Assert.Same(product, Assert.Single(category.Products));
        }

        [Fact]
        public void SettersRefuseValuesAgainstTheRulesAndKeepTheOldValue()
        {
            Order order = new Order { OrderID = 10248, CustomerID = "VINET", ShipPostalCode = "51100" };
            Category category = new Category { CategoryID = 1, CategoryName = "Beverages" };
            List<string> changes = new List<string>();
            // Recording every PropertyChanged name lets the test show that a refused value raises
            // no notice.
            order.PropertyChanged += (sender, e) => changes.Add(e.PropertyName);
            category.PropertyChanged += (sender, e) => changes.Add(e.PropertyName);

            // A six-character customer ID, an empty name and an eleven-character postal code are
            // each expected to be refused, keeping the values set above.
            Assert.Throws<ValidationException>(() => order.CustomerID = "VINETS");
            Assert.Throws<ValidationException>(() => category.CategoryName = string.Empty);
            Assert.Throws<ValidationException>(() => order.ShipPostalCode = "51100-12345");
            Assert.Equal("VINET", order.CustomerID);
            Assert.Equal("Beverages", category.CategoryName);
            Assert.Equal("51100", order.ShipPostalCode);
            Assert.Empty(changes);

            // Accepted sets notify once each, in the order the properties were set.
            order.CustomerID = "TOMSP";
            order.OrderID = 10249;
            Assert.Equal(new[] { "CustomerID", "OrderID" }, changes);
            Assert.Equal("TOMSP", order.CustomerID);
        }

        [Fact]
        public void CurrentWebContextIsTheOneMadeLastAndRefusedBeforeAny()
        {
            // A fresh application domain, so that no other test has made a web context in it yet.
            AppDomain domain = AppDomain.CreateDomain("WebContext", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // DoCallBack runs the check inside the other domain; plain booleans stored with
                // SetData carry its findings back to GetData here.
                domain.DoCallBack(CheckCurrentWebContext);
                Assert.True((bool)domain.GetData("refusedBeforeAny"));
                Assert.True((bool)domain.GetData("currentIsLast"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void CheckCurrentWebContext()
        {
            bool refused = false;
            try
            {
                // KeepAlive only forces the getter to run; reading Current before any context
                // exists is expected to throw InvalidOperationException.
                GC.KeepAlive(WebContext.Current);
            }
            catch (InvalidOperationException)
            {
                refused = true;
            }
            // A first context is made and dropped, so Current must name the later one rather than
            // merely the only one.
            new WebContext();
            WebContext last = new WebContext();
            AppDomain.CurrentDomain.SetData("refusedBeforeAny", refused);
            AppDomain.CurrentDomain.SetData("currentIsLast", object.ReferenceEquals(last, WebContext.Current));
        }
    }
}
