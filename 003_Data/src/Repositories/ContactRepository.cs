/*
 * Contact repository adding nothing itself; it hands the database factory to RepositoryBase.
 */
using Data.Infrastructure;
using Data.Models;

namespace Data.Repositories
{
    public class ContactRepository : RepositoryBase<Contact>, IContactRepository
    {
        public ContactRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
