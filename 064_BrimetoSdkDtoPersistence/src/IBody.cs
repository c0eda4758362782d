namespace Brimeto.Sdk.Dto.Persistence
{
    /// <summary>
    /// A DTO that carries a body of members.
    /// </summary>
    public interface IBody
    {
    }
}
