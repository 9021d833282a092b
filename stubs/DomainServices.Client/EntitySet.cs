// Stand-in for the client framework's entity sets: the entities of one type, one per identity,
// with the operations that the set allows.
namespace System.ServiceModel.DomainServices.Client
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>The operations that an entity set allows on the client.</summary>
    [Flags]
    public enum EntitySetOperations
    {
        None = 0,
        Add = 1,
        Edit = 2,
        Remove = 4,
    }

    /// <summary>The entities of one type, one per identity.</summary>
    public abstract class EntitySet : IEnumerable
    {
        private readonly List<Entity> entities = new List<Entity>();

        internal EntitySet(EntityContainer entityContainer, EntitySetOperations operations)
        {
            this.EntityContainer = entityContainer;
            this.Operations = operations;
        }

        internal EntityContainer EntityContainer { get; private set; }

        internal EntitySetOperations Operations { get; private set; }

        /// <summary>Puts a loaded entity into the set, in place of the one with the same identity.</summary>
        internal void Load(Entity entity)
        {
            int index = this.IndexOfIdentity(entity.GetIdentity());
            if (index < 0)
            {
                this.entities.Add(entity);
            }
            else
            {
                this.entities[index].EntitySet = null;
                this.entities[index] = entity;
            }
            entity.EntitySet = this;
        }

        internal void AddEntity(Entity entity)
        {
            this.Require(EntitySetOperations.Add);
            if (this.IndexOfIdentity(entity.GetIdentity()) >= 0)
            {
                throw new InvalidOperationException("An entity with the same identity is already in the set.");
            }
            this.entities.Add(entity);
            entity.EntitySet = this;
        }

        internal void RemoveEntity(Entity entity)
        {
            this.Require(EntitySetOperations.Remove);
            if (this.entities.Remove(entity))
            {
                entity.EntitySet = null;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.entities.GetEnumerator();
        }

        internal IEnumerable<Entity> Entities
        {
            get { return this.entities; }
        }

        private void Require(EntitySetOperations operation)
        {
            if ((this.Operations & operation) == 0)
            {
                throw new InvalidOperationException(string.Format("This entity set does not allow {0}.", operation));
            }
        }

        private int IndexOfIdentity(object identity)
        {
            return this.entities.FindIndex(e => object.Equals(e.GetIdentity(), identity));
        }
    }

    /// <summary>The entities of type <typeparamref name="TEntity"/>, one per identity.</summary>
    public sealed class EntitySet<TEntity> : EntitySet, IEnumerable<TEntity> where TEntity : Entity
    {
        internal EntitySet(EntityContainer entityContainer, EntitySetOperations operations)
            : base(entityContainer, operations)
        {
        }

        /// <summary>Adds a new entity; refused where the set does not allow adding.</summary>
        public void Add(TEntity entity)
        {
            this.AddEntity(entity);
        }

        /// <summary>Removes an entity; refused where the set does not allow removing.</summary>
        public void Remove(TEntity entity)
        {
            this.RemoveEntity(entity);
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            foreach (Entity entity in this.Entities)
            {
                yield return (TEntity)entity;
            }
        }
    }
}
