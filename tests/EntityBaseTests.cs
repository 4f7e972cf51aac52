/*
 * A nested subclass exposes the protected OnDataStateChanged. Through it, the test checks that an
 * entity starts Unchanged and clean, keeps the first state it is moved to, and raises
 * notifications for the property and then for EntityState.
 */
using System.Collections.Generic;
using Xunit;

namespace Jalbeno.Update.Config.Tests
{
    public class EntityBaseTests
    {
        private class Entity : EntityBase
        {
            public void Change(EntityState dataState, string propertyName)
            {
                OnDataStateChanged(dataState, propertyName);
            }
        }

        [Fact]
        public void FirstStateReachedIsKeptAndRaised()
        {
            Entity entity = new Entity();
            List<string> changed = new List<string>();
            entity.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            Assert.Equal(EntityState.Unchanged, entity.EntityState);
            Assert.False(entity.IsDirty);

            entity.Change(EntityState.Modified, "X");
            Assert.Equal(EntityState.Modified, entity.EntityState);
            Assert.True(entity.IsDirty);
            // Order matters here: the changed property is raised first, then EntityState.
            Assert.Equal(new[] { "X", "EntityState" }, changed);

            // Once the entity is Modified, a later Deleted leaves its state unchanged.
            entity.Change(EntityState.Deleted, "Y");
            Assert.Equal(EntityState.Modified, entity.EntityState);
        }
    }
}
