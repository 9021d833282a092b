// Stand-in for the client framework's Entity: change notification, the edit rules of the set
// that holds the entity, and property validation through the data annotations.
namespace System.ServiceModel.DomainServices.Client
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Reflection;

    /// <summary>The base of every entity that a <see cref="DomainContext"/> loads.</summary>
    public abstract class Entity : INotifyPropertyChanged
    {
        /// <summary>Raised after a property has taken a new value.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The set that holds this entity; null while the entity is new.</summary>
        internal EntitySet EntitySet { get; set; }

        /// <summary>Returns the key that tells this entity apart from the others of its type.</summary>
        public abstract object GetIdentity();

        /// <summary>Raises <see cref="PropertyChanged"/> for the named property.</summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>Refuses the change when the entity sits in a set that does not allow edits.</summary>
        protected void RaiseDataMemberChanging(string propertyName)
        {
            if (this.EntitySet != null && (this.EntitySet.Operations & EntitySetOperations.Edit) == 0)
            {
                throw new InvalidOperationException(string.Format("{0}.{1} can't be edited: its entity set does not allow edits.", this.GetType().Name, propertyName));
            }
        }

        /// <summary>Announces the change of a data member.</summary>
        protected void RaiseDataMemberChanged(string propertyName)
        {
            this.RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Refuses any change to an entity in a set that does not allow edits, before the setter
        /// changes anything; checks a proposed value against the property's validation
        /// attributes, and refuses a member marked [Editable(false)] unless it takes its initial
        /// value on a new entity.
        /// </summary>
        protected void ValidateProperty(string propertyName, object value)
        {
            this.RaiseDataMemberChanging(propertyName);
            PropertyInfo property = this.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            EditableAttribute editable = property == null ? null : property.GetCustomAttribute<EditableAttribute>(true);
            if (editable != null && !editable.AllowEdit && !(editable.AllowInitialValue && this.EntitySet == null))
            {
                throw new InvalidOperationException(string.Format("{0}.{1} is not editable.", this.GetType().Name, propertyName));
            }
            Validator.ValidateProperty(value, new ValidationContext(this, null, null) { MemberName = propertyName });
        }

        /// <summary>The entities of the given type, in the container that holds this one, that the filter accepts.</summary>
        internal IEnumerable<TEntity> GetRelatedEntities<TEntity>(Func<TEntity, bool> filter) where TEntity : Entity
        {
            EntitySet set = this.EntitySet == null ? null : this.EntitySet.EntityContainer.FindEntitySet(typeof(TEntity));
            return set == null ? Enumerable.Empty<TEntity>() : set.Cast<TEntity>().Where(filter);
        }
    }
}
