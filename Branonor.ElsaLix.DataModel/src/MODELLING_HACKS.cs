using System;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Shared shape for discussion comments attached to an artifact; CreatorName is read-only, so
    /// implementers derive it rather than store it.
    /// </summary>
    public interface IDiscussion
    {
        /// <summary>
        /// Gets or sets the artifact id
        /// </summary>
        int ArtifactId { get; set; }

        /// <summary>
        /// Gets or sets the creation date
        /// </summary>
        DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets the creator id
        /// </summary>
        int CreatorId { get; set; }

        /// <summary>
        /// Gets the name of the discussion creator
        /// </summary>
        string CreatorName { get; }

        /// <summary>
        /// Gets or sets the is deleted flag
        /// </summary>
        bool IsDeleted { get; set; }
        
        /// <summary>
        /// Gets or sets the discussion id
        /// </summary>
        int DiscussionId { get; set; }

        /// <summary>
        /// Gets or sets the is permanent flag
        /// </summary>
        bool IsPermanent { get; set; }

        /// <summary>
        /// Gets or sets the discussion text
        /// </summary>
        String Text { get; set; }

    }

    /// <summary>
    /// Defines a wrapper around the entity framework complex objects so they can emit notifications
    /// </summary>
    public interface INotifyComplexPropertyChanging
    {
        /// <summary>
        /// Fires when a complex objects is about to be updated
        /// </summary>
        event EventHandler ComplexPropertyChanging;
    }

    /// <summary>
    /// Interface that entity classes implement that have relationships defined in the modelling tool
    /// </summary>
    /// <remarks>Implementing the INotifyPropertyChanging and INotifyPropertyChanged interfaces is optional, but recommended</remarks>
    public interface IObjectWithChangeTracker
    {
        /// <summary>
        /// Provides access to the change tracker
        /// </summary>
        ObjectChangeTracker ChangeTracker { get; }                
        
    }

    /// <summary>
    /// Used to identify the change state of an entity
    /// </summary>
    [Flags]
    public enum ObjectState
    {
        /// <summary>
        /// Entity is unchanged from source
        /// </summary>
        Unchanged = 0x00000001,
        /// <summary>
        /// Entity has been added
        /// </summary>
        Added = 0x00000002,
        /// <summary>
        /// Entity has been modified
        /// </summary>
        Modified = 0x00000004,
        /// <summary>
        /// Entity has been deleted
        /// </summary>
        Deleted = 0x00000008
    }
}
