// Stand-in for the client framework's query types and the attributes and fault type that the
// service contracts name.
namespace System.ServiceModel.DomainServices.Client
{
    using System.Collections.Generic;

    /// <summary>A query of one service operation with its parameters, run by its domain client.</summary>
    public sealed class EntityQuery<TEntity> where TEntity : Entity
    {
        internal EntityQuery(DomainClient domainClient, string queryName, IDictionary<string, object> parameters)
        {
            this.DomainClient = domainClient;
            this.QueryName = queryName;
            this.Parameters = parameters;
        }

        internal DomainClient DomainClient { get; private set; }

        /// <summary>The name of the service operation.</summary>
        public string QueryName { get; private set; }

        /// <summary>The parameters by name; null when there are none.</summary>
        public IDictionary<string, object> Parameters { get; private set; }
    }

    /// <summary>The result type that the service contracts' End methods name.</summary>
    public sealed class QueryResult<T>
    {
    }

    /// <summary>The fault type that the service contracts name.</summary>
    public sealed class DomainServiceFault
    {
    }

    /// <summary>Marks a member whose original value goes back to the service with updates.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = false)]
    public sealed class RoundtripOriginalAttribute : Attribute
    {
    }
}
