// Framework stand-in.
namespace Ixtetor.Galralin.Domain.Entities;

public class EntityNotFoundException(Type entityType, object id)
    : Exception($"There is no {entityType.Name} with id {id}.");
