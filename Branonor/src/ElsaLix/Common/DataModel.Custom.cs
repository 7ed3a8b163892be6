// The namespace that ElsaLixEntities.ProjectAndReleaseFunctions.cs imports for the data model's hand-written additions.
// No type of it is used there yet, so it is declared here empty.
namespace Branonor.ElsaLix.DataModel.Custom
{
}
