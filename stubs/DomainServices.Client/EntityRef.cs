// Stand-in for the client framework's association types: the parent reference of an entity and
// the collection of its children.
namespace System.ServiceModel.DomainServices.Client
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>The entity at the single end of an association.</summary>
    public sealed class EntityRef<TEntity> where TEntity : Entity
    {
        private readonly Entity parent;
        private readonly Func<TEntity, bool> filter;
        private TEntity entity;
        private bool isSet;

        public EntityRef(Entity parent, string memberName, Func<TEntity, bool> filter)
        {
            this.parent = parent;
            this.filter = filter;
        }

        /// <summary>
        /// The entity last set, null included; until one is set, the first one of the parent's
        /// container that the filter accepts, else null.
        /// </summary>
        public TEntity Entity
        {
            get { return this.isSet ? this.entity : this.parent.GetRelatedEntities(this.filter).FirstOrDefault(); }

            set
            {
                this.entity = value;
                this.isSet = true;
            }
        }
    }

    /// <summary>The entities at the many end of an association.</summary>
    public sealed class EntityCollection<TEntity> : IEnumerable<TEntity> where TEntity : Entity
    {
        private readonly List<TEntity> added = new List<TEntity>();
        private readonly Entity parent;
        private readonly Func<TEntity, bool> filter;
        private readonly Action<TEntity> attach;
        private readonly Action<TEntity> detach;

        public EntityCollection(Entity parent, string memberName, Func<TEntity, bool> filter, Action<TEntity> attach, Action<TEntity> detach)
        {
            this.parent = parent;
            this.filter = filter;
            this.attach = attach;
            this.detach = detach;
        }

        /// <summary>Adds the entity and attaches it, when it is not in the collection yet; a refused attach undoes the add.</summary>
        public void Add(TEntity entity)
        {
            if (!this.Contains(entity))
            {
                this.added.Add(entity);
                try
                {
                    this.attach(entity);
                }
                catch
                {
                    this.added.Remove(entity);
                    throw;
                }
            }
        }

        /// <summary>Removes the entity and detaches it, when it is in the collection.</summary>
        public void Remove(TEntity entity)
        {
            if (this.Contains(entity))
            {
                this.added.Remove(entity);
                this.detach(entity);
            }
        }

        /// <summary>The entities added, then those of the parent's container that the filter accepts.</summary>
        public IEnumerator<TEntity> GetEnumerator()
        {
            return this.added.Union(this.parent.GetRelatedEntities(this.filter)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
