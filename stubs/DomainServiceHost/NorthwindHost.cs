// Stand-in for the two web domain services that the library's contexts query: an HTTP server on
// HttpListener that answers each query operation from the rows of an XML data file.
namespace DomainServiceHost
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;

    /// <summary>
    /// Answers GET {prefix}{service}/{operation}?{name}={value}&amp;... with a Results element that
    /// holds one element per entity: 404 for a service or operation it doesn't serve, 400 for a
    /// number parameter that is missing or not a number.
    /// </summary>
    public sealed class NorthwindHost : IDisposable
    {
        private const string SalesService = "Examples-Web-Services-SalesService.svc/";
        private const string NorthwindService = "Examples-Web-NorthwindModel-NorthwindDomainRIAService.svc/";

        private readonly XElement data;
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Func<IDictionary<string, string>, IEnumerable<XElement>>> operations;

        public NorthwindHost(string dataFile, string prefix)
        {
            this.data = XElement.Load(dataFile);
            this.listener.Prefixes.Add(prefix);
            this.operations = new Dictionary<string, Func<IDictionary<string, string>, IEnumerable<XElement>>>
            {
                { SalesService + "GetDistinctOrderYears", q => this.OrderYears() },
                { SalesService + "GetOrders", q => this.Rows("Order") },
                { SalesService + "GetProductCategories", q => this.Rows("Category") },
                { SalesService + "GetSalesByCategory", q => this.SalesByCategory(Text(q, "categoryName"), Text(q, "ordYear")) },
                { NorthwindService + "GetCategories", q => this.Rows("Category") },
                { NorthwindService + "GetOrderedCategories", q => ByName(this.Rows("Category")) },
                { NorthwindService + "GetOrderedCategoriesByCount", q => ByProductCount(this.Rows("Category"), this.Rows("Product")) },
                { NorthwindService + "GetOrderedCategoriesForProduct", q => ByName(this.CategoriesHolding(this.ProductsNamed(Text(q, "name")))) },
                { NorthwindService + "GetOrderedCategoriesForProductByCount", q => this.CategoriesForProductByCount(Text(q, "name")) },
                { NorthwindService + "GetProducts", q => this.Rows("Product") },
                { NorthwindService + "GetProductsByID", q => this.ProductsOfCategory(Number(q, "categoryID")) },
                { NorthwindService + "GetProductsByName", q => this.ProductsNamed(Text(q, "productName")) },
                { NorthwindService + "GetSuppliers", q => this.Rows("Supplier") },
            };
        }

        public void Start()
        {
            this.listener.Start();
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            this.listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception) when (!this.listener.IsListening)
                {
                    return;
                }
                this.Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string raw = context.Request.RawUrl;
                int queryStart = raw.IndexOf('?');
                string[] segments = (queryStart < 0 ? raw : raw.Substring(0, queryStart)).Trim('/').Split('/');
                Func<IDictionary<string, string>, IEnumerable<XElement>> operation = null;
                if (segments.Length < 2 || !this.operations.TryGetValue(
                    Uri.UnescapeDataString(segments[segments.Length - 2]) + "/" + Uri.UnescapeDataString(segments[segments.Length - 1]), out operation))
                {
                    response.StatusCode = (int)HttpStatusCode.NotFound;
                    return;
                }
                XElement results = new XElement("Results", operation(ParseQuery(queryStart < 0 ? string.Empty : raw.Substring(queryStart + 1))));
                byte[] body = Encoding.UTF8.GetBytes(results.ToString(SaveOptions.DisableFormatting));
                response.ContentType = "application/xml; charset=utf-8";
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
            catch (BadRequestException error)
            {
                response.StatusCode = (int)HttpStatusCode.BadRequest;
                response.StatusDescription = error.Message;
            }
            catch (Exception error) when (error is IOException || error is HttpListenerException)
            {
                // The client went away mid-answer: its headers are sent, and no one is left to answer.
            }
            catch (Exception error)
            {
                Console.Error.WriteLine(error);
                response.StatusCode = (int)HttpStatusCode.InternalServerError;
            }
            finally
            {
                response.Close();
            }
        }

        private IEnumerable<XElement> Rows(string name)
        {
            return this.data.Elements(name);
        }

        private IEnumerable<XElement> OrderYears()
        {
            return this.Rows("Order").Where(o => o.Attribute("OrderDate") != null)
                .Select(o => ((DateTime)o.Attribute("OrderDate")).Year).Distinct().OrderBy(year => year)
                .Select(year => new XElement("Year", new XAttribute("ID", year)));
        }

        /// <summary>
        /// For each product of the category so named, the sum of UnitPrice × Quantity × (1 −
        /// Discount) over the details of orders dated in the year, rounded to whole units.
        /// </summary>
        private IEnumerable<XElement> SalesByCategory(string categoryName, string ordYear)
        {
            HashSet<int> orderIDs = new HashSet<int>(this.Rows("Order")
                .Where(o => o.Attribute("OrderDate") != null
                    && ((DateTime)o.Attribute("OrderDate")).Year.ToString(CultureInfo.InvariantCulture) == ordYear)
                .Select(o => (int)o.Attribute("OrderID")));
            List<XElement> categories = this.Rows("Category").Where(c => (string)c.Attribute("CategoryName") == categoryName).ToList();
            return this.Rows("Product").Where(p => categories.Any(c => InCategory(p, c)))
                .Select(p => new
                {
                    Name = (string)p.Attribute("ProductName"),
                    Details = this.Rows("OrderDetail")
                        .Where(d => (int)d.Attribute("ProductID") == (int)p.Attribute("ProductID") && orderIDs.Contains((int)d.Attribute("OrderID")))
                        .ToList(),
                })
                .Where(sales => sales.Details.Count > 0)
                .OrderBy(sales => sales.Name, StringComparer.Ordinal)
                .Select(sales => new XElement(
                    "SalesByCategory_Result",
                    new XAttribute("ProductName", sales.Name),
                    new XAttribute("TotalPurchase", Math.Round(
                        sales.Details.Sum(d => (decimal)d.Attribute("UnitPrice") * (int)d.Attribute("Quantity") * (1 - (decimal)d.Attribute("Discount"))),
                        MidpointRounding.AwayFromZero))));
        }

        private IEnumerable<XElement> CategoriesForProductByCount(string name)
        {
            List<XElement> products = this.ProductsNamed(name).ToList();
            return ByProductCount(this.CategoriesHolding(products), products);
        }

        private IEnumerable<XElement> CategoriesHolding(IEnumerable<XElement> products)
        {
            return this.Rows("Category").Where(c => products.Any(p => InCategory(p, c)));
        }

        private IEnumerable<XElement> ProductsOfCategory(int categoryID)
        {
            return this.Rows("Product").Where(p => (int?)p.Attribute("CategoryID") == categoryID);
        }

        /// <summary>Products whose name contains the text, case-insensitive; null or empty matches all.</summary>
        private IEnumerable<XElement> ProductsNamed(string name)
        {
            return this.Rows("Product").Where(p => string.IsNullOrEmpty(name)
                || ((string)p.Attribute("ProductName") ?? string.Empty).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        private static bool InCategory(XElement product, XElement category)
        {
            return (int?)product.Attribute("CategoryID") == (int)category.Attribute("CategoryID");
        }

        private static IEnumerable<XElement> ByName(IEnumerable<XElement> categories)
        {
            return categories.OrderBy(c => (string)c.Attribute("CategoryName"), StringComparer.Ordinal);
        }

        /// <summary>Categories by number of the given products they hold, most first, ties by name.</summary>
        private static IEnumerable<XElement> ByProductCount(IEnumerable<XElement> categories, IEnumerable<XElement> products)
        {
            return categories.OrderByDescending(c => products.Count(p => InCategory(p, c)))
                .ThenBy(c => (string)c.Attribute("CategoryName"), StringComparer.Ordinal);
        }

        private static Dictionary<string, string> ParseQuery(string query)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            foreach (string pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                string name = Uri.UnescapeDataString(equals < 0 ? pair : pair.Substring(0, equals));
                parameters[name] = equals < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(equals + 1));
            }
            return parameters;
        }

        /// <summary>A string parameter; null when missing.</summary>
        private static string Text(IDictionary<string, string> parameters, string name)
        {
            string value;
            return parameters.TryGetValue(name, out value) ? value : null;
        }

        private static int Number(IDictionary<string, string> parameters, string name)
        {
            int number;
            if (!int.TryParse(Text(parameters, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                throw new BadRequestException(string.Format("Parameter {0} must be a number.", name));
            }
            return number;
        }

        private sealed class BadRequestException : Exception
        {
            public BadRequestException(string message)
                : base(message)
            {
            }
        }
    }
}
