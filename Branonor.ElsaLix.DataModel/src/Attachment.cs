/*
 * Represents an attachment as an Artifact: scalar document fields plus links to a type, author,
 * editor and status, and to several related collections. Scalar setters pass the old value to the
 * ChangeTracker before overwriting it, and mark the object Modified through OnPropertyChanged.
 * Foreign-key setters drop a loaded reference whose key no longer matches. Reference setters call
 * a Fixup method that moves this object between the related objects' collections and copies the
 * key back. Collections are created on first read with a CollectionChanged handler that keeps the
 * other end linked and records additions and removals. Deserialization suspends all fixups until
 * OnDeserializedMethod turns tracking on.
 */
namespace Branonor.ElsaLix.DataModel
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    #endregion

    /// <summary>
    /// IsReference makes the data contract serializer keep object identity, so the two-way links
    /// (an attachment in Author.AuthoredAttachments whose Author points back) are written once
    /// rather than followed in a loop; the KnownType list names the types reachable through the
    /// navigation properties.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ArtifactAttachment))]
    [KnownType(typeof(AttachmentVersion))]
    [KnownType(typeof(ProjectAttachment))]
    [KnownType(typeof(AttachmentType))]
    [KnownType(typeof(User))]
    [KnownType(typeof(TestCase))]
    [KnownType(typeof(DocumentDiscussion))]
    [KnownType(typeof(DocumentStatus))]
    [KnownType(typeof(ProjectGroup))]
    public class Attachment : Artifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [DataMember]
        public int AttachmentId
        {
            get
            {
                return _attachmentId;
            }
            set
            {
                // Assigning the current value is a no-op, so setting the same key never throws and
                // never marks the object Modified.
                if (_attachmentId != value)
                {
                    // The key is frozen once tracking is on, unless the object is still Added.
                    // Example: a tracked Unchanged attachment set from 5 to 6 throws, while an
                    // Added one or an untracked one accepts the change.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "AttachmentId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _attachmentId = value;
                    OnPropertyChanged("AttachmentId");
                }
            }
        }
        private int _attachmentId;
    
        [DataMember]
        public int AttachmentTypeId
        {
            get
            {
                return _attachmentTypeId;
            }
            set
            {
                if (_attachmentTypeId != value)
                {
                    // The old value is read before the field is overwritten; done after the
                    // assignment, it would pass the new value instead.
                    ChangeTracker.RecordOriginalValue("AttachmentTypeId", _attachmentTypeId);
                    // Keeps key and reference consistent: if Type is loaded with id 3 and the key
                    // is set to 4, Type is set to null (which runs FixupType and removes this from
                    // that type's Attachments) before the field becomes 4. When FixupType itself
                    // copies Type.AttachmentTypeId here, the ids match, so Type is not cleared
                    // again.
                    if (!IsDeserializing && this.Type != null && this.Type.AttachmentTypeId != value)
                    {
                        this.Type = null;
                    }
                    _attachmentTypeId = value;
                    OnPropertyChanged("AttachmentTypeId");
                }
            }
        }
        private int _attachmentTypeId;
    
        [DataMember]
        public int AuthorId
        {
            get
            {
                return _authorId;
            }
            set
            {
                if (_authorId != value)
                {
                    ChangeTracker.RecordOriginalValue("AuthorId", _authorId);
                    // Same rule as AttachmentTypeId: a loaded Author whose UserId differs from the
                    // new key is dropped, which through FixupAuthor removes this from that user's
                    // AuthoredAttachments.
                    if (!IsDeserializing && this.Author != null && this.Author.UserId != value)
                    {
                        this.Author = null;
                    }
                    _authorId = value;
                    OnPropertyChanged("AuthorId");
                }
            }
        }
        private int _authorId;
    
        [DataMember]
        public int EditorId
        {
            get
            {
                return _editorId;
            }
            set
            {
                if (_editorId != value)
                {
                    ChangeTracker.RecordOriginalValue("EditorId", _editorId);
                    // A loaded Editor whose UserId differs from the new key is dropped; Author and
                    // Editor may be the same user but live in separate collections on it.
                    if (!IsDeserializing && this.Editor != null && this.Editor.UserId != value)
                    {
                        this.Editor = null;
                    }
                    _editorId = value;
                    OnPropertyChanged("EditorId");
                }
            }
        }
        private int _editorId;
    
        [DataMember]
        public string Filename
        {
            get
            {
                return _filename;
            }
            set
            {
                // String != compares contents, so assigning an equal string held in a different
                // instance records nothing and leaves the state alone.
                if (_filename != value)
                {
                    ChangeTracker.RecordOriginalValue("Filename", _filename);
                    _filename = value;
                    OnPropertyChanged("Filename");
                }
            }
        }
        private string _filename;
    
        [DataMember]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description != value)
                {
                    ChangeTracker.RecordOriginalValue("Description", _description);
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        private string _description;
    
        [DataMember]
        public System.DateTime UploadDate
        {
            get
            {
                return _uploadDate;
            }
            set
            {
                // DateTime != compares the stored value, so re-assigning the same moment is
                // ignored.
                if (_uploadDate != value)
                {
                    ChangeTracker.RecordOriginalValue("UploadDate", _uploadDate);
                    _uploadDate = value;
                    OnPropertyChanged("UploadDate");
                }
            }
        }
        private System.DateTime _uploadDate;
    
        [DataMember]
        public System.DateTime EditedDate
        {
            get
            {
                return _editedDate;
            }
            set
            {
                if (_editedDate != value)
                {
                    ChangeTracker.RecordOriginalValue("EditedDate", _editedDate);
                    _editedDate = value;
                    OnPropertyChanged("EditedDate");
                }
            }
        }
        private System.DateTime _editedDate;
    
        [DataMember]
        public int Size
        {
            get
            {
                return _size;
            }
            set
            {
                // Size is recorded and raised like any other scalar; the setter places no limit on
                // its range.
                if (_size != value)
                {
                    ChangeTracker.RecordOriginalValue("Size", _size);
                    _size = value;
                    OnPropertyChanged("Size");
                }
            }
        }
        private int _size;
    
        [DataMember]
        public string CurrentVersion
        {
            get
            {
                return _currentVersion;
            }
            set
            {
                // CurrentVersion is compared by string contents, so only a changed text reaches
                // the tracker.
                if (_currentVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("CurrentVersion", _currentVersion);
                    _currentVersion = value;
                    OnPropertyChanged("CurrentVersion");
                }
            }
        }
        private string _currentVersion;
    
        [DataMember]
        public System.DateTime ConcurrencyDate
        {
            get
            {
                return _concurrencyDate;
            }
            set
            {
                // ConcurrencyDate goes through the same RecordOriginalValue call as the other
                // scalars before being overwritten.
                if (_concurrencyDate != value)
                {
                    ChangeTracker.RecordOriginalValue("ConcurrencyDate", _concurrencyDate);
                    _concurrencyDate = value;
                    OnPropertyChanged("ConcurrencyDate");
                }
            }
        }
        private System.DateTime _concurrencyDate;
    
        [DataMember]
        public int DocumentStatusId
        {
            get
            {
                return _documentStatusId;
            }
            set
            {
                if (_documentStatusId != value)
                {
                    ChangeTracker.RecordOriginalValue("DocumentStatusId", _documentStatusId);
                    // A loaded Status whose DocumentStatusId differs from the new key is dropped,
                    // removing this from that status's Documents via FixupStatus.
                    if (!IsDeserializing && this.Status != null && this.Status.DocumentStatusId != value)
                    {
                        this.Status = null;
                    }
                    _documentStatusId = value;
                    OnPropertyChanged("DocumentStatusId");
                }
            }
        }
        private int _documentStatusId;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public TrackableCollection<ArtifactAttachment> Artifacts
        {
            get
            {
                // Created on first read with the handler already attached, so every Add or Remove
                // made through this getter passes through FixupArtifacts.
                if (_artifacts == null)
                {
                    _artifacts = new TrackableCollection<ArtifactAttachment>();
                    _artifacts.CollectionChanged += FixupArtifacts;
                }
                return _artifacts;
            }
            set
            {
                if (!ReferenceEquals(_artifacts, value))
                {
                    // Swapping the whole collection is refused while tracking is on, because items
                    // in a swapped-in collection never pass through FixupArtifacts and so would
                    // not be recorded.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection's handler and its items' HandleCascadeDelete
                    // subscriptions are removed so they stop reacting to this object's state
                    // changes; the new items are then subscribed instead.
                    if (_artifacts != null)
                    {
                        _artifacts.CollectionChanged -= FixupArtifacts;
                        foreach (var item in _artifacts)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _artifacts = value;
                    if (_artifacts != null)
                    {
                        _artifacts.CollectionChanged += FixupArtifacts;
                        foreach (var item in _artifacts)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Artifacts");
                }
            }
        }
        private TrackableCollection<ArtifactAttachment> _artifacts;
    
        [DataMember]
        public TrackableCollection<AttachmentVersion> Versions
        {
            get
            {
                if (_versions == null)
                {
                    _versions = new TrackableCollection<AttachmentVersion>();
                    _versions.CollectionChanged += FixupVersions;
                }
                return _versions;
            }
            set
            {
                if (!ReferenceEquals(_versions, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Only the CollectionChanged handler is swapped here; Versions items are not
                    // subscribed to ObjectStateChanging.
                    if (_versions != null)
                    {
                        _versions.CollectionChanged -= FixupVersions;
                    }
                    _versions = value;
                    if (_versions != null)
                    {
                        _versions.CollectionChanged += FixupVersions;
                    }
                    OnNavigationPropertyChanged("Versions");
                }
            }
        }
        private TrackableCollection<AttachmentVersion> _versions;
    
        [DataMember]
        public TrackableCollection<ProjectAttachment> ProjectAttachments
        {
            get
            {
                if (_projectAttachments == null)
                {
                    _projectAttachments = new TrackableCollection<ProjectAttachment>();
                    _projectAttachments.CollectionChanged += FixupProjectAttachments;
                }
                return _projectAttachments;
            }
            set
            {
                if (!ReferenceEquals(_projectAttachments, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Same swap as Artifacts: old items are unsubscribed from ObjectStateChanging
                    // and the new collection's items are subscribed.
                    if (_projectAttachments != null)
                    {
                        _projectAttachments.CollectionChanged -= FixupProjectAttachments;
                        foreach (var item in _projectAttachments)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _projectAttachments = value;
                    if (_projectAttachments != null)
                    {
                        _projectAttachments.CollectionChanged += FixupProjectAttachments;
                        foreach (var item in _projectAttachments)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ProjectAttachments");
                }
            }
        }
        private TrackableCollection<ProjectAttachment> _projectAttachments;
    
        [DataMember]
        public AttachmentType Type
        {
            get
            {
                return _type;
            }
            set
            {
                // Compared by reference, so a different AttachmentType instance with the same id
                // still counts as a change.
                if (!ReferenceEquals(_type, value))
                {
                    // The previous value is kept so FixupType can remove this from the old type's
                    // Attachments; the field is assigned first so FixupType sees the new Type.
                    var previousValue = _type;
                    _type = value;
                    FixupType(previousValue);
                    OnNavigationPropertyChanged("Type");
                }
            }
        }
        private AttachmentType _type;
    
        [DataMember]
        public User Author
        {
            get
            {
                return _author;
            }
            set
            {
                if (!ReferenceEquals(_author, value))
                {
                    // FixupAuthor receives the old user to unlink and reads the new one from the
                    // field already set.
                    var previousValue = _author;
                    _author = value;
                    FixupAuthor(previousValue);
                    OnNavigationPropertyChanged("Author");
                }
            }
        }
        private User _author;
    
        [DataMember]
        public User Editor
        {
            get
            {
                return _editor;
            }
            set
            {
                if (!ReferenceEquals(_editor, value))
                {
                    // FixupEditor receives the old user to unlink and reads the new one from the
                    // field already set.
                    var previousValue = _editor;
                    _editor = value;
                    FixupEditor(previousValue);
                    OnNavigationPropertyChanged("Editor");
                }
            }
        }
        private User _editor;
    
        [DataMember]
        public TrackableCollection<TestCase> TestCases
        {
            get
            {
                if (_testCases == null)
                {
                    _testCases = new TrackableCollection<TestCase>();
                    _testCases.CollectionChanged += FixupTestCases;
                }
                return _testCases;
            }
            set
            {
                // As with the other collections, replacement is allowed only while tracking is
                // off.
                if (!ReferenceEquals(_testCases, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_testCases != null)
                    {
                        _testCases.CollectionChanged -= FixupTestCases;
                    }
                    _testCases = value;
                    if (_testCases != null)
                    {
                        _testCases.CollectionChanged += FixupTestCases;
                    }
                    OnNavigationPropertyChanged("TestCases");
                }
            }
        }
        private TrackableCollection<TestCase> _testCases;
    
        [DataMember]
        public TrackableCollection<DocumentDiscussion> Discussions
        {
            get
            {
                if (_discussions == null)
                {
                    _discussions = new TrackableCollection<DocumentDiscussion>();
                    _discussions.CollectionChanged += FixupDiscussions;
                }
                return _discussions;
            }
            set
            {
                // As with the other collections, replacement is allowed only while tracking is
                // off.
                if (!ReferenceEquals(_discussions, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_discussions != null)
                    {
                        _discussions.CollectionChanged -= FixupDiscussions;
                    }
                    _discussions = value;
                    if (_discussions != null)
                    {
                        _discussions.CollectionChanged += FixupDiscussions;
                    }
                    OnNavigationPropertyChanged("Discussions");
                }
            }
        }
        private TrackableCollection<DocumentDiscussion> _discussions;
    
        [DataMember]
        public DocumentStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                if (!ReferenceEquals(_status, value))
                {
                    // FixupStatus receives the old status to unlink and reads the new one from the
                    // field already set.
                    var previousValue = _status;
                    _status = value;
                    FixupStatus(previousValue);
                    OnNavigationPropertyChanged("Status");
                }
            }
        }
        private DocumentStatus _status;
    
        [DataMember]
        public TrackableCollection<ProjectGroup> ProjectGroups
        {
            get
            {
                if (_projectGroups == null)
                {
                    _projectGroups = new TrackableCollection<ProjectGroup>();
                    _projectGroups.CollectionChanged += FixupProjectGroups;
                }
                return _projectGroups;
            }
            set
            {
                // As with the other collections, replacement is allowed only while tracking is
                // off.
                if (!ReferenceEquals(_projectGroups, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_projectGroups != null)
                    {
                        _projectGroups.CollectionChanged -= FixupProjectGroups;
                    }
                    _projectGroups = value;
                    if (_projectGroups != null)
                    {
                        _projectGroups.CollectionChanged += FixupProjectGroups;
                    }
                    OnNavigationPropertyChanged("ProjectGroups");
                }
            }
        }
        private TrackableCollection<ProjectGroup> _projectGroups;

        #endregion

		#region ChangeTracking
	
		#region INotifyPropertyChanged Members
	
		/// <summary>
		/// Occurs when a property changes value
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Added and Deleted states are kept, so an Added object stays Added after edits and a
			// Deleted one stays Deleted; any other state becomes Modified.
			if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
			{
				ChangeTracker.State = ObjectState.Modified;
			}
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Occurs when the value of any navigation property changes
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			// Leaves the state untouched; reference changes are recorded in the Fixup methods
			// through OriginalValues, and collection changes through
			// RecordAdditionToCollectionProperties and RecordRemovalFromCollectionProperties.
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
		/// interface to add or remove a handler.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add
			{
				_propertyChanged += value;
			}
			remove
			{
				_propertyChanged -= value;
			}
		}
		
		private event PropertyChangedEventHandler _propertyChanged;

        #endregion

		#region IObjectWithChangeTracker Members

		/// <summary>
		/// ChangeTracker as required by IObjectWithChangeTracker
		/// </summary>
		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			get
			{
				// Created on first read, which is almost always the first property write, since
				// every setter touches ChangeTracker; the state handler is attached at the same
				// time.
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			set
			{
				// The handler moves from the old tracker to the new one. Assigning null leaves no
				// tracker until the next read creates a fresh one.
				if(_changeTracker != null)
				{
					_changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
				}
				_changeTracker = value;
				if(_changeTracker != null)
				{
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
			}
		}
		
		private ObjectChangeTracker _changeTracker;

		/// <summary>
		/// Handles the Object state changing.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Branonor.ElsaLix.DataModel.ObjectStateChangingEventArgs" /> instance containing the event data.</param>
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			// On deletion every link is cleared, which through the fixups removes this object from
			// related collections. With tracking on, it also marks each non-Added
			// ArtifactAttachment and ProjectAttachment as deleted via the collection handlers.
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}
		/// <summary>
		/// True if this object is deserializing data from a stream
		/// </summary>
		protected bool IsDeserializing { get; private set; }

		#endregion

		/// <summary>
		/// Called before members are filled in; IsDeserializing makes every Fixup method and
		/// foreign-key check do nothing while fields arrive in whatever order the serializer uses.
		/// </summary>
		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
			IsDeserializing = true;
		}

		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			// The flag is cleared before tracking is turned on, so a received object starts
			// tracked and only later changes are recorded.
			IsDeserializing = false;
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		#region Association Fixup
	
		/// <summary>
		/// Called to clear all association references
		/// </summary>
		protected virtual void ClearNavigationProperties()
		{
			// Collections are cleared through their own CollectionChanged handlers, and references
			// are set to null through the Fixup methods, so each related object drops its side of
			// the link too. The foreign-key ids themselves keep their values.
			Artifacts.Clear();
			Versions.Clear();
			ProjectAttachments.Clear();
			Type = null;
			Author = null;
			Editor = null;
			TestCases.Clear();
			Discussions.Clear();
			Status = null;
			ProjectGroups.Clear();
		}

		/// <summary>
		/// Runs after Type changes: unlinks from the old type, links to the new one, then updates
		/// the original-value record and starts tracking on the new type.
		/// </summary>
		private void FixupType(AttachmentType previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			// Contains guards keep the remove and the add idempotent, so this object never appears
			// twice in a type's Attachments.
			if (previousValue != null && previousValue.Attachments.Contains(this))
			{
				previousValue.Attachments.Remove(this);
			}
	
			if (Type != null)
			{
				if (!Type.Attachments.Contains(this))
				{
					Type.Attachments.Add(this);
				}
				// Setting Type to null skips this branch, so AttachmentTypeId keeps its old value.
				AttachmentTypeId = Type.AttachmentTypeId;
			}
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// Example: changing Type from A to B passes A to RecordOriginalValue; if the entry
				// holds A and Type is later set back to A, the match removes the entry, since
				// nothing is left to record.
				if (ChangeTracker.OriginalValues.ContainsKey("Type")
					&& (ChangeTracker.OriginalValues["Type"] == Type))
				{
					ChangeTracker.OriginalValues.Remove("Type");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Type", previousValue);
				}
				// A related object joins tracking when it is linked to a tracked attachment, so
				// its own later changes are recorded.
				if (Type != null && !Type.ChangeTracker.ChangeTrackingEnabled)
				{
					Type.StartTracking();
				}
			}
		}

		/// <summary>
		/// Same steps as FixupType, using the user's AuthoredAttachments collection and copying
		/// UserId into AuthorId.
		/// </summary>
		private void FixupAuthor(User previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (previousValue != null && previousValue.AuthoredAttachments.Contains(this))
			{
				previousValue.AuthoredAttachments.Remove(this);
			}
	
			if (Author != null)
			{
				if (!Author.AuthoredAttachments.Contains(this))
				{
					Author.AuthoredAttachments.Add(this);
				}
				AuthorId = Author.UserId;
			}
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Author")
					&& (ChangeTracker.OriginalValues["Author"] == Author))
				{
					ChangeTracker.OriginalValues.Remove("Author");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Author", previousValue);
				}
				if (Author != null && !Author.ChangeTracker.ChangeTrackingEnabled)
				{
					Author.StartTracking();
				}
			}
		}

		/// <summary>
		/// Same steps as FixupType, using the user's EditedAttachments collection and copying
		/// UserId into EditorId.
		/// </summary>
		private void FixupEditor(User previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (previousValue != null && previousValue.EditedAttachments.Contains(this))
			{
				previousValue.EditedAttachments.Remove(this);
			}
	
			if (Editor != null)
			{
				if (!Editor.EditedAttachments.Contains(this))
				{
					Editor.EditedAttachments.Add(this);
				}
				EditorId = Editor.UserId;
			}
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Editor")
					&& (ChangeTracker.OriginalValues["Editor"] == Editor))
				{
					ChangeTracker.OriginalValues.Remove("Editor");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Editor", previousValue);
				}
				if (Editor != null && !Editor.ChangeTracker.ChangeTrackingEnabled)
				{
					Editor.StartTracking();
				}
			}
		}

		/// <summary>
		/// Same steps as FixupType, using the status's Documents collection and copying its
		/// DocumentStatusId.
		/// </summary>
		private void FixupStatus(DocumentStatus previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (previousValue != null && previousValue.Documents.Contains(this))
			{
				previousValue.Documents.Remove(this);
			}
	
			if (Status != null)
			{
				if (!Status.Documents.Contains(this))
				{
					Status.Documents.Add(this);
				}
				DocumentStatusId = Status.DocumentStatusId;
			}
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Status")
					&& (ChangeTracker.OriginalValues["Status"] == Status))
				{
					ChangeTracker.OriginalValues.Remove("Status");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Status", previousValue);
				}
				if (Status != null && !Status.ChangeTracker.ChangeTrackingEnabled)
				{
					Status.StartTracking();
				}
			}
		}

		/// <summary>
		/// For a Replace event both lists are set: the new item is linked first, then the old one
		/// is unlinked.
		/// </summary>
		private void FixupArtifacts(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (e.NewItems != null)
			{
				foreach (ArtifactAttachment item in e.NewItems)
				{
					// Setting the back-reference runs the item's own link logic; the item is
					// subscribed to ObjectStateChanging whether or not tracking is on.
					item.Attachment = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Artifacts", item);
					}
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}
			
			if (e.OldItems != null)
			{
				foreach (ArtifactAttachment item in e.OldItems)
				{
					// The back-reference is cleared only if it still points here, so an item
					// already moved to another attachment keeps its new link.
					if (ReferenceEquals(item.Attachment, this))
					{
						item.Attachment = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Artifacts", item);
						// A removed item that is not Added is marked deleted, so removing it from
						// this collection deletes it; an Added item is just dropped.
						if (item.ChangeTracker.State != ObjectState.Added)
						{
							item.MarkAsDeleted();
						}
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}

		/// <summary>
		/// Removed versions are unlinked and recorded, but they are not marked deleted.
		/// </summary>
		private void FixupVersions(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (e.NewItems != null)
			{
				foreach (AttachmentVersion item in e.NewItems)
				{
					item.Attachment = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Versions", item);
					}
				}
			}
			
			if (e.OldItems != null)
			{
				foreach (AttachmentVersion item in e.OldItems)
				{
					if (ReferenceEquals(item.Attachment, this))
					{
						item.Attachment = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Versions", item);
					}
				}
			}
		}

		/// <summary>
		/// Same pattern as FixupArtifacts: removed items that are not Added are marked deleted, and
		/// cascade subscriptions follow membership.
		/// </summary>
		private void FixupProjectAttachments(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (e.NewItems != null)
			{
				foreach (ProjectAttachment item in e.NewItems)
				{
					item.Attachment = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("ProjectAttachments", item);
					}
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}
			
			if (e.OldItems != null)
			{
				foreach (ProjectAttachment item in e.OldItems)
				{
					if (ReferenceEquals(item.Attachment, this))
					{
						item.Attachment = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("ProjectAttachments", item);
						if (item.ChangeTracker.State != ObjectState.Added)
						{
							item.MarkAsDeleted();
						}
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}

		private void FixupTestCases(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (e.NewItems != null)
			{
				foreach (TestCase item in e.NewItems)
				{
					// TestCase's back-reference property is named Attachments; it is set to this
					// single attachment.
					item.Attachments = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("TestCases", item);
					}
				}
			}
			
			if (e.OldItems != null)
			{
				foreach (TestCase item in e.OldItems)
				{
					// Cleared only when the test case still points here, so a test case reassigned
					// elsewhere is left alone.
					if (ReferenceEquals(item.Attachments, this))
					{
						item.Attachments = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("TestCases", item);
					}
				}
			}
		}

		private void FixupDiscussions(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (e.NewItems != null)
			{
				foreach (DocumentDiscussion item in e.NewItems)
				{
					// Each discussion's Document is pointed at this attachment; removed
					// discussions are unlinked only if they still point here.
					item.Document = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Discussions", item);
					}
				}
			}
			
			if (e.OldItems != null)
			{
				foreach (DocumentDiscussion item in e.OldItems)
				{
					if (ReferenceEquals(item.Document, this))
					{
						item.Document = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Discussions", item);
					}
				}
			}
		}

		/// <summary>
		/// Many-to-many: rather than setting a back-reference, this attachment is added to or
		/// removed from the group's Documents. The Contains checks skip the call when that side
		/// already reflects the change.
		/// </summary>
		private void FixupProjectGroups(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (e.NewItems != null)
			{
				foreach (ProjectGroup item in e.NewItems)
				{
					if (!item.Documents.Contains(this))
					{
						item.Documents.Add(this);
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("ProjectGroups", item);
					}
				}
			}
			
			if (e.OldItems != null)
			{
				foreach (ProjectGroup item in e.OldItems)
				{
					if (item.Documents.Contains(this))
					{
						item.Documents.Remove(this);
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("ProjectGroups", item);
					}
				}
			}
		}
		#endregion

        #endregion

        #region ArtifactType Properties

        /// <summary>
        /// The artifact prefix
        /// </summary>
        public const string ARTIFACT_PREFIX = "DC";

        /// <summary>
        /// Returns the artifact prefix
        /// </summary>
        public override string ArtifactPrefix
        {
            get
            {
                return ARTIFACT_PREFIX;
            }
        }

        /// <summary>
        /// Returns the type of the artifact
        /// </summary>
        public override ArtifactTypeEnum ArtifactType
        {
            get
            {
                return ArtifactTypeEnum.Document;
            }
        }

        /// <summary>
        /// Returns the artifact token
        /// </summary>
        public override string ArtifactToken
        {
            get
            {
                // Combines the prefix with the key. Example: AttachmentId 42 gives "DC:42"; an
                // unsaved attachment with id 0 gives "DC:0".
                return this.ArtifactPrefix + ":" + AttachmentId.ToString();
            }
        }

        /// <summary>
        /// Returns the artifact id
        /// </summary>
        public override int ArtifactId
        {
            get
            {
                // ArtifactId always equals AttachmentId. ProjectId and Tags below have no
                // DataMember attribute, so the data contract serializer leaves them out, and
                // setting them neither raises PropertyChanged nor touches the ChangeTracker.
                return AttachmentId;
            }
        }

        /// <summary>
        /// The project id
        /// </summary>
        public int ProjectId { get; set; }

        /// <summary>
        /// The tags
        /// </summary>
        public string Tags { get; set; }

        #endregion

        public enum AttachmentTypeEnum
        {
            /// <summary>
            /// The enum is nested, so outside code names it Attachment.AttachmentTypeEnum. Its
            /// values are explicit integers, with SourceCode set to -2 rather than following 4.
            /// </summary>
            File = 1, URL = 2, HTML = 3, Markdown = 4, SourceCode = -2
        }
	}
	
}
