// Stand-in for the client framework's domain clients. WebDomainClient runs a query as an HTTP GET
// of {service URI}/{operation}?{name}={value}&... and reads the entities from the XML answer.
namespace System.ServiceModel.DomainServices.Client
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Xml.Linq;

    /// <summary>Runs the queries of a domain context.</summary>
    public abstract class DomainClient
    {
        /// <summary>Runs the query and returns its entities, new and in no set yet.</summary>
        protected internal abstract IEnumerable<TEntity> Query<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity;
    }

    /// <summary>Runs queries against the web domain service whose contract is <typeparamref name="TContract"/>.</summary>
    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        private const string BaseUriVariable = "SERVICE_BASE_URI";
        private const string DefaultBaseUri = "http://localhost:8731/";
        private const string DateFormat = "yyyy-MM-ddTHH:mm:ss";

        private readonly Uri serviceUri;

        /// <summary>A relative service URI is resolved against the base address in SERVICE_BASE_URI.</summary>
        public WebDomainClient(Uri serviceUri)
        {
            if (serviceUri == null)
            {
                throw new ArgumentNullException("serviceUri");
            }
            this.serviceUri = serviceUri;
        }

        /// <summary>
        /// This stub runs the query synchronously as a plain HTTP GET with an XML answer, unlike
        /// the framework's domain clients, which run queries asynchronously through BeginQuery and
        /// EndQuery.
        /// </summary>
        protected internal override IEnumerable<TEntity> Query<TEntity>(EntityQuery<TEntity> query)
        {
            if (typeof(TContract).GetMethod("Begin" + query.QueryName) == null)
            {
                throw new InvalidOperationException(string.Format("The contract {0} has no operation {1}.", typeof(TContract).Name, query.QueryName));
            }
            XDocument answer;
            WebRequest request = WebRequest.Create(this.GetRequestUri(query));
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                answer = XDocument.Load(stream);
            }
            if (answer.Root.Name.LocalName != "Results")
            {
                throw new InvalidDataException("The answer has no Results root.");
            }
            return answer.Root.Elements().Select(ReadEntity<TEntity>).ToList();
        }

        private Uri GetRequestUri<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity
        {
            Uri service = this.serviceUri;
            if (!service.IsAbsoluteUri)
            {
                string baseUri = Environment.GetEnvironmentVariable(BaseUriVariable);
                service = new Uri(new Uri(string.IsNullOrEmpty(baseUri) ? DefaultBaseUri : baseUri), service);
            }
            StringBuilder uri = new StringBuilder(service.AbsoluteUri.TrimEnd('/')).Append('/').Append(query.QueryName);
            char separator = '?';
            foreach (KeyValuePair<string, object> parameter in query.Parameters ?? new Dictionary<string, object>())
            {
                if (parameter.Value != null)
                {
                    uri.Append(separator).Append(Uri.EscapeDataString(parameter.Key)).Append('=')
                        .Append(Uri.EscapeDataString(Convert.ToString(parameter.Value, CultureInfo.InvariantCulture)));
                    separator = '&';
                }
            }
            return new Uri(uri.ToString());
        }

        private static TEntity ReadEntity<TEntity>(XElement element) where TEntity : Entity
        {
            TEntity entity = Activator.CreateInstance<TEntity>();
            foreach (XAttribute attribute in element.Attributes())
            {
                PropertyInfo property = typeof(TEntity).GetProperty(attribute.Name.LocalName, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || !property.IsDefined(typeof(DataMemberAttribute), true))
                {
                    throw new InvalidDataException(string.Format("{0} has no data member {1}.", typeof(TEntity).Name, attribute.Name.LocalName));
                }
                property.SetValue(entity, ReadValue(attribute.Value, property.PropertyType), null);
            }
            return entity;
        }

        private static object ReadValue(string text, Type propertyType)
        {
            Type type = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
            if (type == typeof(byte[]))
            {
                return Convert.FromBase64String(text);
            }
            if (type == typeof(DateTime))
            {
                return DateTime.ParseExact(text, DateFormat, CultureInfo.InvariantCulture);
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
