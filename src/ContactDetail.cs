namespace DataMongo.Entities
{
    /// <summary>
    /// One contact entry that LoginViewModel lists beside the login input. Nothing in this
    /// library reads its members, so it holds none.
    /// </summary>
    public class ContactDetail
    {
    }
}
