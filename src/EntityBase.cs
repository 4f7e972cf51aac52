/*
 * Base class for entities that raise PropertyChanged and track an EntityState, which is excluded
 * from XML serialization. IsDirty is true whenever the state is anything other than Unchanged.
 * Subclasses report edits through OnDataStateChanged.
 */
using System.Xml.Serialization;

namespace Jalbeno.Update.Config
{
    public abstract class EntityBase : System.ComponentModel.INotifyPropertyChanged
    {
        [XmlIgnore]
        public bool IsDirty
        {
            get 
            {
                return EntityState != EntityState.Unchanged;
            }
        }
        [XmlIgnore]
        public EntityState EntityState
        {
            get
            {
                return m_entityState;
            }
            // Raises a notification only when the value differs, so setting the same state twice
            // stays silent.
            protected set
            {
                if (value != m_entityState)
                {
                    m_entityState = value;
                    OnPropertyChanged("EntityState");
                }
            }
        }
        /// <summary>
        /// Raises the notification first. It then records dataState only while the state is still
        /// Unchanged, so the first state recorded stays until a subclass sets a new one.
        /// </summary>
        protected virtual void OnDataStateChanged(EntityState dataState, string propertyName)
        {
            OnPropertyChanged(propertyName);
            if (EntityState == EntityState.Unchanged)
            {
                EntityState = dataState;
            }
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null && propertyName != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Events
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        ///  Fields
        /// </summary>
        private EntityState m_entityState;
    }
}
