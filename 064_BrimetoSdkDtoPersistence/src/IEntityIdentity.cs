namespace Brimeto.Sdk.Dto.Persistence
{
    /// <summary>
    /// A DTO that identifies a stored entity.
    /// </summary>
    public interface IEntityIdentity
    {
    }
}
