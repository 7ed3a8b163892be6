/*
 * Exercises the data model's self-tracking entities through xUnit facts. Each fact builds a small
 * object graph, changes it, and asserts the change-tracker state, the relationship fixups on both
 * ends, or a derived value. The facts share no state, and only the serialization fact goes through
 * RoundTrip. Further facts cover artifact tokens, the reportable-entity lookup, both string forms
 * of the encryption helper, the custom-property clone and the creator name of a discussion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Branonor.ElsaLix.DataModel;
using Branonor.ElsaLix.DataModel.ReportableEntities;
using Xunit;
using DataModelEncryption = Branonor.ElsaLix.DataModel.EncryptionHelper;
using Attachment = Branonor.ElsaLix.DataModel.Attachment;
using DataModelUser = Branonor.ElsaLix.DataModel.User;
using TestCase = Branonor.ElsaLix.DataModel.TestCase;
using TestSetTestCase = Branonor.ElsaLix.DataModel.TestSetTestCase;

namespace Branonor.Tests
{
    /// <summary>
    /// Part 001's jobs: the self-tracking entities' change records, relationship fixups and data
    /// contracts, artifact tokens, the reportable entities, encryption and the custom-property clone.
    /// </summary>
    public class DataModelTests
    {
        /// <summary>
        /// Writes the graph with DataContractSerializer and reads it back from the same stream. The
        /// result is a separate graph built only from what the data contract carries, and T fixes
        /// the root type for both directions.
        /// </summary>
        private static T RoundTrip<T>(T graph)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, graph);
                // Rewinds to the start, because after WriteObject the position sits at the end and
                // ReadObject would have nothing to read.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void ChangeTracking_RecordsTheFirstOriginalGuardsTheKeyAndAcceptsChanges()
        {
            var timecard = new Timecard { TimecardId = 1, SubmitterComments = "draft" };
            // StartTracking on a fresh entity leaves it Added. While it is Added, the test expects
            // no original values to be recorded, even for a key change.
            timecard.StartTracking();
            Assert.Equal(ObjectState.Added, timecard.ChangeTracker.State);
            // Changing the key is expected to succeed while the entity is still Added. The same
            // change after AcceptChanges throws further down.
            timecard.TimecardId = 2;
            timecard.SubmitterComments = "while added";
            Assert.Empty(timecard.ChangeTracker.OriginalValues);

            // AcceptChanges makes the entity Unchanged, so the next edit is the first one
            // recorded.
            timecard.AcceptChanges();
            timecard.SubmitterComments = "first edit";
            timecard.SubmitterComments = "second edit";
            Assert.Equal(ObjectState.Modified, timecard.ChangeTracker.State);
            // Only the value from before the first edit is kept, so two edits leave "while added"
            // as the original, not "first edit".
            Assert.Equal("while added", timecard.ChangeTracker.OriginalValues["SubmitterComments"]);
            Assert.Throws<InvalidOperationException>(() => timecard.TimecardId = 3);

            var states = new List<ObjectState>();
            // The handler reads the state while ObjectStateChanging fires. Its single entry,
            // Modified, shows the event is raised before the switch to Deleted.
            timecard.ChangeTracker.ObjectStateChanging += (s, e) => states.Add(timecard.ChangeTracker.State);
            timecard.MarkAsDeleted();
            Assert.Equal(ObjectState.Modified, Assert.Single(states));
            Assert.Equal(ObjectState.Deleted, timecard.ChangeTracker.State);

            // Accepting a deletion is expected to leave the entity Unchanged with its recorded
            // originals cleared.
            timecard.AcceptChanges();
            Assert.Equal(ObjectState.Unchanged, timecard.ChangeTracker.State);
            Assert.Empty(timecard.ChangeTracker.OriginalValues);
        }

        [Fact]
        public void ChangeTracking_AnAdditionAndARemovalOfTheSameItemCancel()
        {
            // Marking the parent Unchanged turns tracking on, so the collection additions below
            // are recorded.
            var timecard = new Timecard { TimecardId = 1 }.MarkAsUnchanged();
            var entry = new TimecardEntry { TimecardEntryId = 5 };
            timecard.Entries.Add(entry);
            // Adding the same entry twice leaves one item in the collection and one record of the
            // addition. Adding to the tracked parent also enables tracking on the child.
            timecard.Entries.Add(entry);
            Assert.Single(timecard.Entries);
            Assert.Same(entry, timecard.ChangeTracker.ObjectsAddedToCollectionProperties["Entries"].Single());
            Assert.True(entry.ChangeTracker.ChangeTrackingEnabled);

            // Clearing removes the entry, and that removal cancels the earlier addition. Neither
            // the added nor the removed dictionary keeps anything, and the child's back-reference
            // is cleared.
            timecard.Entries.Clear();
            Assert.Null(entry.Timecard);
            Assert.Empty(timecard.ChangeTracker.ObjectsAddedToCollectionProperties);
            Assert.Empty(timecard.ChangeTracker.ObjectsRemovedFromCollectionProperties);
        }

        [Fact]
        public void Fixup_KeyReferenceAndCollectionKeepBothEndsConsistent()
        {
            var timecard = new Timecard { TimecardId = 7 };
            var added = new TimecardEntry { TimecardEntryId = 1 };
            // Adding through the collection sets the child's reference and copies the parent's key
            // 7 into TimecardId.
            timecard.Entries.Add(added);
            Assert.Same(timecard, added.Timecard);
            Assert.Equal(7, added.TimecardId);

            // Setting the reference from the child side puts the child into the parent's
            // collection.
            var referenced = new TimecardEntry { TimecardEntryId = 2, Timecard = timecard };
            Assert.Contains(referenced, timecard.Entries);
            Assert.Equal(7, referenced.TimecardId);

            // A foreign key of 8 no longer matches the parent's key 7. The reference is dropped
            // and the child leaves the collection.
            referenced.TimecardId = 8;
            Assert.Null(referenced.Timecard);
            Assert.DoesNotContain(referenced, timecard.Entries);

            // Removing from the collection clears both the reference and the nullable foreign key.
            timecard.Entries.Remove(added);
            Assert.Null(added.Timecard);
            Assert.Null(added.TimecardId);
        }

        [Fact]
        public void Fixup_DeletingAParentDeletesTheChildrenThatSubscribe()
        {
            var testCase = new TestCase { TestCaseId = 3 }.MarkAsUnchanged();
            var inSet = new TestSetTestCase { TestSetTestCaseId = 9 }.MarkAsUnchanged();
            testCase.TestSetTestCases.Add(inSet);
            Assert.Same(testCase, inSet.TestCase);

            // Deleting the parent cascades to the subscribed child, which becomes Deleted and
            // leaves the parent's collection.
            testCase.MarkAsDeleted();
            Assert.Equal(ObjectState.Deleted, inSet.ChangeTracker.State);
            Assert.Empty(testCase.TestSetTestCases);
        }

        [Fact]
        public void Fixup_UserKeepsItsRelationsAndDeletesItsProfileWithIt()
        {
            var user = new DataModelUser { UserId = 4 }.MarkAsUnchanged();
            var profile = new UserProfile { FirstName = "Ada" };
            var attachment = new Attachment { AttachmentId = 12 };
            var contact = new DataModelUser { UserId = 5 };

            // Builds a one-to-one profile link, a one-to-many authored link and a many-to-many
            // contact link. The attachment is also edited by the contact, so AuthorId becomes 4
            // and EditorId 5.
            user.Profile = profile;
            user.AuthoredAttachments.Add(attachment);
            user.UserContacts.Add(contact);
            contact.EditedAttachments.Add(attachment);
            Assert.Same(user, profile.User);
            Assert.Same(user, attachment.Author);
            Assert.Equal((4, 5), (attachment.AuthorId, attachment.EditorId));
            Assert.Contains(user, contact.UserContactsOf);
            Assert.Same(attachment, user.ChangeTracker.ObjectsAddedToCollectionProperties["AuthoredAttachments"].Single());

            // Deleting the user also deletes the profile and detaches the rest. The attachment
            // loses its author, the contact loses the reverse contact link, and the user's Profile
            // is cleared.
            user.MarkAsDeleted();
            Assert.Equal(ObjectState.Deleted, profile.ChangeTracker.State);
            Assert.Null(attachment.Author);
            Assert.Empty(contact.UserContactsOf);
            Assert.Null(user.Profile);
        }

        [Fact]
        public void Serialization_AGraphComesBackWithIdentityStateOriginalsAndTracking()
        {
            var timecard = new Timecard { TimecardId = 1, SubmitterComments = "before" };
            timecard.Entries.Add(new TimecardEntry { TimecardEntryId = 2, Description = "coding" });
            timecard.Entries.Add(new TimecardEntry { TimecardEntryId = 3 });
            // Accepting and then making one edit gives a Modified root whose recorded original is
            // "before", which the copy must keep.
            timecard.AcceptChanges();
            timecard.SubmitterComments = "after";

            var copy = RoundTrip(timecard);

            Assert.Equal(2, copy.Entries.Count);
            // Each deserialized entry points to the deserialized parent, not to the original
            // timecard, so references are rebuilt inside the copy.
            Assert.All(copy.Entries, e => Assert.Same(copy, e.Timecard));
            Assert.Equal("coding", copy.Entries.Single(e => e.TimecardEntryId == 2).Description);
            Assert.Equal(ObjectState.Modified, copy.ChangeTracker.State);
            Assert.Equal("before", copy.ChangeTracker.OriginalValues["SubmitterComments"]);
            Assert.True(copy.ChangeTracker.ChangeTrackingEnabled);
            // The key guard still throws on the copy, which shows its state and tracking came back
            // with it.
            Assert.Throws<InvalidOperationException>(() => copy.TimecardId = 5);
        }

        [Fact]
        public void ComplexType_NotifiesAroundAChangeAndRecordsParentDotMemberOriginals()
        {
            var fields = new SystemArtifactRetrieveAllFields_Result { Name = "Name" };
            var events = new List<string>();
            ((INotifyComplexPropertyChanging)fields).ComplexPropertyChanging += (s, e) => events.Add("changing:" + fields.Name);
            ((INotifyPropertyChanged)fields).PropertyChanged += (s, e) => events.Add("changed:" + e.PropertyName + "=" + fields.Name);
            fields.Name = "Caption";
            Assert.Equal(new[] { "changing:Name", "changed:Name=Caption" }, events);

            var tracker = new ObjectChangeTracker { ChangeTrackingEnabled = true, State = ObjectState.Unchanged };
            // Originals of a complex property are stored under parent-dot-member keys such as
            // Fields.Name. A member that was never set, IsHistoryRecorded, still gets a key.
            SystemArtifactRetrieveAllFields_Result.RecordComplexOriginalValues("Fields", fields, tracker);
            Assert.Equal("Caption", tracker.OriginalValues["Fields.Name"]);
            Assert.True(tracker.OriginalValues.ContainsKey("Fields.IsHistoryRecorded"));
        }

        [Fact]
        public void Artifact_TokenPrefixAndType()
        {
            var attachment = new Attachment { AttachmentId = 42 };
            // The token is the type prefix, a colon and the id, so DC and 42 give DC:42.
            Assert.Equal("DC:42", attachment.ArtifactToken);
            Assert.Equal(Artifact.ArtifactTypeEnum.Document, attachment.ArtifactType);

            // ArtifactTypeId 2 maps to TestCase with prefix TC. This type wraps its token in
            // square brackets: [TC:42].
            var change = new HistoryChangeSetNetChangeSquashed { ArtifactTypeId = 2, ChangedArtifactId = 42 };
            Assert.Equal(Artifact.ArtifactTypeEnum.TestCase, change.ArtifactType);
            Assert.Equal("TC", change.ArtifactPrefix);
            Assert.Equal("[TC:42]", change.ArtifactToken);
        }

        [Fact]
        public void ReportableEntities_ListsTheAnnotatedClassesAndFindsTheirTypes()
        {
            // Without the workspace, keys are entity-set names. With it, a comma and the workspace
            // name are appended, so the keys become R_Users,System and R_Attachments,Product.
            Assert.Equal("Users", ReportableEntitiesManager.GetReportableEntities(false)["ElsaLixEntities.R_Users"]);
            var withWorkspace = ReportableEntitiesManager.GetReportableEntities(true);
            Assert.Equal("Users", withWorkspace["ElsaLixEntities.R_Users,System"]);
            Assert.Equal("Attachments", withWorkspace["ElsaLixEntities.R_Attachments,Product"]);

            Assert.Equal(typeof(Branonor.ElsaLix.DataModel.ReportableEntities.User),
                ReportableEntitiesManager.GetEntityType("Branonor.ElsaLix.DataModel.ReportableEntities.User"));
            // An unknown type name yields null rather than an exception.
            Assert.Null(ReportableEntitiesManager.GetEntityType("Branonor.ElsaLix.DataModel.ReportableEntities.Nothing"));
        }

        [Fact]
        public void EncryptionHelper_RoundTripsThroughBase64AndThroughTheUrlForm()
        {
            var helper = new DataModelEncryption();
            string secret = "password: ü€ 42";

            // The result is base64 ciphertext that a fresh helper instance can decrypt, so
            // decryption does not need the instance that encrypted.
            string base64 = helper.EncryptToString(secret);
            Assert.DoesNotContain("password", base64);
            Assert.Equal(secret, new DataModelEncryption().Decrypt(Convert.FromBase64String(base64)));

            string forUrl = helper.EncryptToStringForURL(secret);
            // The URL form contains digits only, and DecryptString reverses it.
            Assert.Matches("^[0-9]+$", forUrl);
            Assert.Equal(secret, helper.DecryptString(forUrl));
            // Input that is not digits decrypts to an empty string, and a blank input encrypts to
            // null.
            Assert.Equal("", helper.DecryptString("not digits"));
            Assert.Null(helper.EncryptToString(" "));
        }

        [Fact]
        public void CustomPropertyClone_CopiesTheValues()
        {
            var values = new ArtifactCustomProperty { Custom_01 = "red", Custom_99 = "42" };
            // Clone returns a new object holding the same values. The string indexer reaches the
            // same properties by name, and unset ones stay null.
            ArtifactCustomProperty clone = values.Clone();
            Assert.NotSame(values, clone);
            Assert.Equal("red", clone.Custom_01);
            Assert.Equal("42", clone["Custom_99"]);
            Assert.Null(clone.Custom_02);

            // The system variant has its own Clone, and it copies its numbered properties too.
            var systemValues = new SystemArtifactCustomProperty { Custom_30 = "x" };
            Assert.Equal("x", systemValues.Clone().Custom_30);
        }

        [Fact]
        public void DiscussionBase_CreatorNameComesFromTheCreatorsProfile()
        {
            var discussion = new RiskDiscussion();
            // CreatorName is null with no creator and still null with a creator that has no
            // profile. Once a profile is set, it joins first and last name with a space, read at
            // access time through the relationship.
            Assert.Null(discussion.CreatorName);
            var user = new DataModelUser();
            user.RiskDiscussions.Add(discussion);
            Assert.Null(discussion.CreatorName);
            user.Profile = new UserProfile { FirstName = "Ada", LastName = "Lovelace" };
            Assert.Equal("Ada Lovelace", discussion.CreatorName);
        }
    }
}
