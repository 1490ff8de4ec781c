// Stand-in for EfCore.GenericServices (no registry here serves it), written from its callers in this tree.
// Marks a DTO as read from and saved to the entity TEntity.
namespace GenericServices;

public interface ILinkToEntity<TEntity> where TEntity : class {
}
