// Stand-in for EfCore.GenericServices (no registry here serves it), written from its callers in this tree.
// On an entity's collection navigation: an update loads that collection (and the marked collections of its
// items) with the entity, so that the DTO's items can be merged into it and saved together.
namespace GenericServices;

[AttributeUsage(AttributeTargets.Property)]
public sealed class IncludeWhenSaveAttribute : Attribute {
}
