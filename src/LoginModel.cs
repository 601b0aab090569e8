namespace DataMongo.Entities
{
    /// <summary>
    /// The login input that LoginViewModel carries to the view. Nothing in this library reads
    /// its members, so it holds none.
    /// </summary>
    public class LoginModel
    {
    }
}
