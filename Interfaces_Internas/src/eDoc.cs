namespace eDoc
{
    /// <summary>
    /// A document of the product, handed between the query and viewer contracts.
    /// </summary>
    public class eDoc
    {
    }
}
