// Stand-in for the client framework's DomainContext: checks query methods, builds queries for its
// domain client and loads their results into its entity container, synchronously.
namespace System.ServiceModel.DomainServices.Client
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Reflection;

    /// <summary>The client side of one domain service: its queries and the entities they loaded.</summary>
    public abstract class DomainContext
    {
        private readonly DomainClient domainClient;
        private EntityContainer entityContainer;

        protected DomainContext(DomainClient domainClient)
        {
            if (domainClient == null)
            {
                throw new ArgumentNullException("domainClient");
            }
            this.domainClient = domainClient;
        }

        /// <summary>The container of this context's entity sets, made on first use.</summary>
        protected EntityContainer EntityContainer
        {
            get
            {
                if (this.entityContainer == null)
                {
                    this.entityContainer = this.CreateEntityContainer();
                }
                return this.entityContainer;
            }
        }

        protected abstract EntityContainer CreateEntityContainer();

        /// <summary>
        /// Refuses a call whose method this context lacks or whose parameter names differ from the
        /// method's, and checks each value against its parameter's validation attributes.
        /// </summary>
        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters)
        {
            parameters = parameters ?? new Dictionary<string, object>();
            MethodInfo[] methods = this.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.Name == methodName).ToArray();
            if (methods.Length == 0)
            {
                throw new MissingMethodException(this.GetType().Name, methodName);
            }
            MethodInfo method = methods.FirstOrDefault(m => m.GetParameters().Length == parameters.Count
                && m.GetParameters().All(p => parameters.ContainsKey(p.Name)));
            if (method == null)
            {
                throw new ArgumentException(string.Format("The parameters given differ from those of {0}.", methodName), "parameters");
            }
            foreach (ParameterInfo parameter in method.GetParameters())
            {
                ValidationContext context = new ValidationContext(this, null, null) { MemberName = parameter.Name, DisplayName = parameter.Name };
                Validator.ValidateValue(parameters[parameter.Name], context, parameter.GetCustomAttributes<ValidationAttribute>(true));
            }
        }

        /// <summary>
        /// Builds a query of the named service operation for this context's client. The stand-in
        /// neither composes nor submits, so the two flags are not used.
        /// </summary>
        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable)
            where TEntity : Entity
        {
            return new EntityQuery<TEntity>(this.domainClient, queryName, parameters);
        }

        /// <summary>
        /// Runs the query and puts each entity it returns into this context's set of
        /// <typeparamref name="TEntity"/>, in place of one with the same identity. On failure the
        /// operation holds the error and nothing is loaded.
        /// </summary>
        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity
        {
            if (query == null)
            {
                throw new ArgumentNullException("query");
            }
            List<TEntity> entities;
            EntitySet<TEntity> entitySet;
            try
            {
                entitySet = this.EntityContainer.GetEntitySet<TEntity>();
                entities = query.DomainClient.Query(query).ToList();
            }
            catch (Exception error)
            {
                return new LoadOperation<TEntity>(new TEntity[0], error);
            }
            foreach (TEntity entity in entities)
            {
                entitySet.Load(entity);
            }
            return new LoadOperation<TEntity>(entities, null);
        }
    }

    /// <summary>The completed load of one query.</summary>
    public sealed class LoadOperation<TEntity> where TEntity : Entity
    {
        internal LoadOperation(IEnumerable<TEntity> entities, Exception error)
        {
            this.Entities = entities;
            this.Error = error;
        }

        /// <summary>The entities loaded; empty when the load failed.</summary>
        public IEnumerable<TEntity> Entities { get; private set; }

        public Exception Error { get; private set; }

        public bool HasError
        {
            get { return this.Error != null; }
        }
    }
}
