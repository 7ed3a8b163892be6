using System;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using Branonor.ElsaLix.DataModel;

namespace Branonor.ElsaLix.Common
{
    /// <summary>
    /// Extensions of ObjectContext for the self-tracking entities of the data model
    /// </summary>
    public static class SelfTrackingEntitiesContextExtensions
    {
        /// <summary>
        /// Records, for each single-valued navigation property of a tracked entity, the key values
        /// of the entity it refers to as original values named "Navigation.KeyMember" in the
        /// entity's change tracker. The reference is then known by key even when the referenced
        /// entity itself was not loaded.
        /// </summary>
        /// <param name="context">The context that loaded the entity</param>
        /// <param name="entity">The entity just loaded</param>
        public static void StoreReferenceKeyValues(this ObjectContext context, IObjectWithChangeTracker entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            ObjectStateEntry entry;
            if (!context.ObjectStateManager.TryGetObjectStateEntry(entity, out entry))
            {
                return;
            }
            EntityType entityType = (EntityType)entry.EntitySet.ElementType;
            foreach (NavigationProperty navigationProperty in entityType.NavigationProperties)
            {
                if (navigationProperty.ToEndMember.RelationshipMultiplicity == RelationshipMultiplicity.Many)
                {
                    continue;
                }
                EntityReference reference = entry.RelationshipManager.GetRelatedEnd(navigationProperty.RelationshipType.FullName, navigationProperty.ToEndMember.Name) as EntityReference;
                if (reference == null || reference.EntityKey == null || reference.EntityKey.EntityKeyValues == null)
                {
                    continue;
                }
                foreach (EntityKeyMember keyMember in reference.EntityKey.EntityKeyValues)
                {
                    entity.ChangeTracker.OriginalValues[navigationProperty.Name + "." + keyMember.Key] = keyMember.Value;
                }
            }
        }
    }
}
