// Stand-in for the client framework's EntityContainer: the entity sets of one domain context.
namespace System.ServiceModel.DomainServices.Client
{
    using System.Collections.Generic;

    /// <summary>Holds one entity set per entity type that a domain context exposes.</summary>
    public abstract class EntityContainer
    {
        private readonly Dictionary<Type, EntitySet> entitySets = new Dictionary<Type, EntitySet>();

        /// <summary>Creates the set of <typeparamref name="TEntity"/> with the operations it allows.</summary>
        protected void CreateEntitySet<TEntity>(EntitySetOperations operations) where TEntity : Entity
        {
            this.entitySets[typeof(TEntity)] = new EntitySet<TEntity>(this, operations);
        }

        /// <summary>Returns the set of <typeparamref name="TEntity"/>; refused for a type never created.</summary>
        public EntitySet<TEntity> GetEntitySet<TEntity>() where TEntity : Entity
        {
            EntitySet entitySet = this.FindEntitySet(typeof(TEntity));
            if (entitySet == null)
            {
                throw new InvalidOperationException(string.Format("This container has no entity set of {0}.", typeof(TEntity).Name));
            }
            return (EntitySet<TEntity>)entitySet;
        }

        internal EntitySet FindEntitySet(Type entityType)
        {
            EntitySet entitySet;
            this.entitySets.TryGetValue(entityType, out entitySet);
            return entitySet;
        }
    }
}
