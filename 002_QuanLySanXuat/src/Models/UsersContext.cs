using System.Data.Entity;

namespace QuanLySanXuat.Models
{
    /// <summary>
    /// The membership database, on the connection string DefaultConnection.
    /// </summary>
    public class UsersContext : DbContext
    {
        public UsersContext() : base("DefaultConnection")
        {
        }
    }
}
