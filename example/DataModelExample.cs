/*
 * Builds a user with a profile and one authored attachment, then prints what the change tracker
 * and navigation properties report. It edits the user's name and prints the tracked state and
 * original value. Finally it serializes the user with DataContractSerializer into memory and reads
 * a copy back, printing its size, tracked state and original name, and whether the copy's
 * attachment refers back to the copy itself.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Branonor.ElsaLix.DataModel;

namespace Branonor.Example
{
    /// <summary>Part 001: two related self-tracking entities, a tracked change and a serializer round trip.</summary>
    public static class DataModelExample
    {
        public static void Run()
        {
            var user = new User { UserId = 1, UserName = "ada" };
            user.Profile = new UserProfile { FirstName = "Ada", LastName = "Lovelace" };
            var document = new Attachment { AttachmentId = 42, Filename = "spec.txt" };
            user.AuthoredAttachments.Add(document);
            user.AcceptChanges();
            Console.WriteLine("DataModel: {0} authored by {1} ({2}), user {3}", document.ArtifactToken, document.Author.UserName, user.Profile.FullName, user.ChangeTracker.State);

            user.UserName = "ada.lovelace";
            Console.WriteLine("DataModel: after the edit the user is {0}, original name {1}", user.ChangeTracker.State, user.ChangeTracker.OriginalValues["UserName"]);

            var serializer = new DataContractSerializer(typeof(User));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, user);
            // WriteObject leaves the stream at its end, so it is rewound for ReadObject to read
            // from the start.
            stream.Position = 0;
            var copy = (User)serializer.ReadObject(stream);
            Console.WriteLine("DataModel: {0} bytes of XML; the copy is {1} {2} (original {3}), its document {4} points back at it: {5}",
                stream.Length, copy.UserName, copy.ChangeTracker.State, copy.ChangeTracker.OriginalValues["UserName"],
                copy.AuthoredAttachments[0].ArtifactToken, ReferenceEquals(copy.AuthoredAttachments[0].Author, copy));
        }
    }
}
